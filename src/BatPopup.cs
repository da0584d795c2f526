/*
 * On click, spawns the Resources prefab named by this object's first four characters.
 */
using UnityEngine;

public class BatPopup : MonoBehaviour {


	public void OnClick(){
		GameObject batPopup = (GameObject)Resources.Load(transform.gameObject.name.Remove(4));
		Instantiate(batPopup);
	}
}
