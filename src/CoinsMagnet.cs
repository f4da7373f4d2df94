/*
 * While the static powerUpsTrigger.magnet flag is set, moves this object up to one unit per frame
 * toward the object named "Car" until it is within 5 units.
 */
using UnityEngine;

public class CoinsMagnet : MonoBehaviour {

	private GameObject player;

	void Start(){
		
		player = GameObject.Find("Car");
		
	}
	
	void Update () {
		
		if(powerUpsTrigger.magnet)
			
			if(Vector3.Distance(player.transform.position, transform.position) > 5)
				transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 1f);
			
	}
	
}
