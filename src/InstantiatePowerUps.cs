/*
 * Spawns power-ups, coins, a moving truck and a bonus-time pickup ahead of the player on separate
 * repeating timers while a race runs. Start sets each first spawn one duration after level load.
 * Update checks each timer. When one is due it picks a lane and a point 1000 to 1999 units past
 * PlayerControll.currentWaypoint, instantiates the prefab and schedules the next spawn. The lane
 * layout comes from the PlayerControll on this object and is read two seconds after Start, so
 * spawns before then use layout 0.
 */
using UnityEngine;
using System.Collections;

public class InstantiatePowerUps : MonoBehaviour {
/// <summary>
/// Seconds between spawns of each kind; each float below holds the timeSinceLevelLoad at which the
/// next spawn is due.
/// </summary>
public int magnetDutation;
public int turboDutation;
public int shieldDutation;
public int coinsDutation;
public int truckDuration;
public int bonusTimeDuration;
float magnetTime;
float turboTime;
float shieldTime;
float coinsTime;
float truckTime;
float bonusTimeTime;

public Transform magnet;
public Transform turbo;
public Transform shield;
public Transform[] truckPower;

public Transform[] coins;
public Transform bonusTime;
/// <summary>
/// Lane layout 0, 1 or 2; it stays 0 until waitTwoSec sets it.
/// </summary>
int noOfLanes;

	void Start () {
		magnetTime = Time.timeSinceLevelLoad + magnetDutation;
		turboTime = Time.timeSinceLevelLoad + turboDutation;
		shieldTime = Time.timeSinceLevelLoad + shieldDutation;
		coinsTime = Time.timeSinceLevelLoad + coinsDutation;
		truckTime = Time.timeSinceLevelLoad+ truckDuration;
		bonusTimeTime = Time.timeSinceLevelLoad + bonusTimeDuration;
		StartCoroutine (waitTwoSec ());
	}

	void Update () {
	// Timers only fire while racing; overdue ones spawn on the first frame after a pause or
	// failure ends.
	if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused) {
			if (magnetTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
						
						float laneX = 0;
						// Integer Random.Range excludes its maximum: layout 0 gives x −2 or 2,
						// layout 1 gives −4, 0 or 4, layout 2 gives −5, −2.5, 0, 2.5 or 5; any
						// other value keeps 0.
						if (noOfLanes == 0) 
							laneX = Random.Range(0, 2) * 4 - 2;
						else if (noOfLanes == 1) 
							laneX = Random.Range(-1, 2) * 4;
						else if (noOfLanes == 2)
							laneX = Random.Range(-2, 3) * 2.5f;
						
						
						Vector3 pos = new Vector3(laneX , 1f, PlayerControll.currentWaypoint + uniqueDis);
						magnetTime = Time.timeSinceLevelLoad + magnetDutation;
						// The magnet alone is rotated 90° about x; the other pickups spawn
						// unrotated.
						Transform powerUp = (Transform)Instantiate(magnet, pos, Quaternion.Euler(90,0,0));	
				powerUp.GetComponent<powerUpsScript> ().enabled=true;

			}
			if (shieldTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
						
						float laneX = 0;
						if (noOfLanes == 0) 
							laneX = Random.Range(0, 2) * 4 - 2;
						else if (noOfLanes == 1) 
							laneX = Random.Range(-1, 2) * 4;
						else if (noOfLanes == 2)
							laneX = Random.Range(-2, 3) * 2.5f;
				
				
						Vector3 pos = new Vector3(laneX , 1, PlayerControll.currentWaypoint+ uniqueDis);
						shieldTime = Time.timeSinceLevelLoad + shieldDutation;
						Transform powerUp = (Transform)Instantiate(shield, pos, Quaternion.identity);	
				powerUp.GetComponent<powerUpsScript> ().enabled=true;
				
			}

			if (turboTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
				
						float laneX = 0;
				if (noOfLanes == 0) 
					laneX = Random.Range(0, 2) * 4 - 2;
				else if (noOfLanes == 1) 
					laneX = Random.Range(-1, 2) * 4;
				else if (noOfLanes == 2)
					laneX = Random.Range(-2, 3) * 2.5f;
				
				
						Vector3 pos = new Vector3(laneX , 1, PlayerControll.currentWaypoint+ uniqueDis);
						turboTime = Time.timeSinceLevelLoad + turboDutation;
						Transform powerUp = (Transform)Instantiate(turbo, pos, Quaternion.identity);	
				powerUp.GetComponent<powerUpsScript> ().enabled=true;
			}

			if (coinsTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
				
						float laneX = 0;
				if (noOfLanes == 0) 
					laneX = Random.Range(0, 2) * 4 - 2;
				else if (noOfLanes == 1) 
					laneX = Random.Range(-1, 2) * 4;
				else if (noOfLanes == 2)
					laneX = Random.Range(-2, 3) * 2.5f;
				
						Vector3 pos = new Vector3(laneX , 1, PlayerControll.currentWaypoint+ uniqueDis);
						coinsTime = Time.timeSinceLevelLoad + coinsDutation;
					// Range(0,6) returns 0–5: 0–3 pick coins[0] and 4–5 pick coins[1], a 4-to-2
					// split.
					int coinSmallBig = Random.Range(0,6);
					if(coinSmallBig < 4)
						coinSmallBig = 0;
					else 
						coinSmallBig = 1;

						Transform powerUp = (Transform)Instantiate(coins[coinSmallBig], pos, Quaternion.identity);	
				powerUp.GetComponent<powerUpsScript> ().enabled=true;
			}
			if (truckTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
						
						float laneX = 0;
					if (noOfLanes == 0) 
						laneX = Random.Range(0, 2) * 4 - 2;
					else if (noOfLanes == 1) 
						laneX = Random.Range(-1, 2) * 4;
					else if (noOfLanes == 2)
						laneX = Random.Range(-2, 3) * 2.5f;
						
						Vector3 pos = new Vector3(laneX , 1, PlayerControll.currentWaypoint+ uniqueDis);
						// Always truckPower[0]; its AlwaysForward aims at the chosen lane x and
						// moves at speed 65.
						Transform truck = (Transform)Instantiate(truckPower[0], pos, Quaternion.identity);
					AlwaysForward truckForward = truck.GetComponent<AlwaysForward> ();
					truckForward.targetx = laneX;
					truckForward.Speed = 65;
						truckTime = Time.timeSinceLevelLoad+ truckDuration;
					}
			// The bonus timer is rescheduled only when TimeBeat is 1, so otherwise this check
			// stays true every frame without spawning.
			if (bonusTimeTime < Time.timeSinceLevelLoad) {
			
					if(PlayerPrefs.GetInt("TimeBeat") == 1){
						int uniqueDis = Random.Range(1000, 2000);
					
						float laneX = 0;
						if (noOfLanes == 0) 
							laneX = Random.Range(0, 2) * 4 - 2;
						else if (noOfLanes == 1) 
							laneX = Random.Range(-1, 2) * 4;
						else if (noOfLanes == 2)
							laneX = Random.Range(-2, 3) * 2.5f;
						
						Vector3 pos = new Vector3(laneX , 1, PlayerControll.currentWaypoint+ uniqueDis);
						bonusTimeTime = Time.timeSinceLevelLoad + bonusTimeDuration;
						Instantiate(bonusTime, pos, Quaternion.identity);	
					}
				}	
				
			}
	}
	/// <summary>
	/// Waits two seconds of scaled time, then casts PlayerControll's noOfLanes to int for the lane
	/// choice.
	/// </summary>
	IEnumerator waitTwoSec()
	{
		yield return new WaitForSeconds (2);
		noOfLanes = (int)transform.GetComponent<PlayerControll> ().noOfLanes;
		StopCoroutine (waitTwoSec ());
	}
}
