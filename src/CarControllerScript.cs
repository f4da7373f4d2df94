using UnityEngine;
using UnityEngine.UI;

public class CarControllerScript : MonoBehaviour {

	public GameObject[] cars;

	// Use this for initialization
	void Start () {
		
		for (var i = 0; i < cars.Length; i++)
		{
			// A missing EnableCar reads 0, enabling cars[0]; an out-of-range index leaves every
			// car inactive.
			if(PlayerPrefs.GetInt("EnableCar") == i)
			{
				cars[i].SetActive(true);
			}
			else
			{
				cars[i].SetActive(false);
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
}
