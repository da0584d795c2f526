/*
 * Finds the banner and icon ad components when the object starts, gives the banner a callback and
 * starts loading an interstitial ad. After each scene load it shows and resumes both ads on
 * menu-type scenes, and hides and pauses them on edit and game scenes. Scenes not listed leave the
 * ads and time scale unchanged.
 */
using UnityEngine;
public class Nend : MonoBehaviour {
	NendAdBanner nendBanner;
	NendAdIcon nendIcon;
	[HideInInspector]
	public NendAdInterstitial nendAdInterstitial;
	
	// Use this for initialization
	void Start () {
		// Objects named "NendAdBanner" and "NendAdIcon" must exist in the scene when this runs.
		this.nendBanner = GameObject.Find("NendAdBanner").GetComponent<NendAdBanner>();
		this.nendBanner.SetCallback(new NendAdBannerCallbackImpl());
		this.nendIcon = GameObject.Find("NendAdIcon").GetComponent<NendAdIcon>();
		//インタースティシャル広告
		this.nendAdInterstitial = NendAdInterstitial.Instance;
		nendAdInterstitial.Load(
			"YOUR_NEND_API_KEY",
			"YOUR_NEND_SPOT_ID"
			);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnLevelWasLoaded(){
		Debug.Log (Application.loadedLevelName);//シーン名


		//シーン名で表示非表示切り替え
		switch(Application.loadedLevelName){
		case "TitleScene":
		case "MenuScene":
		case "PitcherSelectScene":
		case "SettingScene":
			
			//消したものを表ッサする処理　表示
			if(nendBanner != null){
				nendBanner.Show();
				nendBanner.Resume();
			}
			if(nendIcon != null){
				nendIcon.Show();
				nendIcon.Resume();
			}
			Time.timeScale =1;
			break;

		case "ButterEditScene":
		case"GameScene1":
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
			//消す
			nendBanner.Hide();
			nendBanner.Pause();
			nendIcon.Hide();
			nendIcon.Pause();
			
			Time.timeScale =1;
			break;
		}
	}

}
