/*
 * Drives the player car forward, shifts it between lane x positions on swipe or tap, and trails a
 * follow camera. Start reads the lane count and two-way flag from PlayerPrefs. Each physics step
 * publishes the car's z in currentWaypoint for traffic and power-ups, and handles input only while
 * gamemanager's flags say the run is live. A lane change only sets targetx; the car steers by
 * looking at a point ahead at that x. Speed climbs to 116 by one per step, or after a failure
 * falls to zero, which freezes the car and time.
 */
using UnityEngine;

public class PlayerControll : MonoBehaviour {
	public enum NoOfLane {
		twoLane,
		threeLane,
		FourLane
	}

	GameObject way;
	SwipeControls swipeControls;
	/// <summary>
	/// Static, so every reader sees the value written by the latest FixedUpdate.
	/// </summary>
	public static float currentWaypoint;
	public float speed = 2f;
	float targetx;
	/// <summary>
	/// Latch that lets a held button change only one lane; it clears on release.
	/// </summary>
	int tapped = 0;
	public float cameradistance = 5f;
	public Transform lookat;
	public Transform[] particle;
	public Transform followcamera;
	bool left;
	bool right;
	float time;
	public NoOfLane noOfLanes;
	[HideInInspector]
	public bool twoWay;

	// Use this for initialization
	void Start () {
		Time.timeScale =1;
		// The stored int maps to the enum: 0 is two lanes, 1 three, 2 four; a missing key gives 0.
		noOfLanes = (NoOfLane) PlayerPrefs.GetInt ("NoOfLanes");
		if (PlayerPrefs.GetInt ("TwoWay") == 0) {
			twoWay = false;
		}else{
			twoWay = true;
		}
		GUIManagerScript.showUI = false;
		time = 0.0f;
		left = right = false;
		targetx =0.0f;
		swipeControls = GetComponent<SwipeControls>();
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		currentWaypoint = transform.position.z;
		if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused) {
			if(gamemanager.isswipe){
				string direction = swipeControls.getSwipeDirection ().ToString ();
				if (direction == "Right") {
					MoveRight ();
				}
				if (direction == "Left") {
					MoveLeft ();
				}		
			}else{
				if (Input.GetMouseButton(0) )
				{
					// Screen.width/2 is integer division; the right half, middle column included,
					// moves right.
					if(Input.mousePosition.x >= Screen.width/2 && tapped == 0){
						MoveRight();
						tapped = 1;
					}
					if(Input.mousePosition.x < Screen.width/2 && tapped == 0){
						MoveLeft();
						tapped = 1;
					}
				}
				if(!Input.GetMouseButton(0)){
					tapped = 0;
				}
			}
		}
		
		// Once speed reaches zero the next branch sets timeScale to 0, which also stops further
		// FixedUpdate calls.
		if (gamemanager.gamefailed && speed > 0) {
			speed--;
		}
		else if(speed <= 0) {
			rigidbody.isKinematic = true;
			Time.timeScale = 0;
			GUIManagerScript.showUI = true;
		}
		else if(speed <= 115){
			speed++; //set back to original speed
		}
		
		// Aim point 20 units ahead at the lane's x; LookAt turns the car so its forward Translate
		// drifts it into the lane.
		Vector3 targetw = new  Vector3(targetx,0,currentWaypoint+20);
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
		lookat.position = targetw;
		transform.LookAt (lookat.transform);
		if (!gamemanager.gamefailed) {
			
			// Z eases three times faster than x; the camera stops following after a failure.
			followcamera.transform.position = new Vector3(Mathf.Lerp(followcamera.transform.position.x,targetx,Time.deltaTime),followcamera.transform.position.y,Mathf.Lerp(followcamera.transform.position.z,transform.position.z -cameradistance, Time.deltaTime*3));	
		}
		PlayerPrefs.SetInt ("Skid", 0);
	}

	/// <summary>
	/// Lanes sit at -3/3, -4/0/4 or -5.5/-2/2/5.5; each call steps one lane left and the leftmost
	/// lane stays put. From the start value 0 in four-lane mode, the first move goes to -2.
	/// </summary>
	public void MoveLeft(){
		switch (noOfLanes) {
		case NoOfLane.twoLane:
			targetx =-3.0f ;
			break;
		case NoOfLane.threeLane:
			if(targetx >= 0){
				targetx = (targetx == 0)?-4: 0;
			}
			break;
		case NoOfLane.FourLane:
			if(targetx == 5.5f){
				targetx = 2;
			}else if(targetx == -2 || targetx == -5.5f){
				targetx = -5.5f;
			}else{
				targetx = -2;
			}
			break;
		}
		left = true;
		time = Time.timeSinceLevelLoad +0.05f;
	}
	/// <summary>
	/// Mirrors MoveLeft: four-lane steps go -5.5 to -2, -2 or 0 to 2, and 2 to 5.5.
	/// </summary>
	public void MoveRight(){
		switch (noOfLanes) {
		case NoOfLane.twoLane:
			targetx = 3.0f;
			break;
		case NoOfLane.threeLane:
			if(targetx <= 0){
				targetx = (targetx == 0)?4: 0;
			}
			break;
		case NoOfLane.FourLane:
			if(targetx == -5.5f){
				targetx = -2;
			}else{
				targetx = (targetx == 2 || targetx == 5.5f)?5.5f: 2;
			}
			break;
		}
		right = true;
		time = Time.timeSinceLevelLoad +0.05f;
	}
}
