using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    /// <summary>
    /// Moves this suspension part by however far its wheel has travelled.
    /// </summary>
    public class Suspension : MonoBehaviour
    {
        public GameObject wheel;

        private Vector3 m_TargetOriginalPosition;
        private Vector3 m_Origin;

        // Use this for initialization
        private void Start()
        {
            //set target position to the relative position of the wheel.
            m_TargetOriginalPosition = wheel.transform.localPosition;

            //set the origin position to the relative position of the suspension.
            m_Origin = transform.localPosition;
        }

        // Update is called once per frame
        private void Update()
        {
            // If the wheel sits 0.1 lower than at Start, this part sits 0.1 below its own start.
            transform.localPosition = m_Origin + (wheel.transform.localPosition - m_TargetOriginalPosition);
        }
    }
}
