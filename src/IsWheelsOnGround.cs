/*
 * Teleports the car's parent back to the StartPoint-tagged object once it stays airborne too long.
 * It counts frames where any of the four wheels is off the ground and hides skidmarks meanwhile.
 */
using UnityEngine;

public class IsWheelsOnGround : MonoBehaviour
{
    public WheelCollider[] colliders;
    public bool carInAir;
    float timeTicks;
    public Transform StartPoin;
   
    public GameObject Skidmarks;
    bool isstartpointonce;
    private void Start()
    {
        StartPoin =  GameObject.FindGameObjectWithTag("StartPoint").GetComponent<Transform>();
    }
    private void Update()
    {
        if (!colliders[0].isGrounded|| !colliders[1].isGrounded || !colliders[2].isGrounded || !colliders[3].isGrounded)
        {
            carInAir = true;
            timeTicks += 0.3f;
            Skidmarks.SetActive( false);
             
        }
        else
        {
            carInAir = false;
            timeTicks = 0;
            Skidmarks.SetActive( true);
            
        }
        // The counter gains 0.3 per airborne frame, so it passes 100 after about 334 consecutive
        // frames; one grounded frame resets it.
        if(timeTicks>100)
        {
            isstartpointonce = true;
        }
        if (isstartpointonce)
        {
            transform.parent.position = StartPoin.position;
            transform.parent.rotation = StartPoin.localRotation;
            isstartpointonce = false;
            timeTicks = 0;
        }
    }
}
