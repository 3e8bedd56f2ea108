// Stand-in for the ad network: while enabled it answers AceEvents.showAdd by recording and printing
// the placement that asked for an ad; it shows none.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdNetwork : MonoBehaviour
{
    public readonly List<string> placements = new List<string>();

    void OnEnable()
    {
        AceEvents.showAdd += ShowAd;
    }

    void OnDisable()
    {
        AceEvents.showAdd -= ShowAd;
    }

    void ShowAd(object placement, EventArgs args)
    {
        placements.Add((string)placement);
        Debug.Log("ad asked for by " + placement);
    }
}
