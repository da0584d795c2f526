/*
 * Moves the pitched ball along its Spline after a one-second delay and, once isStrike is set,
 * slides it toward CatcherPoint instead. Spline motion stops on a hit, and all motion stops when
 * BlackBoard.isEnd is set. The spline, ballSpeed and isStrike are all set from other scripts.
 */
using UnityEngine;
using System.Collections;

public class Ball : MonoBehaviour {

	[HideInInspector]
	public Vector3 beforePos = Vector3.zero;
	public float ballSpeed = 0.01f;

	private int count = 0;
	private GameObject strike = null;
	private GameObject catcher = null;
	private bool pitchingStart = false;
	public bool isStrike = false;
	public float time;
	public bool isThrough = true;
	//  バットにかからない用にレイヤーをバットと無関係なIgnoreRaycastにしている.
	private int layerMask = 0x400;
	private BlackBoard blackBoard;
	
	// Raycastの結果を受け取るのに必要
	private RaycastHit hit;
	public Spline spline= null;

	// Use this for initialization
	void Start () {
		strike = GameObject.Find("StrikePoint");
		catcher = GameObject.Find("CatcherPoint");

		StartCoroutine(this.wait(1.0f));

		blackBoard = GameObject.Find("SceneManager").GetComponent<BlackBoard>();

	}

	void FixedUpdate () {

		if(pitchingStart && !blackBoard.isEnd){
			if(!blackBoard.isHit && !isStrike){
				time += Time.deltaTime;
				// The spline parameter is elapsed time times ballSpeed; for example, 2 s at 0.01
				// gives 0.02.
				rigidbody.MovePosition(spline.GetPositionOnSpline(time * ballSpeed));
				rigidbody.MoveRotation(spline.GetOrientationOnSpline(time * ballSpeed));
			}else if(isStrike){
				time += Time.deltaTime;
				rigidbody.MovePosition(Vector3.Slerp(transform.position, catcher.transform.position, time / 8f));
			}
		}


	}

	IEnumerator wait(float t)
	{
	
		yield return new WaitForSeconds(t);

		pitchingStart = true;

	}
}
