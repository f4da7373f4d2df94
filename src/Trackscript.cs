using UnityEngine;

public class Trackscript : MonoBehaviour {

	public bool isUsed;
	Transform playerCar;
	// Use this for initialization
	void Start () {
		isUsed = false;
		playerCar = FindObjectOfType<PlayerControll>().transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.z < playerCar.position.z - 477f) {
			isUsed = false;
		}
	}
}
