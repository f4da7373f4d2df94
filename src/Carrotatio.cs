using UnityEngine;
 
public class Carrotatio : MonoBehaviour {
 
	// Use this for initialization
	void Start () 
	{
 
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns 0.09 degrees per frame, so 60 fps gives 5.4 degrees per second.
		transform.Rotate(0, 0.09f, 0);
		
	}
}
