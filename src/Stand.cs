/*
 * Treats anything that enters the stands trigger as the ball landing. It freezes the ball, stores
 * its distance from the hit point, starts the camera trace and ends the play, and it marks a home
 * run unless a foul is already flagged.
 */
using UnityEngine;

public class Stand : MonoBehaviour {

	private GameObject ball;

	private BlackBoard blackBoard;


	private BallCamera ballCamera;

	// Use this for initialization
	void Start () {
		ball = GameObject.Find("Ball");
		blackBoard = GameObject.Find("SceneManager").GetComponent<BlackBoard>();
		ballCamera = GameObject.Find("Main Camera").GetComponent<BallCamera>();

	}
	
	void OnTriggerEnter(Collider info){
		info.transform.position = info.transform.position;
		info.gameObject.rigidbody.isKinematic = true;

		//距離を計算
		blackBoard.distance = Vector3.Distance(info.transform.position,blackBoard.homePos);
		ballCamera.traceFlag = true;

		blackBoard.isEnd = true;
		if(!blackBoard.isFaul){
			blackBoard.isHomerun = true;
		}
		
	}

}
