/*
 * Settings screen. Start finds the shared Common, BGM and SE objects and seeds both checkboxes
 * from saved user data. The checkbox callbacks switch music or sound effects.
 */
using UnityEngine;

public class SettingScene : MonoBehaviour {
	Common common;
	BGM bgm;
	SE se;
	AudioClip hitSE;
	// Use this for initialization
	void Start () {
		common = GameObject.Find("Common").GetComponent<Common>();
		bgm = GameObject.Find("BGM").GetComponent<BGM>();
		se = GameObject.Find("SE").GetComponent<SE>();
		hitSE = (AudioClip)Resources.Load("SE/hit");
		// Seeds each checkbox's starting state from the saved BGMON and SEON flags.
		GameObject.Find("BGMCheckbox").GetComponent<UICheckbox>().startsChecked = common.userData.BGMON;
		GameObject.Find("SECheckbox").GetComponent<UICheckbox>().startsChecked = common.userData.SEON;


	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void BGMCheck(bool isOn){
		if(isOn){
			bgm.startBGM();
		}else{
			bgm.stopBGM();
		}
	}

	public void SECheck(bool isOn){
		// Stores the choice in shared user data; the hit sound plays as a sample only when
		// enabling.
		common.userData.SEON = isOn;
		if(isOn){
			se.PlayOneShot(hitSE);
		}
	}
}
