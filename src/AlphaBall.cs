/*
 * When alphaOn is set, hides the ball, its trail and its child mesh as it enters alphaZone before
 * any hit, and shows them again when it enters applyZone, so the pitch vanishes for part of its
 * flight.
 */
using UnityEngine;

public class AlphaBall : MonoBehaviour {

	public GameObject alphaZone;

	public GameObject applyZone;

	public bool alphaOn = true;

	private BlackBoard blackBoard;

	private Transform ballMesh;

	// Use this for initialization
	void Start () {
		blackBoard = GameObject.Find("SceneManager").GetComponent<BlackBoard>();
		ballMesh = this.transform.FindChild("Object003");
	}

	void OnTriggerEnter(Collider other){
		if(alphaOn){
			if(other.gameObject == alphaZone && !blackBoard.isHit){
				transform.renderer.enabled = false;
				transform.GetComponent<TrailRenderer>().enabled = false;
				ballMesh.renderer.enabled = false;
			}else if(other.gameObject == applyZone){
				transform.renderer.enabled = true;
				transform.GetComponent<TrailRenderer>().enabled = true;
				ballMesh.renderer.enabled = true;
			}
		}

	}
}
