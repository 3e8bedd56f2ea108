/*
 * Drives each job of the game through the stub engine loop: a test loads a scene with the GameTest
 * helpers, places the car or sets Input axes or keys, advances with EngineLoop.Frame or Run, then
 * asserts on components, PlayerPrefs, GUI labels, played clips or scene objects. The base
 * constructor resets the statics first, so each test starts with no coins and a 30 s level
 * countdown. Run rounds seconds to frames of 0.02 s, so Run(1) is 50 frames.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.PlayerLoop;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

/// <summary>
/// One test for each job of the game, through the scenes the program builds.
/// </summary>
public class JobTests : GameTest
{
    /// <summary>
    /// The notifier test sets functionName to the private method listener, which stores the string
    /// it is passed in heard.
    /// </summary>
    class Listener : MonoBehaviour
    {
        public string heard;

        void listener(string tagName)
        {
            heard = tagName;
        }
    }

    /// <summary>
    /// With Vertical at 1 for 50 frames the test expects 625 motor torque on wheel collider 3, the
    /// car between x 3 and 3.5, and the main camera at the same x to three decimals.
    /// </summary>
    [Fact]
    public void ThrottleDrivesTheCarTheCameraFollowsAndASkinShowsTheSpeed()
    {
        GameObject car = Level();
        Input.axes["Vertical"] = 1;
        EngineLoop.Run(1);
        Assert.Equal(625, car.GetComponent<Car>().m_WheelColliders[3].motorTorque);
        Assert.InRange(car.transform.position.x, 3, 3.5);
        Assert.Equal(car.transform.position.x, Camera.main.transform.position.x, 3);
        // No label is drawn until a skin is set; one frame later the label at index 1 holds
        // CurrentSpeed as text.
        Assert.Empty(GUI.labels);
        car.GetComponent<CarUserControl>().skin = new GUISkin();
        EngineLoop.Frame();
        Assert.Equal(car.GetComponent<Car>().CurrentSpeed.ToString(), GUI.labels[1]);
    }

    /// <summary>
    /// Placed at x 8, the car overlaps a coin in its first frame: the coin goes inactive, the
    /// currency rises to 1, and the sound manager's sources have played CoinPickup and nothing
    /// else.
    /// </summary>
    [Fact]
    public void ACoinPickedUpPlaysItsSoundShowsItsEffectAndAddsToTheCurrency()
    {
        Level(8);
        coinControl coin = Find<coinControl>();
        EngineLoop.Frame();
        Assert.False(coin.gameObject.activeSelf);
        Assert.Equal(1, TotalCurrency.Static.totalCurrency);
        Assert.Equal("CoinPickup", Speakers().SelectMany(s => s.played).Single());
        // CoinEffect(Clone) still exists after 95 frames and is gone 10 frames later, so the
        // effect lasts about 2 s.
        EngineLoop.Run(1.9f);
        Assert.NotNull(GameObject.Find("CoinEffect(Clone)"));
        EngineLoop.Run(0.2f);
        Assert.Null(GameObject.Find("CoinEffect(Clone)"));
    }

    /// <summary>
    /// A second box also named CheckPoint is placed near x 60.2. After the car jumps to x 58 and a
    /// frame runs, the count is 1 and the level's checkpoint collider is off, while the extra box
    /// keeps its collider on.
    /// </summary>
    [Fact]
    public void ACheckpointCountsOnceAndItsColliderIsDisabled()
    {
        GameObject car = Level(50);
        BoxCollider checkPoint = GameObject.Find("CheckPoint").GetComponent<BoxCollider>();
        BoxCollider overlapping = Scenes.Box("CheckPoint", 60.2f, 0.7f, 1, 3, true);
        EngineLoop.Run(1.1f);
        car.transform.position = new Vector3(58, 0.7f, 0);
        EngineLoop.Frame();
        Assert.Equal(1, CarUserControl.checkPointCount);
        Assert.False(checkPoint.enabled);
        Assert.True(overlapping.enabled);
    }

    [Fact]
    public void AnAliveCarAtTheFinishSucceedsSavesItsCoinsAndEndsTheGameOnce()
    {
        GameObject car = Level();
        int ends = 0;
        // AceEvents is static, so the handler is removed before the asserts; otherwise it would
        // outlive this test.
        EventHandler count = (sender, args) => ends++;
        AceEvents.OnGameEnd += count;
        Input.axes["Vertical"] = 1;
        EngineLoop.Run(7);
        AceEvents.OnGameEnd -= count;
        // After 7 s of throttle the car has passed the finish: its state is None, 3 coins are
        // saved under TotalCoint, and the end was raised once, although the car stays at the
        // finish for many frames.
        Assert.Equal(PlayerStates.None, State(car));
        Assert.Equal(3, PlayerPrefs.GetInt("TotalCoint"));
        Assert.Equal(1, ends);
    }

    [Fact]
    public void ACrashTriggerStopsTheCarAndTheCrashActionLoopsTheFire()
    {
        GameObject car = Level();
        // The box at x 4 calls ChangeToDeadState on the car when the car enters it.
        TriggerNotifer crash = Scenes.Box("Crash", 4, 0.7f, 1, 3).gameObject.AddComponent<TriggerNotifer>();
        crash.TargetListners = new[] { car };
        crash.functionName = "ChangeToDeadState";
        Input.axes["Vertical"] = 1;
        EngineLoop.Run(2);
        // Two seconds are enough for the car to stop. One more second leaves x unchanged, the Car
        // component disabled and the state None.
        float stoppedAt = car.transform.position.x;
        EngineLoop.Run(1);
        Assert.Equal(PlayerStates.None, State(car));
        Assert.False(car.GetComponent<Car>().enabled);
        Assert.Equal(stoppedAt, car.transform.position.x);
        // The crashCar action then makes FireLoop the single looping clip, and that clip is
        // playing.
        AceEvents.AceActionCall("crashCar", null);
        Assert.Equal("FireLoop", Looping());
    }

    [Fact]
    public void OverTheGapBothEndsAreAirborneTheDoorOpensAndHorizontalInputTiltsTheCar()
    {
        // At x 43 both ray ends find no ground after one frame, and the Animator's doorState is
        // set.
        GameObject car = Level(43);
        EngineLoop.Frame();
        CarRayControl rays = car.GetComponent<CarRayControl>();
        Assert.True(rays.FrontInAir && rays.BackInAir);
        Assert.True(car.GetComponent<Animator>().GetBool("doorState"));
        // Idle ignores the pitch input, so only the air control turns the car.
        car.GetComponent<CarUserControl>().currentState = PlayerStates.Idle;
        Input.axes["Horizontal"] = 1;
        EngineLoop.Run(0.2f);
        // 0.2 s is 10 frames, so 5 degrees means 0.5 per frame.
        Assert.Equal(5, car.transform.eulerAngles.x, 2);
    }

    [Theory]
    [InlineData(43, 1)]
    [InlineData(45, -1)]
    public void WithoutAnAnimatorAnEndInTheAirStillTiltsTheCar(float x, float input)
    {
        // Playeranimator is null, so the tilt must not depend on the animator.
        GameObject car = Level(x);
        car.GetComponent<CarRayControl>().Playeranimator = null;
        EngineLoop.Frame();
        car.GetComponent<CarUserControl>().currentState = PlayerStates.Idle;
        Input.axes["Horizontal"] = input;
        EngineLoop.Frame();
        // Input 1 gives 0.5 degrees. Input -1 gives -0.5, which eulerAngles reports as 359.5,
        // hence (360 + 0.5 * input) % 360.
        Assert.Equal((360 + 0.5f * input) % 360, car.transform.eulerAngles.x, 2);
    }

    [Fact]
    public void OffTheGroundTheCarIsInTheAirWithoutSkidMarks()
    {
        // At x 43 one frame marks the car airborne and hides Skidmarks; at x 50, over ground, the
        // next frame reverses both.
        GameObject car = Level(43);
        IsWheelsOnGround wheels = Find<IsWheelsOnGround>();
        EngineLoop.Frame();
        Assert.True(wheels.carInAir);
        Assert.False(wheels.Skidmarks.activeSelf);
        car.transform.position = new Vector3(50, 0.7f, 0);
        EngineLoop.Frame();
        Assert.False(wheels.carInAir);
        Assert.True(wheels.Skidmarks.activeSelf);
    }

    [Theory]
    [InlineData(90, false)]
    [InlineData(-90, true)]
    public void ACarFacingAgainstTheCourseIsFlipped(float yaw, bool flipped)
    {
        // After 15 frames a yaw of 90 leaves isFliped false, and a yaw of -90 sets it.
        GameObject car = Level();
        car.transform.rotation = Quaternion.Euler(0, yaw, 0);
        EngineLoop.Run(0.3f);
        Assert.Equal(flipped, car.GetComponent<dotTest>().isFliped);
    }

    [Fact]
    public void CoinsSpinCountTheLevelAndFlyToThePlayer()
    {
        GameObject car = Level();
        coinControl coin = Find<coinControl>();
        // The first frame counts the level's 3 coins into totalCoins.
        EngineLoop.Frame();
        Assert.Equal(3, Gamecontroller.totalCoins);
        float turn = coin.transform.eulerAngles.y;
        EngineLoop.Frame();
        // Each further frame turns a coin 2 degrees about y; the comparison is modulo 360 because
        // eulerAngles wraps.
        Assert.Equal((turn + 2) % 360, coin.transform.eulerAngles.y, 2);
        // Once playerTaransform points at the car, 5 frames are enough for the coin to reach it,
        // go inactive and raise collectedCoins to 1.
        coin.playerTaransform = car.transform;
        EngineLoop.Run(0.1f);
        Assert.False(coin.gameObject.activeSelf);
        Assert.Equal(1, Gamecontroller.collectedCoins);
    }

    // The finish at x = 100 is reached at about 5.7 s; the timer starts at about 0.9 s.
    [Theory]
    [InlineData(3, false)]
    [InlineData(8, true)]
    public void TheLevelTimerKillsACarThatHasNotFinishedAndTheFinishStopsIt(float countdown, bool finishes)
    {
        // A 3 s countdown runs out near 3.9 s, before the finish, so the Car is disabled and
        // TotalCoint keeps the -1 default. An 8 s countdown would end near 8.9 s, after the
        // finish, so the car stays enabled and 3 coins are saved.
        CompleteLevelInTime.CountDownTimeForLevel = countdown;
        GameObject car = Level();
        Input.axes["Vertical"] = 1;
        EngineLoop.Run(10);
        Assert.Equal(finishes, car.GetComponent<Car>().enabled);
        Assert.Equal(finishes ? 3 : -1, PlayerPrefs.GetInt("TotalCoint", -1));
    }

    [Fact]
    public void ATriggerNotifierTellsItsListenersTheTagThatEntered()
    {
        Level();
        Listener listener = Scenes.Object("Listener", Vector3.zero).AddComponent<Listener>();
        // The box at x 1 overlaps the car at x 0, so within one frame the listener hears the
        // entering tag, Player.
        TriggerNotifer notifier = Scenes.Box("Notifier", 1, 0.7f, 1, 3).gameObject.AddComponent<TriggerNotifer>();
        notifier.TargetListners = new[] { listener.gameObject };
        notifier.functionName = "listener";
        EngineLoop.Frame();
        Assert.Equal("Player", listener.heard);
    }

    [Fact]
    public void ContainersSwingAroundWhereTheyStartAndSetPositionPutsThemAtTheCrane()
    {
        // This test needs no level. Both movers swing around their start (10, 5): ContainerMover
        // by MovementDistance times (cos t, sin t), and ContainerMover1 with speed scaling time,
        // for example x = 10 + 2 cos(2t).
        ContainerMover mover = Scenes.Object("Container", new Vector3(10, 5, 0)).AddComponent<ContainerMover>();
        mover.MovementDistance = new Vector3(2, 1, 0);
        ContainerMover1 mover1 = Scenes.Object("Container1", new Vector3(10, 5, 0)).AddComponent<ContainerMover1>();
        mover1.MovementDistance = new Vector3(2, 0, 0);
        mover1.speed = 2;
        EngineLoop.Run(0.5f);
        Assert.Equal(10 + 2 * Mathf.Cos(Time.time), mover.transform.position.x, 3);
        Assert.Equal(5 + Mathf.Sin(Time.time), mover.transform.position.y, 3);
        Assert.Equal(10 + 2 * Mathf.Cos(Time.time * 2), mover1.transform.position.x, 3);
        mover.SetPosition();
        mover1.SetPosition();
        // SetPosition moves both to (43, 3, 0), whatever their start.
        Assert.Equal(new Vector3(43, 3, 0), mover.transform.position);
        Assert.Equal(new Vector3(43, 3, 0), mover1.transform.position);
    }

    [Fact]
    public void TheCameraPlaysItsScenesTriggerAndTheChaseCameraFollowsBehindTheTarget()
    {
        GameObject car = Level();
        EngineLoop.Frame();
        // After one frame, level1 is the only trigger the main camera's Animator has had.
        Assert.Equal("level1", Camera.main.GetComponent<Animator>().triggers.Single());
        // Starting at (0, 4, 0), the chase camera moves in one frame to (0, 4, -10) and faces the
        // car: its forward dotted with the unit vector to the car is 1.
        SmoothFollow chase = Scenes.Object("Chase", new Vector3(0, 4, 0)).AddComponent<SmoothFollow>();
        chase.target = car.transform;
        EngineLoop.Frame();
        Vector3 toCar = car.transform.position - chase.transform.position;
        Assert.Equal(new Vector3(0, 4, -10), chase.transform.position);
        Assert.Equal(1, Vector3.Dot(chase.transform.forward, toCar / toCar.magnitude), 4);
    }

    [Fact]
    public void TheSuspensionFollowsItsWheelAndASkidTrailGoesWhenItsHolderIsDetached()
    {
        Level();
        EngineLoop.Frame();
        Suspension suspension = Find<Suspension>();
        float rest = suspension.transform.localPosition.y;
        // Lowering the wheel's local y by 0.1 lowers the suspension by the same 0.1 one frame
        // later.
        suspension.wheel.transform.localPosition -= new Vector3(0, 0.1f, 0);
        SkidTrail trail = Find<SkidTrail>();
        // Detaching the trail's parent from its own parent destroys the SkidTrail, which the Unity
        // Object bool conversion reports as false.
        trail.transform.parent.parent = null;
        EngineLoop.Frame();
        Assert.Equal(rest - 0.1f, suspension.transform.localPosition.y, 4);
        Assert.False((bool)trail);
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(1, true)]
    public void TheLowestQualityTurnsTheEffectsAndTheLowEndObjectsOff(int level, bool on)
    {
        // Quality level 0 disables BlurOptimized and removes the Effects object; level 1 keeps
        // both.
        QualitySettings.SetQualityLevel(level);
        Level();
        EngineLoop.Frame();
        Assert.Equal(on, Find<BlurOptimized>().enabled);
        Assert.Equal(on, GameObject.Find("Effects") != null);
    }

    [Fact]
    public void TheMenuButtonsLoadTheCarAndLevelSelections()
    {
        // Each button method loads its scene at once, as GetActiveScene shows.
        Load load = Scenes.Object("Buttons", Vector3.zero).AddComponent<Load>();
        load.CarSelection();
        Assert.Equal("CarSelection", SceneManager.GetActiveScene().name);
        load.LevelSelection();
        Assert.Equal("LevelSelection", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void NitrousIsBoughtWithABalanceOfItsCostAndRefusedBelowIt()
    {
        // With 3 coins the first click spends all of them, fills the bar to 0.1 and gives the Car
        // 100 NitrousAmount. A second click with 0 coins leaves the bar at 0.1.
        NitrousPurchase nitrous = CarSelection(3);
        nitrous.OnButtonClick();
        Assert.Equal(0, TotalCurrency.Static.totalCurrency);
        Assert.Equal(0.1f, nitrous.NitrousFillImage.fillAmount);
        Assert.Equal(100, Find<Car>().NitrousAmount);
        nitrous.OnButtonClick();
        Assert.Equal(0.1f, nitrous.NitrousFillImage.fillAmount);
    }

    [Fact]
    public void ShowingThePanelAsksForAnAd()
    {
        CarSelection(0);
        // Activating the panel makes the AdNetwork record one placement, named after the panel.
        Scenes.CarSelectionPanel.SetActive(true);
        Assert.Equal("CarSelectionPanel", Find<AdNetwork>().placements.Single());
    }

    [Fact]
    public void HoldingSpacePlaysTheLoopingBackgroundMusic()
    {
        Level();
        // Holding Space for one frame makes BG_MUSIC the looping clip, and it is playing.
        Input.keys.Add(KeyCode.Space);
        EngineLoop.Frame();
        Assert.Equal("BG_MUSIC", Looping());
    }
}
