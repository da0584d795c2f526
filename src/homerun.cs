using UnityEngine;

public class homerun : MonoBehaviour {

	GameObject ball;
	BlackBoard blackBoard;

	// Use this for initialization
	void Start() {
		ball = GameObject.Find("Ball");

		blackBoard = GameObject.Find("SceneManager").GetComponent("BlackBoard") as BlackBoard;

	}
	/// <summary>
	/// The ball leaving the zone marks a home run and keeps the exit distance.
	/// </summary>
	void OnTriggerExit(Collider info) {
		if(info.gameObject != ball)return;
		blackBoard.isHomerun = true;

		blackBoard.tempDistance = Vector3.Distance(info.transform.position, blackBoard.homePos);
	}

	/// <summary>
	/// Re-entering clears it.
	/// </summary>
	void OnTriggerEnter(Collider info) {
		blackBoard.isHomerun = false;
	}
}
