/*
 * Returns to the previous scene on click, first destroying any leftover GameScene object and
 * clearing GameSceneBoard.created.
 */
using UnityEngine;

public class BackSceneScript : MonoBehaviour
{
	void OnClick()
	{
		//ゲームシーンが残っていれば破棄する
		GameObject gameScene = GameObject.Find ("GameScene");
		if(null != gameScene)
		{
			Destroy(gameScene.gameObject);
			GameSceneBoard.created = false;
		}
		Application.LoadLevel (Define.BackScene (Application.loadedLevelName));
	}
}
