using System;
using UnityEngine;

/// <summary>
/// Data structure of name of sounds and corresponding audioclip and volume
/// </summary>

[Serializable]
public class SoundsAndName
{
	public String name;//name of sound
	public AudioClip clip;//audio clip to be played
	/// <summary>
	/// Kept within zero to one in the Inspector by the range attribute.
	/// </summary>
	[Range(0f,1f)]public float volume=0.5f;//the volume for the audio clip
}
