/*
 * Drives the player car from cross-platform input on each physics step and tracks its game state.
 * OnEnable subscribes to the AceEvents game-start and action events and points the main camera's
 * CarFollowCamera at this car; LateUpdate then advances that camera by hand. FixedUpdate reads
 * both axes and, while Alive, tilts the rigidbody from the horizontal axis, feeds the vertical
 * axis to CarController.Move and tunes drag and angular drag. Trigger contacts count coins and
 * checkpoints and flag the finish, and the car is held on the z = 0 plane.
 */
using System;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.ImageEffects;


namespace UnityStandardAssets.Vehicles.Car
{
    [RequireComponent(typeof (CarController))]
    public class CarUserControl : MonoBehaviour
    {
        [SerializeField] private Transform RotationCenter;
        public float DrawRayLength=1f;
        public float InAirRotationSpeed = 0.5f;
        public float NitrousAmount = 100;
        public float NitrousDecrement = 100;
        public float NitrousSpeed = 0.05f;
        public PlayerStates currentState;

        private CarController m_Car;
        private Transform thisTransform;
        public Rigidbody CarRigidbody;

        private float lastTimeIncrease;
        /// <summary>
        /// Static, so the count is shared by all instances and is not reset when a level reloads;
        /// OnTriggerEnter is what increments it.
        /// </summary>
        public static int checkPointCount;
        public static bool hasNitrous;
        private int TempCoinCounter;
        private bool isNitrousOn;
        public ParticleSystem fire;
        public GameObject CoinEffect;

       private BlurOptimized blurScript;
       

        private CarFollowCamera camScript;

        private float lastRotFixTime;
        private Quaternion deltaRotation;
        private float Horizontal;
        private float Vertical;


        /// <summary>
        /// Requires a main camera that carries CarFollowCamera. Awake has already cached the
        /// components by this point. Every subscription made here is removed in OnDisable, so
        /// re-enabling the component does not stack duplicate handlers.
        /// </summary>
        private void OnEnable()
        {
            camScript = Camera.main.GetComponent<CarFollowCamera>();
            AceEvents.AceActionCall += OnAceAction;
            
            camScript.targetCar = transform;

            AceEvents.OnGameStart += OnGameStart;
            currentState = PlayerStates.Alive;

        }

        private void OnDisable()
        {
            AceEvents.AceActionCall -= OnAceAction;
            AceEvents.OnGameStart -= OnGameStart;
        }

    
        /// <summary>
        /// Starts the fire loop sound for any action whose sender's string form contains
        /// "crashCar"; the sender must be non-null because ToString is called on it.
        /// </summary>
        public void OnAceAction(object obj, EventArgs args)
            {
                if (obj.ToString().Contains("crashCar"))
                {
                    Debug.Log("--------------------------------------------");
                 
                    AceEvents.PlayLoopSound("FireLoop", null);
                }
            }

        private void blurEnable()
        {
            Debug.Log("blurenabled");

            blurScript.enabled = AceEvents.EffectsEnabled;


        }

        /// <summary>
        /// The pickup kind is decided by substrings of the collider's name, and each matching
        /// branch runs. Coins are hidden rather than destroyed, counted locally in TempCoinCounter
        /// and globally through AddCoins, and their effect object is destroyed after 2 seconds.
        /// </summary>
        private void OnTriggerEnter(Collider incoming)
        {
            if (incoming.name.Contains("Coin"))
            {
                AceEvents.PlaySingleShotClip("CoinPickup", null);

                Destroy(Instantiate(CoinEffect, incoming.transform.position, Quaternion.identity), 2.0f);

                TempCoinCounter++;
                incoming.gameObject.SetActive(false);
                AceEvents.AddCoins(1, null);
            }

            if (incoming.name.Contains("CheckPoint"))
            {
                // The one-second gate stops two checkpoints hit within a second of each other (for
                // example at 10.2 s and 10.8 s) from both counting. Disabling the collider stops
                // the same checkpoint from counting again.
                if (Time.timeSinceLevelLoad - lastTimeIncrease > 1)
                {
                    checkPointCount++;
                    incoming.enabled = false;
                    lastTimeIncrease = Time.timeSinceLevelLoad;
                }
            }

            if (incoming.name.Contains("Finish"))
            {
                // Only an Alive car can finish; FixedUpdate handles the Succeeded state on the
                // next physics step.
                if (currentState == PlayerStates.Alive)
                {
                    currentState = PlayerStates.Succeeded;
                }
            }



        }

        private void Awake()
        {
            blurScript=FindObjectOfType<BlurOptimized>();
            thisTransform = GetComponent<Transform>();
            CarRigidbody = GetComponent<Rigidbody>();
            m_Car = GetComponent<CarController>();
        }

        private void OnGameStart(object obj, EventArgs args)
        {
            currentState = PlayerStates.Alive;
        }


        public GUISkin skin;

        /// <summary>
        /// Shows debug speed labels, but only when a skin is assigned.
        /// </summary>
        private void OnGUI()
        {
           if(skin==null)
            {
                return;
            }

            GUI.skin = skin;
         
            GUI.Label(new Rect(0,50,500,80),CarRigidbody.velocity.ToString());
            GUI.Label(new Rect(0, 150, 500, 80),m_Car.CurrentSpeed.ToString());


        }
        public void LateUpdate()
        {
            camScript.ManualUpdate();

        }

      
        private void FixedUpdate()
        {
            Horizontal = CrossPlatformInputManager.GetAxis("Horizontal");
            Vertical = CrossPlatformInputManager.GetAxis("Vertical");




            switch (currentState)

            {
                case PlayerStates.Alive:
                  
                        // Tilt input is dropped on a side whose wheel touches the ground: a
                        // negative axis is dropped while wheel 2 is grounded, and a positive axis
                        // while wheel 1 is grounded.
                        if (Horizontal < 0 && m_Car.m_WheelColliders[2].isGrounded)
                        {
                            Horizontal = 0;
                        }
                        else if (Horizontal > 0 && m_Car.m_WheelColliders[1].isGrounded)
                        {
                            Horizontal = 0;
                        }
                    

                    // Pitches about x at 100 degrees per second at full input; for example,
                    // Horizontal = 1 with a 0.02 s step gives 2 degrees this step.
                    deltaRotation = Quaternion.Euler(100 * Horizontal* Time.deltaTime,0,0);
                    CarRigidbody.MoveRotation(CarRigidbody.rotation * deltaRotation);


                    // drag while accelerating against the motion on the ground

                    if ((Vertical > .1f && CarRigidbody.velocity.x < -1) || (Vertical < -.1f && CarRigidbody.velocity.x > 1))
                    {
                        if (m_Car.m_WheelColliders[0].isGrounded)
                        {
                            CarRigidbody.drag = 3f;
                        }
                    }




                    // Vertical is the only non-zero argument, so it alone drives the car forward
                    // and back.
                    m_Car.Move(0, Vertical, 0, 0);

                    // if front or back tyres are off the ground => damp rotation
                    if (!m_Car.m_WheelColliders[0].isGrounded || !m_Car.m_WheelColliders[2].isGrounded)
                    {
                        CarRigidbody.angularDrag = 4f;
                    }
                    else
                    {
                        CarRigidbody.angularDrag = 0f;
                    }

                    // Drag is cleared when input pushes the way the car already moves along x, or
                    // when the x speed is below 0.1. Otherwise, on the ground the Lerp factor is
                    // 0, so drag keeps its current value, such as the 3 set above. In the air,
                    // drag eases toward 0.01 with a factor of 10 × deltaTime.
                    if (Vertical>.1f && CarRigidbody.velocity.x > 0 || Vertical < -0.1f && CarRigidbody.velocity.x < 0)
                    {

            
                        CarRigidbody.drag = 0;
                    }
                    else if (CarRigidbody.velocity.x > -.1f && CarRigidbody.velocity.x < .1f)
                    {

                       
                        CarRigidbody.drag = 0;
                    }
                    else if (m_Car.m_WheelColliders[0].isGrounded)
                    {
                     
                        CarRigidbody.drag = Mathf.Lerp(CarRigidbody.drag, 1.0f, Time.deltaTime * 0);
                    }
                    else
                    {
                      
                        CarRigidbody.drag = Mathf.Lerp(CarRigidbody.drag, 0.01f, Time.deltaTime * 10);
                    }
                    
                    break;



                // Runs once: writes this run's coin count to "TotalCoint", overwriting any earlier
                // value, raises game end, then moves to None so it does not repeat.
                case PlayerStates.Succeeded:
                    PlayerPrefs.SetInt("TotalCoint",TempCoinCounter);
                 
                    AceEvents.OnGameEnd(null,null);
                    currentState = PlayerStates.None;

                    break;


                // Zeroes velocity if wheel 0 is grounded, removes torque and disables
                // CarController, then moves to None.
                case PlayerStates.Dead:
                    
                    if (m_Car.m_WheelColliders[0].isGrounded)
                        {
                            CarRigidbody.velocity = Vector3.zero;
                        }
                        m_Car.m_FullTorqueOverAllWheels = 0;
                        currentState = PlayerStates.None;
                   
                        m_Car.enabled = false;
                        Debug.Log("game over");
                   
                    break;

                case PlayerStates.Idle:
                    break;
            }



            // Forces z back to 0 on every step that drifts off the plane.
            if (thisTransform.position.z != 0)
            {
                thisTransform.position = new Vector3(thisTransform.position.x, thisTransform.position.y, 0);
            }
        }

        /// <summary>
        /// FixedUpdate performs the shutdown on its next step after this.
        /// </summary>
        void ChangeToDeadState()
        {
            currentState = PlayerStates.Dead;
        }

        /// <summary>
        /// Adds forward acceleration of 40 × Vertical (40 at full throttle) only while Alive; the
        /// loop returns as soon as any of the four wheel colliders is off the ground.
        /// </summary>
        private void OnCollisionStay(Collision incoming)
        {
            if (currentState != PlayerStates.Alive)
            {
                return;
            }


            bool wheelInAir=false;
            for(int i=0;i < 4; i++)
            {
                if (!m_Car.m_WheelColliders[i].isGrounded)
                {
                    wheelInAir = true;
                    return;
                }
            }

            if (!wheelInAir && Vertical != 0)
            {
                CarRigidbody.AddForce(transform.forward * 40 * Vertical, ForceMode.Acceleration);
            }
        }

       
    }

}
