/*
 * Holds the run's shared state in static flags that PlayerControll, SingleLineTraffic and others
 * poll, and tracks distance as score. Start resets the flags and score, scales maxdistance by
 * levelnumber and picks a stage goal. Update sets score to the distance from the start position
 * unless paused. The missioncomplete coroutine marks the level done, saves the high score, and
 * pauses after five seconds.
 */
using UnityEngine;
using System.Collections;

public class gamemanager : MonoBehaviour
{
	public enum enStageLevel{
		bigCoins,coins,destroyVehiclesTurbo,coverDistance,destroyVehiclesTruck,collectNos,destroyPoliceTruck,collectTruck,destroyPoliceTurbo,destroyVehiclesShield
	}

	/// <summary>
	/// Statics keep their values across scene reloads, so Start must reset each flag.
	/// </summary>
	public static bool gamepaused;
	public static bool gamefinished;
	public Vector3 startingposition;
	public Vector3 currentposition;
	public float distancedriven;
	public static float score;
	public static float coins;
	public static int levelnumber = 1;
	int experienceLevel;
	int stage;
	public float maxdistance = 2000;
	public static bool levelcomplete;
	public static bool gamefailed;
	public static bool isswipe = true;
	public static enStageLevel stageLevel;
	// Use this for initialization
	void Start ()
	{	experienceLevel = PlayerPrefs.GetInt ("ExperirnceLevel");
		PlayerPrefs.SetInt ("failed",0);
		levelcomplete = gamefailed = false;
		gamefinished = false;
		gamepaused = false;
		score = 0;
		startingposition = this.transform.position;
		// The instance field reloads with the scene, so at level 3 the default 2000 becomes 6000.
		maxdistance = maxdistance*levelnumber; 
		SetGoal ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (gamepaused) {
			return;		
		}
		currentposition = this.transform.position;
		// This is straight-line distance, not path length: from the origin to (3,0,400) it gives
		// about 400.01.
		distancedriven = Vector3.Distance (startingposition, currentposition);
		score = (distancedriven);
	}
	/// <summary>
	/// Setting gamefinished stops input and traffic at once; five seconds later gamepaused freezes
	/// score updates.
	/// </summary>
	IEnumerator missioncomplete ()
	{
		levelcomplete = true;
		updatescore ();
		gamefinished = true;
		yield return new WaitForSeconds (5);
		gamepaused = true;
	}
	
	public static void updatescore ()
	{
		float highscore = PlayerPrefs.GetFloat ("highscore");
		// A missing key reads as 0, so the first positive score is saved.
		if (highscore < score) {
			PlayerPrefs.SetFloat ("highscore", score);
		}
		
	}

	void SetGoal(){
		int rand;
		// Draws 0 to 9 until the key built from the experience level, "stage" and the number (for
		// example "2stage7") is not 1.
		do {
			rand = Random.Range (0,10);
		} while (PlayerPrefs.GetInt (
		              PlayerPrefs.GetInt ("ExperirnceLevel") 
		              + "stage" + rand ) == 1);
		// Each number maps in order to one of the enum's ten values.
		switch (rand) {
		case 0:
			stageLevel = enStageLevel.bigCoins;
			break;
		case 1:
			stageLevel = enStageLevel.coins;
			break;
		case 2:
			stageLevel = enStageLevel.destroyVehiclesTurbo;
			break; 
		case 3:
			stageLevel = enStageLevel.coverDistance;
			break;  
		case 4:
			stageLevel = enStageLevel.destroyVehiclesTruck;
			break; 
		case 5:
			stageLevel = enStageLevel.collectNos;
			break; 
		case 6:
			stageLevel = enStageLevel.destroyPoliceTruck;
			break; 
		case 7:
			stageLevel = enStageLevel.collectTruck;
			break;
		case 8:
			stageLevel = enStageLevel.destroyPoliceTurbo;
			break;
		case 9:
			stageLevel = enStageLevel.destroyVehiclesShield;
			break;
		}
	}
}
