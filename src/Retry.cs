/*
 * On click, discards the persistent GameScene board and reloads the current scene for a fresh
 * session.
 */
using UnityEngine;


public class Retry : MonoBehaviour {

	public void  OnClick(){


		GameObject gamescene = GameObject.Find("GameScene");
		Destroy(gamescene.gameObject);
		GameSceneBoard.created = false;
		Application.LoadLevel(Application.loadedLevelName);
	}
}
