using UnityEngine;

public class powerUpsScript : MonoBehaviour {

	public int currentWaypoint;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerControll.currentWaypoint > transform.position.z) {
			Destroy (this.gameObject);
		}
	}
}
