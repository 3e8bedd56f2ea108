using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// Builds the objects of each scene as its scene file would, with the values its inspector holds.
/// The host's part: it places objects and sets values, and holds no game logic.
/// </summary>
public static class Scenes
{
    // The panel starts hidden, so a button of the scene keeps it to show it.
    public static GameObject CarSelectionPanel;

    public static void Build(Scene scene)
    {
        if (scene.name == "Level1") Level1();
        if (scene.name == "CarSelection") CarSelection();
    }

    public static GameObject Object(string name, Vector3 localPosition, Transform parent = null)
    {
        GameObject obj = new GameObject(name);
        obj.transform.parent = parent;
        obj.transform.localPosition = localPosition;
        obj.transform.localRotation = Quaternion.identity;
        return obj;
    }

    public static BoxCollider Box(string name, float x, float y, float width, float height, bool isTrigger = false)
    {
        BoxCollider box = Object(name, new Vector3(x, y, 0)).AddComponent<BoxCollider>();
        box.size = new Vector3(width, height, 2);
        box.isTrigger = isTrigger;
        return box;
    }

    // Ground from x = -10 to 40 and from 46 to 200, its top at y = 0; the car starts at x = 0.
    static void Level1()
    {
        Box("Ground", 15, -0.5f, 50, 1);
        Box("Ground", 123, -0.5f, 154, 1);
        GameObject start = Object("StartPoint", new Vector3(0, 0.7f, 0));
        start.tag = "StartPoint";
        start.transform.rotation = Quaternion.Euler(0, 90, 0);
        PlayerCar();
        foreach (float x in new[] { 10f, 20f, 30f })
        {
            Box("Coin", x, 0.7f, 1, 1, true).gameObject.AddComponent<coinControl>();
        }
        Box("LevelTimer", 5, 0.7f, 1, 3, true).gameObject.AddComponent<CompleteLevelInTime>();
        Box("CheckPoint", 60, 0.7f, 1, 3, true);
        Box("Finish", 100, 0.7f, 1, 3, true);
        Object("Container", new Vector3(43, 6, 0)).AddComponent<ContainerMover>().MovementDistance = new Vector3(0, 2, 0);
        Object("Effects", Vector3.zero).AddComponent<ObjectDisableForLowerEnd>();
        Object("CarSelectionButton", Vector3.zero).AddComponent<Load>();

        GameObject camera = Object("Main Camera", new Vector3(0, 3, -10));
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<CarFollowCamera>();
        camera.AddComponent<Animator>();
        camera.AddComponent<CameraAnimator>();
        BlurOptimized blur = camera.AddComponent<BlurOptimized>();

        GameObject managers = Object("Managers", Vector3.zero);
        managers.AddComponent<Gamecontroller>();
        managers.AddComponent<TotalCurrency>();
        managers.AddComponent<SoundManager>().list = new[] { Sound("CoinPickup"), Sound("FireLoop"), Sound("BG_MUSIC") };
        managers.AddComponent<QualityManager>().effects = new MonoBehaviour[] { blur };
        managers.AddComponent<soundTest>();
    }

    static SoundsAndName Sound(string name)
    {
        return new SoundsAndName { name = name, clip = new AudioClip { name = name } };
    }

    // Faces +x; its children are placed along its own z.
    static void PlayerCar()
    {
        GameObject car = Object("Car", new Vector3(0, 0.7f, 0));
        car.tag = "Player";
        car.transform.rotation = Quaternion.Euler(0, 90, 0);
        car.AddComponent<Rigidbody>().mass = 1000;
        car.AddComponent<BoxCollider>().size = new Vector3(4, 1.2f, 2);
        Car controller = car.AddComponent<Car>();
        for (int i = 0; i < 4; i++)
        {
            WheelCollider wheel = Object("Wheel" + i, new Vector3(0, -0.4f, i < 2 ? 1.3f : -1.3f), car.transform).AddComponent<WheelCollider>();
            wheel.radius = 0.4f;
            controller.m_WheelColliders[i] = wheel;
        }
        car.AddComponent<CarUserControl>().CoinEffect = Object("CoinEffect", new Vector3(0, -50, 0));

        CarRayControl rays = car.AddComponent<CarRayControl>();
        rays.FrontRaytranfrom = Object("FrontRay", new Vector3(0, 0, 1.5f), car.transform).transform;
        rays.BackRayTransfrom = Object("BackRay", new Vector3(0, 0, -1.5f), car.transform).transform;
        rays.BackRayTransfrom.localRotation = Quaternion.Euler(180, 0, 0);
        rays.Playeranimator = car.AddComponent<Animator>();
        car.AddComponent<dotTest>();

        IsWheelsOnGround onGround = Object("WheelsOnGround", Vector3.zero, car.transform).AddComponent<IsWheelsOnGround>();
        onGround.colliders = controller.m_WheelColliders;
        onGround.Skidmarks = Object("Skidmarks", Vector3.zero, onGround.transform);
        Object("Suspension", new Vector3(0, -0.1f, 1.3f), car.transform).AddComponent<Suspension>().wheel = controller.m_WheelColliders[0].gameObject;
        Object("SkidTrail", Vector3.zero, Object("SkidTrails", Vector3.zero, car.transform).transform).AddComponent<SkidTrail>();
    }

    static void CarSelection()
    {
        Object("Car", Vector3.zero).AddComponent<Car>();
        Object("Managers", Vector3.zero).AddComponent<TotalCurrency>();
        NitrousPurchase nitrous = Object("NitrousButton", Vector3.zero).AddComponent<NitrousPurchase>();
        nitrous.NitrousCost = 3;
        nitrous.NitrousFillImage = Object("NitrousBar", Vector3.zero, nitrous.transform).AddComponent<Image>();
        nitrous.NitrousFillImage.fillAmount = 0;
        nitrous.FullyCharged = Object("FullyCharged", Vector3.zero, nitrous.transform);
        nitrous.FullyCharged.SetActive(false);
        Object("Ads", Vector3.zero).AddComponent<AdNetwork>();
        CarSelectionPanel = Object("CarSelectionPanel", Vector3.zero);
        CarSelectionPanel.AddComponent<onEnableAd>();
        CarSelectionPanel.SetActive(false);
    }
}
