using UnityEngine;

/// <summary>
/// Script used for coin object in the scene
/// </summary>


public class coinControl : MonoBehaviour {
	

	
	Transform coinTrans;
	public Transform playerTaransform;//reference to the player's transform
	public Vector3 coinOriginalPosition;//Original posotion of the coin in the scene hecrarchy
	/// <summary>
	/// Shared by every coin, so each new coin starts 45 degrees further round than the one before.
	/// </summary>
	static int coinCount;//no. of coins in the scene
	float coinSpeed = 2;//speed of coin rotation	
	
	/// <summary>
	/// Each enable adds to the level total and each disable counts as a collection, so any
	/// deactivation counts as collected.
	/// </summary>
	void OnEnable () {
		
		transform.name = "Coin";
		//Increase the total coin count
		Gamecontroller.totalCoins++;
		
	}

	void OnDisable () {
		
		//increasing the collectcoin count
		Gamecontroller.collectedCoins++;
	}

	void Start () {			

		coinTrans = transform;
		//Setting different rotations of the coin.So that it looks different from each other						
		coinTrans.Rotate (0 , coinCount*45, 0);
		coinCount++;
		
	}

	void FixedUpdate () {
		
		//Rotating the coin about Y axis
		coinTrans.Rotate (0 , coinSpeed, 0);
				
		// A coin only moves once something sets the player transform; it then steps up to 2.8
		// units per physics tick.
		if(playerTaransform !=null){
			
			//Move the coin towards the player
			coinTrans.position = Vector3.MoveTowards(coinTrans.position,playerTaransform.position , 2.8f);
			//check the distance from player
			if(Vector3.Distance (coinTrans.position,playerTaransform.position) < 1){
				
				// Cleared before the coin is reset and hidden, so it stays still when enabled
				// again.
				playerTaransform = null;
				//Set the original position of the coin
				transform.position = coinOriginalPosition;
				//deactivate collected coin
				gameObject.SetActive(false);
							
			}
			
		}
		
	}
	

}
