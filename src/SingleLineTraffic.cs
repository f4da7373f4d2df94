/*
 * Spawns traffic cars in one lane ahead of the player as the player's z passes spawn intervals.
 * Start maps the lane enum to the same x positions PlayerControll uses. While the game runs,
 * Update creates a random prefab `distance` ahead of currentWaypoint and gives its AlwaysForward
 * the x, direction and speed. InstnatiatePath enables these components and sets reverse.
 */
using UnityEngine;

public class SingleLineTraffic : MonoBehaviour {
	
	public enum Line
	{
		Leftline,
		Centerline,
		Rightline,
		RightMostLine
	}
	float zposition;
	bool cangenerate = true;
	public GameObject[] trafficcarobj;
	public float speed;
	public int duration = 10;
	public int distance = 100;
	public Line CurrentLine;
	public bool reverse;

	float xposition;
	int range;
	// Use this for initialization
	void Start (){
		range = 0;
		switch (transform.GetComponent<PlayerControll> ().noOfLanes) {
		case PlayerControll.NoOfLane.twoLane:
			// In two-lane mode any line but Leftline maps to 3.
			xposition = CurrentLine == Line.Leftline ? -3 : 3 ;
			break;
		case PlayerControll.NoOfLane.threeLane:
			xposition = CurrentLine == Line.Leftline ? -4 : CurrentLine == Line.Centerline ? 0 : 4 ;
			break;
		case PlayerControll.NoOfLane.FourLane:
			xposition = CurrentLine == Line.Leftline ? -5.5f : CurrentLine == Line.Centerline ? -2.0f : CurrentLine == Line.Rightline ? 2.0f : 5.5f;
			break;
		}
	}

	// Update is called once per frame
	void Update (){
		if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused) {
			zposition = transform.position.z;
			// Spawns when z modulo (duration - range) is under 3; cangenerate then blocks repeats
			// until the remainder passes 3.
			if (zposition%(duration - range)<3 && cangenerate) {
				cangenerate = false;
				// The integer maximum is excluded, so with the default duration 10 the bound is at
				// most 1 and range stays 0. With duration 100 at 120 s the bound is 2, so range is
				// 0 or 10.
				range = Random.Range(0,Mathf.Min((int)(Time.timeSinceLevelLoad/50),duration/10))*10;
				int _index = Random.Range(0,trafficcarobj.Length);
					
				Vector3 targetw = new  Vector3(xposition,0.1f,PlayerControll.currentWaypoint+distance); 
				GameObject trafficcar = Instantiate(trafficcarobj[_index],targetw,Quaternion.identity) as GameObject;
				trafficcar.GetComponent<AlwaysForward>().targetx = xposition;
				if(reverse){
					trafficcar.GetComponent<AlwaysForward>().reverse = true;
				}else{
					trafficcar.GetComponent<AlwaysForward>().reverse = false;
				}
				trafficcar.GetComponent<AlwaysForward>().Speed = speed;
			}
			if(zposition%(duration - range) >3){
				cangenerate = true;
			}		
		}
	}
}
