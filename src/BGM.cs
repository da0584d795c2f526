/*
 * Picks and plays a background track for the loaded scene by polling the scene name each frame and
 * switching clips only when the name changes. It needs a Common object, found by name and retried
 * every frame until present, whose userData.BGMON flag gates all switching. startBGM and stopBGM
 * flip that flag and start or stop the AudioSource.
 */
using UnityEngine;

public class BGM : MonoBehaviour
{
	private string beforeSceneName;

	//各BGM
	private AudioClip menuBgm;
	private AudioClip commonBgm;
	private AudioClip gameBgm;

	private Common common;

	private AudioSource audioSource;

	// Use this for initialization
	void Start()
	{
		audioSource = transform.GetComponent<AudioSource>();
		menuBgm = (AudioClip)Resources.Load("BGM/MenuBGM");
		commonBgm = (AudioClip)Resources.Load("BGM/CommonBGM");
		gameBgm = (AudioClip)Resources.Load("BGM/GameBGM");

		GameObject commonObj = GameObject.Find ("Common");
		if (null != commonObj) 
		{
			common = commonObj.GetComponent<Common>();
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		//コモン取得中
		if (null == common) 
		{
			GameObject commonObj = GameObject.Find ("Common");
			if(null != commonObj)
			{
				common = commonObj.GetComponent<Common>();
			}else
			{
				return;
			}
		}

		// While BGMON is false the last scene name is not recorded, so the first frame after it
		// turns back on reruns the scene check.
		if (!common.userData.BGMON) 
		{
			return;
		}

		if (beforeSceneName != Application.loadedLevelName) {
			audioSource.volume = 0.5f;
			switch (Application.loadedLevelName) {
			case "TitleScene":
			case "MenuScene":
				// Moving between the title and menu scenes keeps the menu track running rather
				// than restarting it.
				if (beforeSceneName != "TitleScene" && beforeSceneName != "MenuScene") {
					audioSource.Stop ();
					audioSource.clip = menuBgm;
					audioSource.Play ();
				}
				break;
			case "GameScene1":
			case "GameScene2":
			case "GameScene3":
			case "GameScene4":
			case "GameScene5":
			case "GameScene6":
			case "GameScene7":
			case "GameScene8":
			case "GameScene9":
			case "GameScene10":
			case "GameScene11":
			case "GameScene12":
			case "GameScene13":
			case "GameScene14":
			case "PracticeScene":
				audioSource.Stop ();
				audioSource.clip = gameBgm;
				audioSource.Play ();
				// Set after the 0.5 default above, so game scenes play quieter.
				audioSource.volume = 0.2f;
				break;
				//その他のシーンはCommonBGMを流す
			default:
				audioSource.Stop ();
				audioSource.clip = commonBgm;
				audioSource.Play ();
				break;
			}
			beforeSceneName = Application.loadedLevelName;
		}
	}

	/// <summary>
	/// Needs common to be set, which happens only once Start or Update has found a Common object.
	/// </summary>
	public void startBGM()
	{
		common.userData.BGMON = true;
		audioSource.Play ();
	}

	public void stopBGM()
	{
		common.userData.BGMON = false;
		audioSource.Stop ();
	}
}
