using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Plays the camera animation whose trigger matches the active scene name in lower case, so every
/// scene needs a matching trigger.
/// </summary>
public class CameraAnimator : MonoBehaviour {
	
	//Reference to the camera animator
	Animator Cameraanim;
	void Awake () {
		
		//finding reference to the animator component attached to the camera
		Cameraanim = gameObject.GetComponent < Animator > ();
		//fetching the current scene and setting the trigger in animator for the current scene (eg. MainMenu,CarSelection,LevelSelection)
		Cameraanim.SetTrigger(SceneManager.GetActiveScene().name.ToLower());

	}

}
