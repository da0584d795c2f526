/*
 * Shows the last pitch's result and distance from the persistent GameSceneBoard, and catches every
 * tap that reaches no other UI element while enabled. A tap either reloads the scene for the next
 * pitch or, once the pitch count runs out, spawns the Result screen; in both cases it then removes
 * this display.
 */
using UnityEngine;

public class DispStrScript : MonoBehaviour {

	private GameObject sceneManager;

	private GameObject gameScene;
	void Start () {
		Time.timeScale = 1;
		UILabel stateLabel = GameObject.Find("State").GetComponent<UILabel>();
		sceneManager = GameObject.Find("SceneManager");
		UILabel distanceLabel = GameObject.Find("Distance").GetComponent<UILabel>();

		BlackBoard blackBoard = sceneManager.GetComponent<BlackBoard>();
		gameScene = GameObject.Find("GameScene");
		GameSceneBoard gameSceneBoard = gameScene.GetComponent<GameSceneBoard>();

		stateLabel.text = gameSceneBoard.state;
		distanceLabel.text = gameSceneBoard.distanceStr;


	}

	// タップ用のイベントのセットをしている
	void OnEnable() {
		UICamera.fallThrough = this.gameObject;
	}
	
	// タップ用イベントの削除
	void OnDisable() {
		UICamera.fallThrough = null;
	}

	// タップされたら呼ばれる
	void OnClick() {
		
		GameSceneBoard gameSceneBoard = GameObject.Find("GameScene").GetComponent<GameSceneBoard>(); 

		// Counts 0 to 4 load another pitch, so count 4 becomes 5 and reloads while count 5 shows
		// the results; the practice scene never ends.
		if(gameSceneBoard.gameCount <= 4 || Application.loadedLevelName == "PracticeScene"){

			gameSceneBoard.gameCount = gameSceneBoard.gameCount + 1;

			Application.LoadLevel(Application.loadedLevelName);

		}else{
			GameObject result_prefab = (GameObject)Resources.Load("Result");
			
			// インスタンス化
			GameObject result = (GameObject)Instantiate(result_prefab);
			
			// とりあえず非表示位置に移動
			result.transform.position = new Vector3(1000, 1000, 1000);
			result.name = "result";
		}
		Destroy(this.gameObject);
	}
}
