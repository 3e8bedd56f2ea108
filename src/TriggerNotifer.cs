/*
 * Makes its own collider a trigger, then forwards the tag of each entering collider to every
 * listed object by method name.
 */
using UnityEngine;

public class TriggerNotifer : MonoBehaviour
{
    public GameObject[] TargetListners;
    public string functionName;

    // Use this for initialization
    void Start()
    {
        Collider col = transform.GetComponent<Collider>();
        if (!col.isTrigger) { col.isTrigger = true; }
    }

    void OnTriggerEnter(Collider collider)
    {
        foreach (GameObject listener in TargetListners)
        {
            // SendMessage invokes functionName on the listener's scripts, with the tag as its
            // single argument.
            listener.SendMessage(functionName, collider.tag);
        }
    }
}
