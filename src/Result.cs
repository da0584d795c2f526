/*
 * Builds the end-of-session screen from the GameSceneBoard totals and credits the player's
 * UserData held on the Common object. Start fills the home-run, distance and point labels, adds
 * the points from Define.GetPoint, and records the stage's best home-run count. On reaching
 * Define.ClearCondition it raises pitcherOpen to pitcherNum + 1; otherwise it hides the clear
 * sprite. It then shows an interstitial ad from Common's Nend child. Retry and goMenuScene destroy
 * the persistent GameScene object and reset GameSceneBoard.created, so the next load starts a
 * fresh board.
 */
using UnityEngine;

public class Result : MonoBehaviour {

	private GameObject gameScene;

	private GameSceneBoard sceneBoard;

	private Common commonScript;

	// Use this for initialization
	void Start () {

		gameScene = GameObject.Find("GameScene");

		sceneBoard = gameScene.GetComponent<GameSceneBoard>();

		UILabel homerunLabel = GameObject.Find("Homerun").GetComponent<UILabel>();

		UILabel mostDistanceLabel = GameObject.Find("MostDistance").GetComponent<UILabel>();

		UILabel totalDistanceLabel = GameObject.Find("TotalDistance").GetComponent<UILabel>();

		UILabel pointLabel = GameObject.Find("GetPoint").GetComponent<UILabel>();

		 GameObject _common = GameObject.Find("Common");
		// Without Common there is no UserData to credit, so the title scene loads instead; the
		// labels have been looked up but are left unfilled.
		if(null == _common){
			Application.LoadLevel("TitleScene");
			return;
		}

        commonScript = _common.GetComponent<Common>();

		// Both kinds of home run count toward the score, which is shown out of five.
		homerunLabel.text = (sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum).ToString() + "/5";
		mostDistanceLabel.text = sceneBoard.maxDistance.ToString();
		totalDistanceLabel.text = sceneBoard.totalDistance.ToString();

		// Points depend on the stage name and the session's summed distance.
		int getPoint = Define.GetPoint(Application.loadedLevelName,sceneBoard.totalDistance);

		pointLabel.text = getPoint.ToString();

		commonScript.userData.point += getPoint;

		RecordStageHomerunNum(Application.loadedLevelName);

		//クリア判定
		if(sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum >= Define.ClearCondition(Application.loadedLevelName)){

			//データが更新されてなければ
			if(commonScript.userData.pitcherOpen < sceneBoard.pitcherNum + 1){
				commonScript.userData.pitcherOpen = sceneBoard.pitcherNum + 1;
			}
			

		}else{
			//クリアしてない判定
			GameObject.Find("ClearSprite").GetComponent<UISprite>().enabled = false;
		}

		// The ad is shown whether or not the stage was cleared.
		NendAdInterstitial nendAd = _common.transform.FindChild("Nend").GetComponent<Nend>().nendAdInterstitial;
		nendAd.Show();

	
	}

	public void Retry(){

		Destroy(gameScene.gameObject);
		// Resetting created lets the reloaded scene's GameSceneBoard survive its Awake instead of
		// destroying itself.
		GameSceneBoard.created = false;
		Application.LoadLevel(Application.loadedLevelName);
	}

	public void goMenuScene(){


		// This is the same reset as Retry, but it returns to the menu.
		Destroy(gameScene.gameObject);
		GameSceneBoard.created = false;
		Application.LoadLevel("MenuScene");
	}

	/// <summary>
	/// Keeps each stage's best home-run total, raising the stored value only when this session
	/// beats it. Scene names outside GameScene1 to GameScene14, such as PracticeScene, are logged
	/// as errors and record nothing.
	/// </summary>
	void RecordStageHomerunNum(string SceneName){
		switch(SceneName){
			case "GameScene1":
				if(commonScript.userData.stage1 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage1 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene2":
				if(commonScript.userData.stage2 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage2 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene3":
				if(commonScript.userData.stage3 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage3 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene4":
				if(commonScript.userData.stage4 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage4 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene5":
				if(commonScript.userData.stage5 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage5 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene6":
				if(commonScript.userData.stage6 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage6 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene7":
				if(commonScript.userData.stage7 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage7 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene8":
				if(commonScript.userData.stage8 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage8 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene9":
				if(commonScript.userData.stage9 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage9 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene10":
				if(commonScript.userData.stage10 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage10 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene11":
				if(commonScript.userData.stage11 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage11 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene12":
				if(commonScript.userData.stage12 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage12 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene13":
				if(commonScript.userData.stage13 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage13 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			case "GameScene14":
				if(commonScript.userData.stage14 < sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum){
					commonScript.userData.stage14 = sceneBoard.homeRunNum + sceneBoard.outSideHomeRunNum;
				}
				break;
			default:
				Debug.LogError(SceneName);
				break;
		}	
	}

}
