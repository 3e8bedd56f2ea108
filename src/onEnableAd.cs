/*
 * Whenever the object is enabled, raises AceEvents.showAdd with the object's name, if anything is
 * subscribed.
 */
using UnityEngine;

public class onEnableAd : MonoBehaviour
{
    void OnEnable()
    {
        if (AceEvents.showAdd != null)
        {
            AceEvents.showAdd(gameObject.name, null);
        }
    }
}
