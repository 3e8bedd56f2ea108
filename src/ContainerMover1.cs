using UnityEngine;

public class ContainerMover1 : MonoBehaviour
{
	Vector3 startPosition;
	// movement distance
	public Vector3 MovementDistance;
	public float speed = 0.0f;
	
	void Start ()
	{
		// we store the starting position of our object
		// so that we can offset the movement
		startPosition = transform.position;
	}
	
	void Update ()
	{
		// moves the game object a bit differently on each different axis
		float x = MovementDistance.x * Mathf.Cos( Time.time * speed) + startPosition.x;
		float y = MovementDistance.y * Mathf.Sin(Time.time ) + startPosition.y;
		float z = MovementDistance.z * Mathf.Sin(Time.time ) + startPosition.z;
		
		// assign the calculated position to our object
		transform.position = new Vector3(x, y, z);
	}
	
	public void SetPosition ()
	{
		// Same fixed world position as ContainerMover.
		transform.position = new Vector3(43, 3, 0);
	}
}
