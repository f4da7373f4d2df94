/*
 * Widens this UI panel to fit all its children side by side, half a second after start. It
 * multiplies the first child's width by the child count and passes the result to SetSize with the
 * height kept.
 */
using UnityEngine;

public class SetPannelWidth : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("PannelWidth", 0.5f);
	}
	// Update is called once per frame
	void Update () {

	}

	void PannelWidth(){
		// Five children of width 200 give 1000; this fits only if every child matches the first
		// child's width.
		float width = transform.GetChild (0).GetComponent<RectTransform> ().rect.width * transform.childCount;
		SetSize(transform.GetComponent<RectTransform>(), 
		                new Vector2(width, transform.GetComponent<RectTransform>().rect.size.y));
	}

	public void SetSize(RectTransform trans, Vector2 newSize)
	{
		Vector2 oldSize = trans.rect.size;
		Vector2 deltaSize = newSize - oldSize;
		// The change is split around the pivot: with pivot x 0.5, widening by 400 moves each edge
		// 200 outward.
		trans.offsetMin = trans.offsetMin - new Vector2(deltaSize.x * trans.pivot.x, deltaSize.y * trans.pivot.y);
		trans.offsetMax = trans.offsetMax + new Vector2(deltaSize.x * (1f - trans.pivot.x), deltaSize.y * (1f - trans.pivot.y));
	}
}
