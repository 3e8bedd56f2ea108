using UnityEngine;

/// <summary>
/// A class used to move container on crane in car scene
/// </summary>

public class ContainerMover : MonoBehaviour
{
	/// <summary>
	/// Movement is an offset from this, so the object swings around where it was placed.
	/// </summary>
	Vector3 startPosition;
	// movement distance
	public Vector3 MovementDistance;

	void Start ()
	{
		// we store the starting position of our object
		// so that we can offset the movement
		startPosition = transform.position;
	}

	void Update ()
	{
		// moves the game object a bit differently on each different axis
		float x = MovementDistance.x * Mathf.Cos(Time.time ) + startPosition.x;
		float y = MovementDistance.y * Mathf.Sin(Time.time ) + startPosition.y;
		float z = MovementDistance.z * Mathf.Sin(Time.time ) + startPosition.z;
		
		// assign the calculated position to our object
		transform.position = new Vector3(x, y, z);
	}
	/// <summary>
	/// Sets the position of the container after its movement range has been completed
	/// </summary>
	public void SetPosition ()
	{
		// Fixed world position, ignoring the start position and movement distance.
		transform.position = new Vector3(43, 3, 0);
	}
}
