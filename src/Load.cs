/*
 * Each public method forwards to a matching static AceEvents method that loads the car or level
 * menu.
 */
using UnityEngine;


public class Load : MonoBehaviour {
	


	
	public void CarSelection(){
		AceEvents.LoadCarMenu ();
	}
	
	public void LevelSelection(){
		AceEvents.LoadLevelMenu ();

	}
}
