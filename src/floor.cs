/*
 * Ends a play on floor contact: if the shared blackboard says the ball was hit, it records the
 * distance from home, freezes the ball's body and sets the ball camera's trace flag.
 */
using UnityEngine;

public class floor : MonoBehaviour {

	public Camera ballCamera;
	BallCamera ballCameraScript;


	BlackBoard blackBoard;

	// Use this for initialization
	void Start() {

		ballCameraScript = ballCamera.GetComponent("BallCamera") as BallCamera;

		blackBoard = GameObject.Find("SceneManager").GetComponent("BlackBoard") as BlackBoard;
	}

	void floorProcess(Collision info) {


		if (blackBoard.isEnd == true)
			return;

		if (blackBoard.isHit == true) {

			blackBoard.distance = Vector3.Distance(info.transform.position, blackBoard.homePos);

			info.transform.position = info.transform.position;
			info.gameObject.rigidbody.isKinematic = true;

			ballCameraScript.traceFlag = true;

		}
		// Set even when nothing was hit, so a missed ball also ends the play.
		blackBoard.isEnd = true;
	}

	void OnCollisionEnter(Collision info) {

		floorProcess(info);
	}



	void OnCollisionStary(Collision info) {
		floorProcess(info);
	}

}
