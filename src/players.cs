/*
 * Serializable data pairing a player prefab with its price, info strings and percentage values for
 * Inspector editing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.PlayerLoop;
[System.Serializable]
public class players
{    
    public GameObject playerObject;
    public int price;
    public string[] info;
    public float[] percentage;
}
