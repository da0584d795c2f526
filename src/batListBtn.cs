/*
 * Scrolls BatList by 2 units per call, the spacing currentBatPos uses; moveRight lowers x.
 */
using UnityEngine;

public class batListBtn : MonoBehaviour {

	private GameObject batList;

	// Use this for initialization
	void Start () {
		batList = GameObject.Find("BatList");
	}

	public void moveRight()
	{
		batList.transform.localPosition -= new Vector3(2,0,0);
	}
	public void moveLeft()
	{
		batList.transform.localPosition += new Vector3(2,0,0);
	}
}
