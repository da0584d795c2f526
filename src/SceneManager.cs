/*
 * Once BlackBoard.isEnd turns true, GameEnd runs a single time. It turns the play's flags into a
 * result label and tallies on the persistent GameSceneBoard, then spawns the StringDisplay popup
 * that shows them.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {

	private BlackBoard blackBoard;

	private GameSceneBoard gameSceneBoard;

	bool isFirst = true;

	// Use this for initialization
	void Start () {
		gameSceneBoard = GameObject.Find("GameScene").GetComponent<GameSceneBoard>();
		blackBoard = gameObject.GetComponent<BlackBoard>();
	}
	
	// Update is called once per frame
	void Update () {

		if(blackBoard.isEnd && isFirst){
			GameEnd();

			isFirst = false;
		}
	}

	private void GameEnd(){

		// The order sets priority: a foul beats any home run, an out-of-park home run beats one
		// into the stands, and a hit beats a ball. With no flags set, the pitch counts as a
		// strike.
		if(blackBoard.isFaul){
			gameSceneBoard.state = "ファール";
			gameSceneBoard.faulNum = gameSceneBoard.faulNum + 1;
		}else if(blackBoard.isOutSideHomeRun){
			gameSceneBoard.state = "場外ホームラン!!";
			gameSceneBoard.outSideHomeRunNum = gameSceneBoard.outSideHomeRunNum + 1;
		}else if(blackBoard.isHomerun){
			gameSceneBoard.state = "ホームラン!";
			gameSceneBoard.homeRunNum = gameSceneBoard.homeRunNum + 1;
		}else if(blackBoard.isHit){
			gameSceneBoard.state = "ヒット";
			gameSceneBoard.hitNum = gameSceneBoard.hitNum + 1;
		}else if(blackBoard.isBall){
			gameSceneBoard.state = "ボール";
			// A ball refunds the pitch by undoing the count that DispStrScript adds on the next
			// tap.
			gameSceneBoard.gameCount = gameSceneBoard.gameCount - 1;
		}else{
			gameSceneBoard.state = "ストライク";
			gameSceneBoard.strikeNum = gameSceneBoard.strikeNum + 1;
		}


		// Prefers the distance set by a landing zone, then tempDistance; when both are zero, the
		// distance text is left empty and the totals are unchanged.
		if(blackBoard.distance != 0){
			gameSceneBoard.distanceStr = "飛距離:" + blackBoard.distance.ToString() + "m";
			gameSceneBoard.totalDistance = gameSceneBoard.totalDistance + blackBoard.distance;
			if(blackBoard.distance > gameSceneBoard.maxDistance){
				gameSceneBoard.maxDistance = blackBoard.distance;
			}
		}else if(blackBoard.tempDistance != 0){
			gameSceneBoard.distanceStr = "飛距離:" + blackBoard.tempDistance.ToString() + "m";
			gameSceneBoard.totalDistance = gameSceneBoard.totalDistance + blackBoard.tempDistance;
			if(blackBoard.tempDistance > gameSceneBoard.maxDistance){
				gameSceneBoard.maxDistance = blackBoard.tempDistance;
			}
		}else{
			gameSceneBoard.distanceStr = string.Empty;
		}


		gameSceneBoard.isStart = false;
			
		GameObject prefab = (GameObject)Resources.Load("StringDisplay");
		
		GameObject popup = (GameObject)Instantiate(prefab);

		popup.transform.position = new Vector3(1000,1000,1000);
		popup.name = "strDisp";
	}
}
