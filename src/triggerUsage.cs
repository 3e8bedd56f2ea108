using UnityEngine;

public class triggerUsage : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Matches TriggerNotifer's SendMessage, which passes the tag as the only string argument.
    /// </summary>
    void listener(string tagName)
    {
    }
}
