using UnityEngine;


public class CompleteLevelInTime : MonoBehaviour {

	[SerializeField]
	public static float CountDownTimeForLevel=30;//Total time in which player has to finish the current level
	public static bool startTime;//flag for starting the counter
	void OnTriggerEnter(Collider incoming){
		
		// Any tag containing "Player" starts the countdown, not only an exact match.
		if (incoming.tag.Contains("Player")) {
			startTime=true;
			

		}
		
	}

}
