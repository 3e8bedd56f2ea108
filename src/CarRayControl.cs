/*
 * Raycasts from front and back marker transforms each frame to flag which end of the car is off
 * the ground, and lets horizontal input tilt the airborne car around one of those markers. Each
 * ray miss sets the animator's doorState true and restamps a timer that clears it after five
 * seconds. Needs a Car component on this object for its wheel colliders.
 */
using UnityEngine;

public class CarRayControl : MonoBehaviour
{
    public GameObject car;
    public float DrawRayLength=1f;
    public float InAirRotationSpeed=0.5f;
    public bool FrontInAir;
    public bool BackInAir;
    Rigidbody rigidbody;
    public Animator Playeranimator;
    public float minx;
    public float maxX;
    float TurnAxis;
    public GameObject hitParticlePrefab;
    Car carControl;
    float moveHorizontal;
    float lastOpenTime;
    float lastHitSoundTime;
    public Transform FrontRaytranfrom;
    public Transform BackRayTransfrom;
    void Start()
    {
        rigidbody = GetComponent<Rigidbody>();
        carControl = GetComponent<Car>();
    }
    private void Update()
    {
        TurnAxis= Input.GetAxis("Horizontal");
       
            
            Debug.DrawRay(FrontRaytranfrom.position, FrontRaytranfrom.up * -DrawRayLength, Color.red);
            if (Physics.Raycast(FrontRaytranfrom.position, -FrontRaytranfrom.up, out RaycastHit hit, DrawRayLength))
            {
                FrontInAir = false;
            }
            else
            {
                FrontInAir = true;
              
                if (Playeranimator != null)
                    Playeranimator.SetBool("doorState", true);
                lastOpenTime = Time.timeSinceLevelLoad;
            }
        
            Debug.DrawRay(BackRayTransfrom.position, BackRayTransfrom.up * DrawRayLength, Color.red);
            // The back ray is cast along its marker's +up, unlike the front ray; a miss marks the
            // back airborne and restarts the doorState timer.
            if (Physics.Raycast(BackRayTransfrom.position, BackRayTransfrom.up, out hit, DrawRayLength))
            {
                BackInAir = false;
            }
            else
            {
                BackInAir = true;
              
                if (Playeranimator != null)
                    Playeranimator.SetBool("doorState", true);
                lastOpenTime = Time.timeSinceLevelLoad;
            }
       
        // This needs a front ray miss and wheel 0 off the ground; positive input pivots on the
        // front marker and negative input on the back one. For example, TurnAxis 1 at speed 0.5
        // turns 0.5 degrees each frame.
        if(FrontInAir&&!carControl.wheelColliders[0].isGrounded)
        {
            
                if (TurnAxis > 0)
                    transform.RotateAround(FrontRaytranfrom.position, FrontRaytranfrom.right, InAirRotationSpeed * TurnAxis);
                else if (TurnAxis < 0)
                    transform.RotateAround(BackRayTransfrom.position, BackRayTransfrom.right, InAirRotationSpeed * TurnAxis);
        }
        else if(BackInAir&&!carControl.wheelColliders[3].isGrounded&&TurnAxis<0)
        {
          
            // The back-only tilt applies just for negative input with wheel 3 off the ground.
            transform.RotateAround(BackRayTransfrom.position, BackRayTransfrom.right, InAirRotationSpeed * TurnAxis);
        }
        
            // The timer restamps here, so while both ends stay grounded doorState is reset to
            // false every five seconds.
            if ((Time.timeSinceLevelLoad - lastOpenTime) > 5f)
            {
                lastOpenTime = Time.timeSinceLevelLoad;
                if (Playeranimator == null)
                    return;
                Playeranimator.SetBool("doorState", false);
            }
        
    }
}
