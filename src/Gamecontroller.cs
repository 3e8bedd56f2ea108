using System;
using UnityEngine;

/// <summary>
/// Holds the level's coin counts, which the coins keep, and runs the level timer that
/// CompleteLevelInTime starts.
/// </summary>
public class Gamecontroller : MonoBehaviour
{
    public static int totalCoins;
    public static int collectedCoins;

    private float levelTime;

    private void OnEnable()
    {
        AceEvents.OnGameEnd += OnGameEnd;
    }

    private void OnDisable()
    {
        AceEvents.OnGameEnd -= OnGameEnd;
    }

    private void OnGameEnd(object obj, EventArgs args)
    {
        CompleteLevelInTime.startTime = false;
    }

    /// <summary>
    /// When the countdown runs out, the player's car dies.
    /// </summary>
    private void Update()
    {
        if (!CompleteLevelInTime.startTime)
        {
            return;
        }

        levelTime += Time.deltaTime;
        if (levelTime >= CompleteLevelInTime.CountDownTimeForLevel)
        {
            CompleteLevelInTime.startTime = false;
            GameObject.FindGameObjectWithTag("Player").SendMessage("ChangeToDeadState");
        }
    }
}
