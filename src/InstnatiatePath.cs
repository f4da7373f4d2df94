/*
 * Sets up the lane traffic spawners and road textures from the player's lane settings at start,
 * then keeps the road going by reusing a pool of eight track pieces. Start reads the lane count
 * and two-way flag from the PlayerControll on the same object. It enables one SingleLineTraffic
 * per lane, chooses which lanes run reversed, and swaps the main texture of three shared road
 * materials to the matching variant. When this object's trigger meets a collider whose name
 * contains "Track", a free pooled piece moves to the next z slot ahead and is marked used.
 * Trackscript clears that mark once the piece is 477 units behind the player.
 */
using UnityEngine;

public class InstnatiatePath : MonoBehaviour {

	public GameObject[] tracks;
	/// <summary>
	/// Pool filled in Start; its length of eight bounds both the spawn loop and the random pick in
	/// OnTriggerEnter.
	/// </summary>
	GameObject[] instantiatedTracks;
	/// <summary>
	/// Z position for the next reused piece: it starts at 715.5 and grows by 238.5 per placement.
	/// </summary>
	float distance;

	// Use this for initialization
	void Start () {
		instantiatedTracks = new GameObject[8];
		// Components are used by index as lanes 0 to 3, and traffic[3] is touched in every case,
		// so this object needs at least four of them.
		SingleLineTraffic[] traffic = transform.GetComponents<SingleLineTraffic>();
		bool twoway = transform.GetComponent<PlayerControll>().twoWay;
		PlayerControll.NoOfLane laneCount = transform.GetComponent<PlayerControll>().noOfLanes;
		// With no default case, a value outside the three enum members leaves traffic and textures
		// untouched.
		switch (laneCount) {
		case PlayerControll.NoOfLane.twoLane:
			traffic [0].enabled = true;
			traffic [1].enabled = true;
			traffic [2].enabled = false;
			traffic [3].enabled = false;
			// In two-way mode the upper-index lanes run reversed: lane 1 of two, lane 2 of three,
			// or lanes 2 and 3 of four; the textures ending in " t" are chosen.
			if(twoway){
				traffic[0].reverse = false;
				traffic[1].reverse = true;
				// Resources.Load returns the shared material asset, so the new texture shows on
				// every renderer using that material.
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 2 t");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 2 t");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 2 t");
			}
			else{
				traffic[0].reverse = false;
				traffic[1].reverse = false;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 2");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 2");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 2");
			}
			
			break;
		case PlayerControll.NoOfLane.threeLane:
			traffic[0].enabled = true;
			traffic[1].enabled = true;
			traffic[2].enabled = true;
			traffic[3].enabled = false;
			if(twoway){
				traffic[0].reverse = false;
				traffic[1].reverse = false;
				traffic[2].reverse = true;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 3 t");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 3 t");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 3 t");
			}
			else{
				traffic[0].reverse = false;
				traffic[1].reverse = false;
				traffic[2].reverse = false;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 3");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 3");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 3");
			}
			break;
		case PlayerControll.NoOfLane.FourLane:
			traffic[0].enabled = true;
			traffic[1].enabled = true;
			traffic[2].enabled = true;
			traffic[3].enabled = true;
			if(twoway){
				traffic[0].reverse = false;
				traffic[1].reverse = false;
				traffic[2].reverse = true;
				traffic[3].reverse = true;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 4 t");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 4 t");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 4 t");
			}
			else{
				traffic[0].reverse = false;
				traffic[1].reverse = false;
				traffic[2].reverse = false;
				traffic[3].reverse = false;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 4");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 4");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 4");
			}
			break;
		}
		for(int i=0;i<instantiatedTracks.Length;i++){
			// Integer division i/2 clones each prefab twice: slots 0 and 1 come from tracks[0],
			// slots 6 and 7 from tracks[3], so tracks needs at least four entries. All clones
			// start at the origin.
			instantiatedTracks[i] = Instantiate(tracks[i/2], Vector3.zero, Quaternion.identity) as GameObject;
		}
		distance = 715.5f;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other) {
		if(other.name.Contains("Track")){
			int rand;
			// Random slots are redrawn until one whose Trackscript.isUsed is false turns up.
			do{
				rand = Random.Range(0,instantiatedTracks.Length);
			}while(instantiatedTracks[rand].GetComponent<Trackscript>().isUsed);
			instantiatedTracks[rand].transform.position = new Vector3(0f,0f,distance);
			instantiatedTracks[rand].GetComponent<Trackscript>().isUsed = true;
			// Successive pieces land at z 715.5, 954, 1192.5 and so on.
			distance += 238.5f;
		}
	}
}
