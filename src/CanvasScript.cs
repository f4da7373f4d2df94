/*
 * Sets up level-select buttons from saved progress in PlayerPrefs. Child 0 of this object is
 * skipped, and children 1 to 3 each stand for one scene. For each of those children, the
 * "ExperirnceLevel" value decides whether grandchild 2 is shown. The matching "UnlockSceneN" flag
 * decides whether the button's Image gets the "N_unlocked" or "N_locked" sprite. Start runs this
 * logic once and then calls updateCanvas, which repeats the same per-child work and can be called
 * again later.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
		// The index starts at 1, so child 0 is never changed. Children past index 3 match no case
		// and are left untouched, and with fewer children the later cases never run.
		for(int i = 1; i < transform.childCount; i++){
			
			switch(i){
			
			case 1:
				// Thresholds rise per button: 7, 15 and 23. For example, with an experience of 10,
				// button 1 hides grandchild 2 (10 >= 7), while buttons 2 and 3 keep it shown (10 <
				// 15 and 10 < 23).
				if(PlayerPrefs.GetInt("ExperirnceLevel") >= 7)
				{
					transform.GetChild(i).transform.GetChild(2).active = false;
				}
				else 	
				{
					transform.GetChild(i).transform.GetChild(2).active = true;
				}
				// GetInt returns 0 for a key that was never saved, so a fresh install takes the
				// locked branch.
				if(PlayerPrefs.GetInt("UnlockScene2") == 1){
					// The sprite name is passed to Resources.Load, so a sprite with exactly this
					// name must exist under a Resources folder.
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("2_unlocked");
					transform.GetChild(i).transform.GetChild(0).active = false;
					transform.GetChild(i).transform.GetChild(1).active = true;
				}
				else
				{
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("2_locked");
					transform.GetChild(i).transform.GetChild(1).active = true;
					transform.GetChild(i).transform.GetChild(0).active = false;
				}
			break;

			case 2:
				
				// Same pattern as case 1, but child 2 is tied to scene 3 with an experience
				// threshold of 15.
				if(PlayerPrefs.GetInt("ExperirnceLevel") >= 15)
				{
					transform.GetChild(i).transform.GetChild(2).active = false;
				}
				else 	
				{
					transform.GetChild(i).transform.GetChild(2).active = true;
				}
				if(PlayerPrefs.GetInt("UnlockScene3") == 1){
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("3_unlocked");
					transform.GetChild(i).transform.GetChild(0).active = false;
					transform.GetChild(i).transform.GetChild(1).active = true;
				}
				else
				{
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("3_locked");
					transform.GetChild(i).transform.GetChild(1).active = true;
					transform.GetChild(i).transform.GetChild(0).active = false;
				}
			break;

			case 3:
				// Child 3 is tied to scene 4 with a threshold of 23; only a value of exactly 1 in
				// UnlockScene4 counts as unlocked.
				if(PlayerPrefs.GetInt("ExperirnceLevel") >= 23)
				{
					transform.GetChild(i).transform.GetChild(2).active = false;
				}
				else 	
				{
					transform.GetChild(i).transform.GetChild(2).active = true;
				}
				if(PlayerPrefs.GetInt("UnlockScene4") == 1){
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("4_unlocked");
					transform.GetChild(i).transform.GetChild(0).active = false;
					transform.GetChild(i).transform.GetChild(1).active = true;
				}
				else
				{
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("4_locked");
					transform.GetChild(i).transform.GetChild(1).active = true;
					transform.GetChild(i).transform.GetChild(0).active = false;
				}
			break;
			
			}
			
		}
		
		updateCanvas();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Public, with the same logic as the loop in Start, so calling it again reapplies the
	/// PlayerPrefs values current at that moment.
	/// </summary>
	public void updateCanvas(){
		
		// Like Start, this only handles children 1 to 3 and never changes child 0.
		for(int i = 1; i < transform.childCount; i++){
			
			switch(i){
			
			case 1:
				if(PlayerPrefs.GetInt("ExperirnceLevel") >= 7)
				{
					transform.GetChild(i).transform.GetChild(2).active = false;
				}
				else 	
				{
					transform.GetChild(i).transform.GetChild(2).active = true;
				}
				if(PlayerPrefs.GetInt("UnlockScene2") == 1){
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("2_unlocked");
					transform.GetChild(i).transform.GetChild(0).active = false;
					transform.GetChild(i).transform.GetChild(1).active = true;
				}
				else
				{
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("2_locked");
					transform.GetChild(i).transform.GetChild(1).active = true;
					transform.GetChild(i).transform.GetChild(0).active = false;
				}
			break;

			case 2:
				
				if(PlayerPrefs.GetInt("ExperirnceLevel") >= 15)
				{
					transform.GetChild(i).transform.GetChild(2).active = false;
				}
				else 	
				{
					transform.GetChild(i).transform.GetChild(2).active = true;
				}
				if(PlayerPrefs.GetInt("UnlockScene3") == 1){
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("3_unlocked");
					transform.GetChild(i).transform.GetChild(0).active = false;
					transform.GetChild(i).transform.GetChild(1).active = true;
				}
				else
				{
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("3_locked");
					transform.GetChild(i).transform.GetChild(1).active = true;
					transform.GetChild(i).transform.GetChild(0).active = false;
				}
			break;

			case 3:
				if(PlayerPrefs.GetInt("ExperirnceLevel") >= 23)
				{
					transform.GetChild(i).transform.GetChild(2).active = false;
				}
				else 	
				{
					transform.GetChild(i).transform.GetChild(2).active = true;
				}
				if(PlayerPrefs.GetInt("UnlockScene4") == 1){
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("4_unlocked");
					transform.GetChild(i).transform.GetChild(0).active = false;
					transform.GetChild(i).transform.GetChild(1).active = true;
				}
				else
				{
					transform.GetChild(i).transform.GetComponent<Image>().sprite = Resources.Load<Sprite>("4_locked");
					transform.GetChild(i).transform.GetChild(1).active = true;
					transform.GetChild(i).transform.GetChild(0).active = false;
				}
			break;
			
			}
			
		}
		
	}
}
