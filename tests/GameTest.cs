using System.Linq;
using UnityEngine;
using UnityEngine.PlayerLoop;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

// The engine's scene, time and PlayerPrefs are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads its scenes as the program does, with the game's statics as a new run has them.
/// </summary>
public abstract class GameTest
{
    static GameTest()
    {
        SceneManager.sceneLoaded += Scenes.Build;
    }

    protected GameTest()
    {
        SceneManager.LoadScene("Empty");
        PlayerPrefs.DeleteAll();
        Input.axes.Clear();
        Input.keys.Clear();
        QualitySettings.SetQualityLevel(3);
        CarUserControl.checkPointCount = Gamecontroller.totalCoins = Gamecontroller.collectedCoins = 0;
        CompleteLevelInTime.startTime = false;
        CompleteLevelInTime.CountDownTimeForLevel = 30;
    }

    /// <summary>
    /// Loads Level1 with its car moved to x, still on the ground's height.
    /// </summary>
    protected static GameObject Level(float x = 0)
    {
        SceneManager.LoadScene("Level1");
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        car.transform.position = new Vector3(x, 0.7f, 0);
        return car;
    }

    /// <summary>
    /// Loads the car selection with the coins collected so far; returns its nitrous button.
    /// </summary>
    protected static NitrousPurchase CarSelection(int coins)
    {
        SceneManager.LoadScene("CarSelection");
        EngineLoop.Frame();
        AceEvents.AddCoins(coins, null);
        return Find<NitrousPurchase>();
    }

    protected static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    protected static PlayerStates State(GameObject car)
    {
        return car.GetComponent<CarUserControl>().currentState;
    }

    protected static AudioSource[] Speakers()
    {
        return Find<SoundManager>().gameObject.GetComponents<AudioSource>();
    }

    protected static string Looping()
    {
        AudioSource loop = Speakers().Single(s => s.loop);
        return loop.isPlaying ? loop.clip.name : null;
    }
}
