/*
 * On Awake, sets each listed effect's enabled state from the AceEvents.EffectsEnabled flag.
 */
using UnityEngine;

public class QualityManager : MonoBehaviour
{
    public MonoBehaviour[] effects;
   
    private void Awake()
    {
       foreach(MonoBehaviour effect in effects)
        {
            effect.enabled = AceEvents.EffectsEnabled;
        }
    }
}
