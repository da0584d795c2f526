/*
 * Fills the status labels with the pitches left, computed as six minus gameCount, and the home
 * runs of both kinds against the stage's Define.ClearCondition; for example, gameCount 2 shows 4
 * left.
 */
using UnityEngine;

public class changeStatus : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		GameSceneBoard gameSceneBoard = GameObject.Find("GameScene").GetComponent<GameSceneBoard>();

		transform.FindChild("nokoriNum").GetComponent<UILabel>().text = (6 - gameSceneBoard.gameCount).ToString() + "球";

		int homerunNum = gameSceneBoard.homeRunNum + gameSceneBoard.outSideHomeRunNum;
		transform.FindChild("currentHomerunNum").GetComponent<UILabel>().text = homerunNum.ToString() + "/" + Define.ClearCondition(Application.loadedLevelName).ToString();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
