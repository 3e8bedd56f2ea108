using UnityEngine;

/// <summary>
/// For disabling Object which are not required according to quality settings. 
/// </summary>

public class ObjectDisableForLowerEnd : MonoBehaviour {
	

	/// <summary>
	/// Runs in Awake, so the object is hidden before it is ever drawn.
	/// </summary>
	void Awake () {
		//catch value and disable object accordingly (false for low quality settings)
		gameObject.SetActive (AceEvents.EffectsEnabled);
	}

}
