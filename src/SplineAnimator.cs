/*
 * Moves and turns this object along a spline over time. Each frame, elapsed time scaled by speed,
 * plus offSet, is wrapped into the 0–1 parameter and sampled for position and orientation.
 */
using UnityEngine;
[AddComponentMenu("SuperSplines/Animation/Regular Animator")]
public class SplineAnimator : MonoBehaviour {
	public Spline spline;
	public float offSet = 0;
	public float passedTime=0;
	public WrapMode wrapMode= WrapMode.Once;
	public float speed=1;
	void Update () {
		passedTime+=Time.deltaTime*speed;
		float t=WrapValue(passedTime+offSet,0,1,wrapMode);
		transform.position=spline.GetPositionOnSpline(t);
		transform.rotation=spline.GetOrientationOnSpline(t);
	}
	/// <summary>
	/// Once and ClampForever clamp, Loop and Default repeat, PingPong bounces; for example, 1.3
	/// gives 1, 0.3 and 0.7 respectively. Other modes pass v through.
	/// </summary>
	float WrapValue(float v,float start,float end,WrapMode wMode){
		switch(wMode){
		case WrapMode.Once:
		case WrapMode.ClampForever:
			return Mathf.Clamp(v,start,end);
		case WrapMode.Loop:
		case WrapMode.Default:
			return Mathf.Repeat(v,end-start)+start;
		case WrapMode.PingPong:
			return Mathf.PingPong(v,end-start)+start;
		default:
			return v;
		}
	}
}
