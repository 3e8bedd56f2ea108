using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    /// <summary>
    /// Drives the car through its four wheel colliders; CarUserControl passes it the input.
    /// </summary>
    public class CarController : MonoBehaviour
    {
        public WheelCollider[] m_WheelColliders = new WheelCollider[4];
        public float m_FullTorqueOverAllWheels = 2500f;

        private Rigidbody m_Rigidbody;

        public float CurrentSpeed
        {
            get { return m_Rigidbody.velocity.magnitude; }
        }

        private void Awake()
        {
            m_Rigidbody = GetComponent<Rigidbody>();
        }

        /// <summary>
        /// A disabled controller no longer drives its wheels.
        /// </summary>
        private void OnDisable()
        {
            foreach (WheelCollider wheel in m_WheelColliders)
            {
                if (wheel != null)
                {
                    wheel.motorTorque = 0;
                }
            }
        }

        /// <summary>
        /// The full torque is split over the four wheels.
        /// </summary>
        public void Move(float steering, float accel, float footbrake, float handbrake)
        {
            for (int i = 0; i < 4; i++)
            {
                m_WheelColliders[i].motorTorque = accel * (m_FullTorqueOverAllWheels / 4f);
            }
        }
    }
}
