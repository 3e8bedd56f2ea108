using UnityEngine;

public class QualityManager : MonoBehaviour
{
    public MonoBehaviour[] effects;
   
    private void Awake()
    {
       // Every entry must derive from Behaviour for this cast to succeed.
       foreach(Behaviour effect in effects)
        {
            effect.enabled = AceEvents.EffectsEnabled;
        }
    }
}
