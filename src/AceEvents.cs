using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's events; the sender carries the value (a sound name, a coin count, a placement).
/// </summary>
public static class AceEvents
{
    public static EventHandler OnGameStart;
    public static EventHandler OnGameEnd;
    public static EventHandler AceActionCall;
    public static EventHandler showAdd;
    public static EventHandler AddCoins;
    public static EventHandler PlaySingleShotClip;
    public static EventHandler PlayLoopSound;

    /// <summary>
    /// False at the lowest quality level.
    /// </summary>
    public static bool EffectsEnabled
    {
        get { return QualitySettings.GetQualityLevel() > 0; }
    }

    public static void LoadCarMenu()
    {
        SceneManager.LoadScene("CarSelection");
    }

    public static void LoadLevelMenu()
    {
        SceneManager.LoadScene("LevelSelection");
    }
}
