using UnityEngine;
using System.Collections;

namespace UnityStandardAssets.Vehicles.Car
{
    // This script is used to destroy the skid trail once its parents have been destroyed.
    public class SkidTrail : MonoBehaviour
    {
        /// <summary>
        /// Seconds, counted from the frame the grandparent is found missing.
        /// </summary>
        [SerializeField] private float m_PersistTime;      //How long the skids persist for.

        // Use this for initialization
        private IEnumerator Start()
        {
            while (true)
            {
                //every frame..
                yield return null;

                //if skid parent is deleted.
                if (transform.parent.parent == null) 
                {
                    //destroy after the persist time.
                    Destroy(gameObject, m_PersistTime);
                }
            }
        }
    }
}
