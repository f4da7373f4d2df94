/*
 * Moves the menu camera along x to a fixed position for the page a ScrollSnap shows, and enlarges
 * the child that matches that page. Each frame it reads CurrentPage, eases x toward that page's
 * target, and then rescales the first five children.
 */
using UnityEngine;

public class MainMenuCamera : MonoBehaviour {
	
	public GameObject scroller;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Pages 0 to 5 have targets; any other page leaves the position as it is.
		switch (scroller.GetComponent<UnityEngine.UI.Extensions.ScrollSnap>().CurrentPage()) {
		case 0:
			// The target is Lerp's first argument, so each frame keeps 95% of the current x: from
			// -309.5 toward -303.5, one step gives -309.2.
			transform.position = new Vector3 (Mathf.Lerp (-303.5f, transform.position.x, 0.95f),transform.position.y, transform.position.z);
			break;
		case 1:
			transform.position = new Vector3 (Mathf.Lerp (-309.5f, transform.position.x, 0.95f),transform.position.y, transform.position.z);
			break;
		case 2:
			transform.position = new Vector3 (Mathf.Lerp (-317.5f, transform.position.x, 0.95f),transform.position.y, transform.position.z);
			break;
		case 3:
			transform.position = new Vector3 (Mathf.Lerp (-328.5f, transform.position.x, 0.95f),transform.position.y, transform.position.z);
			break;
		case 4:
			transform.position = new Vector3 (Mathf.Lerp (-339.5f, transform.position.x, 0.95f),transform.position.y, transform.position.z);
			break;
		case 5:
			transform.position = new Vector3 (Mathf.Lerp (-347.5f, transform.position.x, 0.95f),transform.position.y, transform.position.z);
			break;
		}

		// Children 0 to 4 are scaled: the selected one moves halfway to 1.2 each frame (0.8, 1.0,
		// 1.1, …) and the others snap to 0.8.
		for (int i=0; i<5; i++) {
			if(i == scroller.GetComponent<UnityEngine.UI.Extensions.ScrollSnap>().CurrentPage()) {
				transform.GetChild(i).localScale = new Vector3(Mathf.Lerp(transform.GetChild(i).localScale.x,1.2f,0.5f),Mathf.Lerp(transform.GetChild(i).localScale.y,1.2f,0.5f),Mathf.Lerp(transform.GetChild(i).localScale.z,1.2f,0.5f));
			} else {
				transform.GetChild(i).localScale = new Vector3(0.8f,0.8f,0.8f);
			}
		}
	}
}
