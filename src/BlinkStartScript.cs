/*
 * OnEnable captures the chosen car index from "EnableCar" and the start times, Update swaps the
 * two objects against those times, and DisableScript ends the effect.
 */
using UnityEngine;

/// <summary>
/// Blinks between the chosen car and secondCar every 0.5 s for the first 2 s. It then shows
/// secondCar steadily until 13 s and blinks again until DisableScript restores the car.
/// </summary>
public class BlinkStartScript : MonoBehaviour {
	public Transform[] playeraCar;
	public Transform secondCar;
	float time;
	float conTime;
	int index;
	bool oneTime;
	void OnEnable()
	{
		index = PlayerPrefs.GetInt("EnableCar");
		oneTime = true;
		time = Time.timeSinceLevelLoad + 0.5f;
		conTime = Time.timeSinceLevelLoad + 2f;
		
	}
	void Update () 
	{	
		if(conTime > Time.timeSinceLevelLoad)
		{
			// Within each 0.5 s window, secondCar shows for the first 0.25 s and the chosen car
			// for the rest. For example, if enabled at 10.0 s, secondCar shows until 10.25 and the
			// car until 10.5.
			if(time - 0.25f >= Time.timeSinceLevelLoad)
			{
				playeraCar[index].active = false;
				secondCar.active = true;
			}
			else
			{
				playeraCar[index].active = true;
				secondCar.active = false;
				// oneTime keeps the 15 s timer from restarting every frame. The timer first starts
				// about 0.25 s after enabling, so the effect ends near 15.25 s.
				if(oneTime)
				{
					CancelInvoke("DisableScript");	
					Invoke("DisableScript", 15f);
					oneTime = false;
				}
			}
			
			if(time < Time.timeSinceLevelLoad)
			{
				time = Time.timeSinceLevelLoad + 0.5f;
			}
		}
		else
		{
			if(conTime + 11 < Time.timeSinceLevelLoad)
			{
				if(time - 0.25f >= Time.timeSinceLevelLoad)
				{
					playeraCar[index].active = false;
					secondCar.active = true;
				}
				else
				{
					playeraCar[index].active = true;
					secondCar.active = false;
				}
			}
			else
			{
				playeraCar[index].active = false;
				secondCar.active = true;
			}
			
			if(time < Time.timeSinceLevelLoad)
			{
				time = Time.timeSinceLevelLoad + 0.5f;
			}
		}
	}
	void DisableScript()
	{
		playeraCar[index].active = true;
		secondCar.active = false;
		oneTime = true;
		powerUpsTrigger.truck = false;
		transform.GetComponent<BlinkStartScript>().enabled = false;
	}
}
