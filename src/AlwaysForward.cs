/*
 * Moves one traffic car forward each physics step, steers it toward the lane at x = targetx, and
 * reacts when it is hit by the object named "Car". Once the player passes the car it adds one coin
 * to gamemanager.coins, and once the player is 100 units ahead it destroys the car. With a
 * power-up active, a hit counts toward powerUpsTrigger totals and launches the car; otherwise,
 * where the hit lands decides which car slows down.
 */
using UnityEngine;

public class AlwaysForward : MonoBehaviour {
	public GameObject playercar;
	public float Speed;
	public bool iscoinadded;
	public int currentWaypoint;
	public Transform collidepartice;
	public float targetx;
	public bool reverse;
	Transform force;
	bool collide;
	float speedChange;
	public AudioClip Horn;
	void Start()
    {
		speedChange=1;
		collide=false;
		playercar=FindObjectOfType<PlayerControll>().gameObject;
		if (reverse)
			Speed=Speed/2;
	}
	
	void FixedUpdate()
	{
		// Only a positive boost decays, by 0.1 per step. The 15 from a rear hit fades over about
		// 150 steps, while the -60 from a front hit is kept.
		if(speedChange>0)
			speedChange-=0.1f;
		transform.Translate(Vector3.forward * (Speed + speedChange) * Time.deltaTime);
		// The look-at point sits 50 units ahead of the car at x = targetx, or behind it when
		// reverse is set. Translate then moves the car along local forward, which drifts it toward
		// that lane.
		if(!reverse)
	    transform.LookAt(new Vector3(targetx,0.0f,transform.position.z)+Vector3.forward*50);
		else
			transform.LookAt(new Vector3(targetx,0.0f,transform.position.z)+-Vector3.forward*50);
		if(playercar.transform.position.z-2>transform.position.z&&!iscoinadded){
			iscoinadded=true;
			gamemanager.coins+=1;
		}
		if (playercar.transform.position.z>transform.position.z+100)
			Destroy(gameObject);
		if(collide)
		rigidbody.AddForceAtPosition(new Vector3(0,3,0),force.position,ForceMode.Impulse);
	}
				
	void OnCollisionEnter(Collision collision)
	{
		if(collision.collider.name.Equals("Car"))
		{
			if(powerUpsTrigger.shield||powerUpsTrigger.turbo||powerUpsTrigger.truck){
				if(!gameObject.name.Contains("traf_police"))
				{
					if(powerUpsTrigger.turbo)
						powerUpsTrigger.turboInc+=1;
					if(powerUpsTrigger.shield)
						powerUpsTrigger.shieldInc+=1;
					if(powerUpsTrigger.truck)
						powerUpsTrigger.truckHitCars+=1;
				}
				else{
					if(powerUpsTrigger.turbo)
						powerUpsTrigger.policeCar+=1;
					if(powerUpsTrigger.shield)
						powerUpsTrigger.policeCar+=1;
					if(powerUpsTrigger.truck)
						powerUpsTrigger.truchHitPolice+=1;
				}
				force = transform.FindChild("Force");
				collide=true;
				gameObject.collider.enabled = false;
					collision.contacts[0].thisCollider.enabled = false;
			}
			else if (collision.contacts[0].thisCollider.name.Contains("particle"))
			{
				force = collision.contacts[0].thisCollider.gameObject.transform;
				Transform cpart = (Transform)Instantiate(collidepartice , force.position, Quaternion.identity);
				cpart.parent = transform;
				audio.volume = 0.4f;
				audio.PlayOneShot(Horn);
				
				print (collision.contacts[0].thisCollider.name.Contains("Front"));
				
				if(collision.contacts[0].thisCollider.name.Contains("Front")){
					speedChange=-60;
					GameObject.Find("Car").transform.GetComponent<PlayerControll>().speed=2;
				}
				else{
					speedChange=15;
					GameObject.Find("Car").transform.GetComponent<PlayerControll>().speed=50;
				}
				
			}
		}
	}
}
