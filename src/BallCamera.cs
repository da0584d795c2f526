/*
 * While traceFlag is set, flies the camera three units per frame toward a point one unit above the
 * ball, playing the foul or cheer clip on the first traced frame. Within three units it faces the
 * ball, stops tracing and sets BlackBoard.isEnd, which ends the play.
 */
using UnityEngine;

public class BallCamera : MonoBehaviour {

	public bool traceFlag = false;

	private GameObject ball;

	private BlackBoard blackBoard;

	private AudioClip faulSe;

	private AudioClip kansei;

	private SE se;

	bool isFirst = true;

	// Use this for initialization
	void Start () {
	
		ball = GameObject.Find ("Ball");
		blackBoard = GameObject.Find("SceneManager").GetComponent<BlackBoard>();
		faulSe = Resources.Load("SE/faulSE") as AudioClip;
		se = GameObject.Find ("SE").GetComponent<SE>();
		kansei = Resources.Load("SE/kansei") as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {

		if(traceFlag){
			// isFirst is never reset here, so the clip plays once for this camera.
			if(isFirst){
				if(blackBoard.isFaul){
					se.PlayOneShot(faulSe);
				}else if(blackBoard.isHomerun || blackBoard.isOutSideHomeRun){
					se.PlayOneShot(kansei);
				}

				isFirst = false;
			}


			transform.rotation = Quaternion.LookRotation(ball.transform.position + new Vector3(0,1,0) - transform.position);
			transform.position += transform.forward * 3;
			if(Vector3.Distance(transform.position, ball.transform.position) < 3){
				transform.rotation = Quaternion.LookRotation(ball.transform.position - transform.position);
				traceFlag = false;
				blackBoard.isEnd = true;

			}
		}
	
	}
}
