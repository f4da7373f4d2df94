using UnityEngine;
using System.Collections;

public class InstantiatePowerUps : MonoBehaviour {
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
int noOfLanes;

	void Start () {
		magnetTime = Time.timeSinceLevelLoad + magnetDutation;
		turboTime = Time.timeSinceLevelLoad + turboDutation;
		shieldTime = Time.timeSinceLevelLoad + shieldDutation;
		coinsTime = Time.timeSinceLevelLoad + coinsDutation;
		truckTime = Time.timeSinceLevelLoad+ truckDuration;
		bonusTimeTime = Time.timeSinceLevelLoad + bonusTimeDuration;
		StartCoroutine (waitTwoSce ());
	}

	void Update () {
	if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused) {
			if (magnetTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
						
						float value = 0;
						if (noOfLanes == 0) 
							value = Random.Range(0, 2) * 4 - 2;
						else if (noOfLanes == 1) 
							value = Random.Range(-1, 2) * 4;
						else if (noOfLanes == 2)
							value = Random.Range(-2, 3) * 2.5f;
						
						
						Vector3 pos = new Vector3(value , 1f, PlayerControll.currentWaypoint + uniqueDis);
						magnetTime = Time.timeSinceLevelLoad + magnetDutation;
						Transform dub = (Transform)Instantiate(magnet, pos, Quaternion.Euler(90,0,0));	
				dub.GetComponent<powerUpsScript> ().enabled=true;

			}
			if (shieldTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
						
						float value = 0;
						if (noOfLanes == 0) 
							value = Random.Range(0, 2) * 4 - 2;
						else if (noOfLanes == 1) 
							value = Random.Range(-1, 2) * 4;
						else if (noOfLanes == 2)
							value = Random.Range(-2, 3) * 2.5f;
				
				
						Vector3 pos = new Vector3(value , 1, PlayerControll.currentWaypoint+ uniqueDis);
						shieldTime = Time.timeSinceLevelLoad + shieldDutation;
						Transform dub = (Transform)Instantiate(shield, pos, Quaternion.identity);	
				dub.GetComponent<powerUpsScript> ().enabled=true;
				
			}

			if (turboTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
				
						float value2 = 0;
				if (noOfLanes == 0) 
					value2 = Random.Range(0, 2) * 4 - 2;
				else if (noOfLanes == 1) 
					value2 = Random.Range(-1, 2) * 4;
				else if (noOfLanes == 2)
					value2 = Random.Range(-2, 3) * 2.5f;
				
				
						Vector3 pos = new Vector3(value2 , 1, PlayerControll.currentWaypoint+ uniqueDis);
						turboTime = Time.timeSinceLevelLoad + turboDutation;
						Transform dub = (Transform)Instantiate(turbo, pos, Quaternion.identity);	
				dub.GetComponent<powerUpsScript> ().enabled=true;
			}

			if (coinsTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
				
						float value2 = 0;
				if (noOfLanes == 0) 
					value2 = Random.Range(0, 2) * 4 - 2;
				else if (noOfLanes == 1) 
					value2 = Random.Range(-1, 2) * 4;
				else if (noOfLanes == 2)
					value2 = Random.Range(-2, 3) * 2.5f;
				
						Vector3 pos = new Vector3(value2 , 1, PlayerControll.currentWaypoint+ uniqueDis);
						coinsTime = Time.timeSinceLevelLoad + coinsDutation;
					int coinSmallBig = Random.Range(0,6);
					if(coinSmallBig < 4)
						coinSmallBig = 0;
					else 
						coinSmallBig = 1;

						Transform dub = (Transform)Instantiate(coins[coinSmallBig], pos, Quaternion.identity);	
				dub.GetComponent<powerUpsScript> ().enabled=true;
			}
			if (truckTime < Time.timeSinceLevelLoad) {
				
						int uniqueDis = Random.Range(1000, 2000);
						
						float value2 = 0;
					if (noOfLanes == 0) 
						value2 = Random.Range(0, 2) * 4 - 2;
					else if (noOfLanes == 1) 
						value2 = Random.Range(-1, 2) * 4;
					else if (noOfLanes == 2)
						value2 = Random.Range(-2, 3) * 2.5f;
						
						Vector3 pos = new Vector3(value2 , 1, PlayerControll.currentWaypoint+ uniqueDis);
						Transform tr = (Transform)Instantiate(truckPower[0], pos, Quaternion.identity);
					AlwaysForward tr_comp = tr.GetComponent<AlwaysForward> ();
					tr_comp.targetx = value2;
					tr_comp.Speed = 65;
						truckTime = Time.timeSinceLevelLoad+ truckDuration;
					}
			if (bonusTimeTime < Time.timeSinceLevelLoad) {
			
					if(PlayerPrefs.GetInt("TimeBeat") == 1){
						int uniqueDis = Random.Range(1000, 2000);
					
						float value2 = 0;
						if (noOfLanes == 0) 
							value2 = Random.Range(0, 2) * 4 - 2;
						else if (noOfLanes == 1) 
							value2 = Random.Range(-1, 2) * 4;
						else if (noOfLanes == 2)
							value2 = Random.Range(-2, 3) * 2.5f;
						
						Vector3 pos = new Vector3(value2 , 1, PlayerControll.currentWaypoint+ uniqueDis);
						bonusTimeTime = Time.timeSinceLevelLoad + bonusTimeDuration;
						Instantiate(bonusTime, pos, Quaternion.identity);	
					}
				}	
				
			}
	}
	IEnumerator waitTwoSce()
	{
		yield return new WaitForSeconds (2);
		noOfLanes = (int)transform.GetComponent<PlayerControll> ().noOfLanes;
		StopCoroutine (waitTwoSce ());
	}
}
