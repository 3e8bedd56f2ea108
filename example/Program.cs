using System;
using System.Linq;
using UnityEngine;
using UnityEngine.PlayerLoop;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Car;

// The host's part: Unity would load the first scene and run its loop with the keyboard.
SceneManager.sceneLoaded += Scenes.Build;
SceneManager.LoadScene("Level1");

GameObject car = GameObject.FindGameObjectWithTag("Player");
CarUserControl driver = car.GetComponent<CarUserControl>();
CarRayControl rays = car.GetComponent<CarRayControl>();
IsWheelsOnGround wheels = GameObject.Find("WheelsOnGround").GetComponent<IsWheelsOnGround>();
Input.axes["Vertical"] = 1;
string status = "";
int frame = 0;
do
{
    EngineLoop.Frame();
    // Printed each second and whenever the flags or the state change.
    string flags = $"front in air {rays.FrontInAir}, back in air {rays.BackInAir}, car in air {wheels.carInAir}, door {car.GetComponent<Animator>().GetBool("doorState")}, " +
        $"coins {Gamecontroller.collectedCoins}/{Gamecontroller.totalCoins}, currency {TotalCurrency.Static.totalCurrency}, checkpoints {CarUserControl.checkPointCount}, {driver.currentState}";
    if (++frame % 50 == 0 || flags != status)
    {
        Console.WriteLine($"{Time.timeSinceLevelLoad,5:F2} s: x {car.transform.position.x:F1}, speed {car.GetComponent<Car>().CurrentSpeed:F1}, {flags}");
    }
    status = flags;
}
while (driver.currentState != PlayerStates.None && Time.timeSinceLevelLoad < 30);
Console.WriteLine("sounds played: " + string.Join(", ", GameObject.Find("Managers").GetComponents<AudioSource>().SelectMany(s => s.played)));

GameObject.Find("CarSelectionButton").GetComponent<Load>().CarSelection();
EngineLoop.Frame();
Scenes.CarSelectionPanel.SetActive(true);
NitrousPurchase button = GameObject.Find("NitrousButton").GetComponent<NitrousPurchase>();
int before;
do
{
    before = TotalCurrency.Static.totalCurrency;
    button.OnButtonClick();
    Console.WriteLine($"nitrous click: currency {TotalCurrency.Static.totalCurrency}, fill {button.NitrousFillImage.fillAmount:F1}, car nitrous {GameObject.Find("Car").GetComponent<Car>().NitrousAmount}");
}
while (TotalCurrency.Static.totalCurrency != before);
