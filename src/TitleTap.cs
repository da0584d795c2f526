/*
 * UnLockButton relabels the prompt and sets isComp. After that any left click loads the menu, and
 * goMenuScene loads it directly.
 */
using UnityEngine;

public class TitleTap : MonoBehaviour {
	bool isComp;
	public void goMenuScene(){
		Application.LoadLevel("MenuScene");
	}

	public void UnLockButton(){
	
		transform.FindChild("Label").GetComponent<UILabel>().text = "TaptoStart";
		isComp = true;
	}

	void Update(){
		if(isComp && Input.GetMouseButtonDown(0)){
			Application.LoadLevel("MenuScene");
		}
	}
}
