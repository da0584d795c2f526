/*
 * Spawns the BackMenuPopup prefab from Resources when clicked.
 */
using UnityEngine;

public class CreateBackMenuPopup : MonoBehaviour {

	public void OnClick(){

		GameObject popup_prefab = (GameObject)Resources.Load("BackMenuPopup");

		Instantiate(popup_prefab);

	}
}
