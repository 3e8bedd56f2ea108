using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// The player's car controller, as CarRayControl and NitrousPurchase find it.
/// </summary>
public class Car : CarController
{
    public float NitrousAmount;

    public WheelCollider[] wheelColliders
    {
        get { return m_WheelColliders; }
    }
}
