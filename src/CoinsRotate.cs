/*
 * Spins 6.5 degrees about Y each physics step and, while the magnet flag is set, pulls coins
 * within 100 units toward the car.
 */
using UnityEngine;

public class CoinsRotate : MonoBehaviour {

	private GameObject player;

	void Start(){
		player = GameObject.Find("Car");
	}

	void FixedUpdate () {
		
		transform.Rotate(0, 6.5f, 0);
		
		if(powerUpsTrigger.magnet)
			if(Vector3.Distance(player.transform.position, transform.position) < 100)
				transform.position = Vector3.MoveTowards(transform.position, player.transform.FindChild("particlePoint").position, 3f);
		
	}
	
}
