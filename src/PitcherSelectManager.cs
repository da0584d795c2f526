/*
 * Pitcher selection screen. At start it removes the "hatena" placeholders for unlocked pitchers
 * and clamps the scrolling list each frame. A left click on a pitcher collider swaps the preview
 * under SelectPitcher for that pitcher's prefab. GameStart, which another component finds and
 * calls, then loads the game scene for the last pick.
 */
using UnityEngine;
using System;

public class PitcherSelectManager : MonoBehaviour {

	public Camera camera;
	int pitcherOpen;
	GameObject pitcherList;
	int characterLayerMask;
	string selectPitcherNum;
	/// <summary>
	/// Layer 9 only; negating it in Start gives a mask of every layer except 9, so raycasts skip
	/// that layer.
	/// </summary>
	int sliderLayerMask = 1 << 9; 
	// Use this for initialization
	void Start () {

		pitcherList = GameObject.Find("PitcherList");

		//デバッグ用のコード タイトルに戻って来いッッ! 
		GameObject common = GameObject.Find ("Common");
		// Without the shared Common object the user data is unavailable, so the title scene loads
		// and setup stops.
		if(common == null){
			Application.LoadLevel("TitleScene");
			return;
		}
		Common cm = common.GetComponent< Common >();
		pitcherOpen = cm.userData.pitcherOpen;
		// Removes hatena1 through hatenaN, where N is pitcherOpen; for example 3 removes three
		// placeholders, and 0 removes none.
		for(int i = 1;i < pitcherOpen + 1; i++){
			string hatenaName = "hatena" + i.ToString();
			GameObject hatena = GameObject.Find(hatenaName);
			Destroy(hatena);
		}

		characterLayerMask = ~sliderLayerMask;
	}

	void OnDrag(Vector2 delta){

		Debug.Log("OnDrag(" +
		          UICamera.currentTouchID + 
		          ") : " +
		          delta);
		if(UICamera.currentTouch.current){
			Debug.Log("DragHover : " + UICamera.currentTouch.current.name);
		}
	}
	

	// Update is called once per frame
	void Update () {

		// Keeps the list's local x within -6700 to -700; for example, -650 snaps to -700.
		if(pitcherList.transform.localPosition.x > -700){
			//Rightに調節
			pitcherList.transform.localPosition = new Vector3(-700,
			                             pitcherList.transform.localPosition.y,
			                             pitcherList.transform.localPosition.z);
		}else if(pitcherList.transform.localPosition.x < -6700){
			//Leftに調節
			pitcherList.transform.localPosition = new Vector3(-6700,
			                                                  pitcherList.transform.localPosition.y,
			                                                  pitcherList.transform.localPosition.z);
		}

		if(Input.GetMouseButtonDown(0)){
			Ray ray = new Ray();
			RaycastHit hit = new RaycastHit();
			ray = camera.ScreenPointToRay(Input.mousePosition);
			
			//ヒットしたかどうか
			if(Physics.Raycast(ray.origin,ray.direction,out hit, Mathf.Infinity, characterLayerMask)){

				// Clicking a locked placeholder selects nothing.
				if(hit.collider.gameObject.name.Contains("hatena")){

					return;
				}
				//ヒットした場所の選手名とれる
				selectPitcherNum = hit.collider.gameObject.name;
				GameObject model = GameObject.Find("SelectPitcher");


				//すでに投手がいたらデストロイしなければいけない
				for(int i = 0; i < model.transform.childCount;i++){
				
					Destroy(model.transform.GetChild(i).gameObject);
				}

				//pitcher のプレハブを持ってくる
				GameObject selectPitcher = (GameObject)Resources.Load("PitcherSelect/" + "PitcherSelect" + hit.collider.gameObject.name );
				GameObject instance = (GameObject)Instantiate(selectPitcher);
				instance.transform.parent = model.transform;
				instance.transform.localScale = Vector3.one;
				instance.transform.position = Vector3.zero;


			}
			
		}


	}

	/// <summary>
	/// The scene name appends the last clicked collider's name to GameScene.
	/// </summary>
	public void GameStart(){
		string selectGameScene = "GameScene" + selectPitcherNum;
		Application.LoadLevel(selectGameScene);
	}
}
