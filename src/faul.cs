/*
 * Flags a foul when the ball enters or stays in this trigger, freezing the ball, recording its
 * distance from the hit point and starting the camera trace. An unhit ball ends the play at once;
 * a hit ball ends it when the camera reaches the ball.
 */
using UnityEngine;

public class faul : MonoBehaviour {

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

		faulProcess(info);
	}

	void OnTriggerStay(Collider info){

		faulProcess(info);
	}

	void faulProcess(Collider info){
		if(blackBoard.isEnd){
			return;
		}

		if(info.gameObject == ball){
			blackBoard.isFaul = true;
			if (!blackBoard.isHit) {
				blackBoard.isEnd = true;
				ball.rigidbody.isKinematic = true;
			}
			info.rigidbody.isKinematic = true;
			blackBoard.distance = Vector3.Distance(info.transform.position,blackBoard.homePos);
			ballCamera.traceFlag = true;
		}
	}
}
