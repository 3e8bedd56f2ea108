using UnityEngine;

/// <summary>
/// Side-view camera: it follows the car in x and y, keeping its offset. CarUserControl sets the
/// target and calls ManualUpdate after the car has moved, so it has no LateUpdate of its own.
/// </summary>
public class CarFollowCamera : MonoBehaviour
{
    public Transform targetCar;

    private Vector3 offset;

    private void Start()
    {
        offset = transform.position - targetCar.position;
    }

    public void ManualUpdate()
    {
        transform.position = new Vector3(targetCar.position.x + offset.x, targetCar.position.y + offset.y, transform.position.z);
    }
}
