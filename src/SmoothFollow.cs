/*
 * Each frame, places this object behind and above a target and aims it at the target, easing
 * toward the target's heading and height rather than snapping.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    [SerializeField]
    private float distance = 10.0f;

    [SerializeField]
    private float height = 5.0f;

    [SerializeField]
    public Transform target;

    [SerializeField]
    private float rotationDamping;

    [SerializeField]
    private float heightDamping;

    // Use this for initialization
    void Start()
    {

    }

    void LateUpdate()
    {
        if (!target)
        {
            return;
        }

        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Damping times deltaTime is the lerp fraction; damping 2 at 60 fps covers about 3% of the
        // remaining angle per frame. LerpAngle takes the short way across 0/360.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Starts at the target, then backs off by distance along the smoothed yaw only, so target
        // pitch and roll do not move the camera.
        transform.position = target.position;
        transform.position -= currentRotation * Vector3.forward * distance;

        // The smoothed height replaces the y coordinate rather than adding to it.
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

        transform.LookAt(target);
    }
}
