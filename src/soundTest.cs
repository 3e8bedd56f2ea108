using UnityEngine;
using UnityEngine.UI;

public class soundTest : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        if (Input.GetKey(KeyCode.Space))
        {
            // GetKey is true every held frame, so this fires repeatedly while Space is down.
            AceEvents.PlayLoopSound("BG_MUSIC", null);
        }
    }
}
