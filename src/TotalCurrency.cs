using System;
using UnityEngine;

/// <summary>
/// The player's coins, kept in PlayerPrefs.
/// </summary>
public class TotalCurrency : MonoBehaviour
{
    public static TotalCurrency Static;

    public int totalCurrency
    {
        get { return PlayerPrefs.GetInt("TotalCurrency"); }
        private set { PlayerPrefs.SetInt("TotalCurrency", value); }
    }

    private void Awake()
    {
        Static = this;
    }

    private void OnEnable()
    {
        AceEvents.AddCoins += OnAddCoins;
    }

    private void OnDisable()
    {
        AceEvents.AddCoins -= OnAddCoins;
    }

    private void OnAddCoins(object count, EventArgs args)
    {
        totalCurrency += (int)count;
    }

    public void SubtractCurrency(int amount)
    {
        totalCurrency -= amount;
    }
}
