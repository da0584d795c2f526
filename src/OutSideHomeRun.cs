using UnityEngine;

public class OutSideHomeRun : MonoBehaviour {

	private GameObject ball;

	private BallCamera ballCamera;

	private BlackBoard blackBoard;

	// Use this for initialization
	void Start () {
		ball = GameObject.Find("Ball");
		ballCamera = GameObject.Find("Main Camera").GetComponent<BallCamera>();
		blackBoard = GameObject.Find("SceneManager").GetComponent<BlackBoard>();

	}

	/// <summary>
	/// Runs on stay as well as enter, but is ignored once the pitch has ended.
	/// </summary>
	void outSideHomeRunProcess(Collider info){
		if(blackBoard.isEnd){
			return;
		}

		if(info.gameObject == ball){
			
			ball.rigidbody.isKinematic = true;
			// info is the ball's own collider, so the ball is frozen where it entered the zone and
			// distance runs from the hit point to there.
			ball.transform.position = info.transform.position;

			//距離を計算
			blackBoard.distance = Vector3.Distance(info.transform.position,blackBoard.homePos);
			blackBoard.isOutSideHomeRun = true;
			ballCamera.traceFlag = true;
		}
	}
	void OnTriggerEnter(Collider info){
		outSideHomeRunProcess (info);
	}
	
	void OnTriggerStay(Collider info){
		outSideHomeRunProcess (info);
	}

}
