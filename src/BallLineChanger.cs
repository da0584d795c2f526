/*
 * Picks one of the assigned splines at random as the ball's path; a spline whose name contains
 * "BallBall" marks the pitch as a ball on BlackBoard.
 */
using UnityEngine;

public class BallLineChanger : MonoBehaviour {

	public Spline[] spline;

	// Use this for initialization
	void Start () {

		int randomNum = Random.Range(0,spline.Length);

		Spline changeSpline = spline[randomNum];
		Debug.Log(changeSpline.name);

		if(changeSpline.name.Contains("BallBall")){
			GameObject.Find("SceneManager").GetComponent<BlackBoard>().isBall = true;
		}

		GameObject.Find("Ball").GetComponent<Ball>().spline = changeSpline;


	
	}
}
