/*
 * Every 0.2 seconds, compares this object's forward direction with world right and flags it as
 * flipped when they point largely opposite.
 */
using UnityEngine;

public class dotTest : MonoBehaviour
{
    public Vector3 CarDirection;
    private Vector3 worldDirection = Vector3.right;
    public float dotProduct;
    public bool isFliped;

    private float lastCheckTime;

    // Start is called before the first frame update
    void Start()
    {

    }

    void CheckFlip()
    {
        // lastCheckTime starts at 0, so the first check waits until 0.2 s after level load.
        if (Time.timeSinceLevelLoad - lastCheckTime < .2f)
        {
            return;
        }

        CarDirection = this.transform.forward;
        dotProduct = Vector3.Dot(CarDirection, worldDirection);

        // Both vectors are unit length, so this is a cosine: below -0.6 means more than about 127
        // degrees from world right, and facing world left gives -1.
        if (dotProduct < -.6f)
        {
            isFliped = true;
        }
        else
        {
            isFliped = false;
        }

        lastCheckTime = Time.timeSinceLevelLoad;
    }



    // Update is called once per frame
    void Update()
    {
        CheckFlip();
    }
}
