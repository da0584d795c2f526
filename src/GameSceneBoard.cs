/*
 * Holds per-session play totals that survive scene loads. The static created flag keeps the first
 * instance and destroys any later copy.
 */
using UnityEngine;
public class GameSceneBoard : MonoBehaviour {

	public bool isStart = false;

	public bool isClear = false;

	public float maxDistance = 0;

	public float totalDistance = 0;

	public string state;

	public string distanceStr;

	public int gameCount = 0;

	public int pitcherNum = 0;
	public int homeRunNum = 0;
	public int hitNum = 0;
	public int faulNum = 0;
	public int outSideHomeRunNum = 0;
	public int strikeNum = 0;

	public static bool created = false;
	void Awake () {

		if (!created) {
			DontDestroyOnLoad(gameObject);
			created = true;
		} else {
			Destroy(gameObject);
		}
		
		DontDestroyOnLoad (this);
	}


	// Use this for initialization
	void Start () {
		try{
			// Derives the pitcher number from the level name by trimming its leading letters, so
			// GameScene7 gives 7; a parse failure is logged and the old value is kept.
			if(Application.loadedLevelName.Contains("GameScene")){
				char[] trimChars = {'G', 'a', 'm', 'e', 'S', 'c', 'e', 'n', 'e'};
				string gameScene_str = Application.loadedLevelName.TrimStart(trimChars);
				pitcherNum = int.Parse(gameScene_str);

			}
		}catch(System.Exception e){
			
			Debug.LogException(e);
		}
	}
}
