/*
 * Keeps this object on the spline at the point nearest a target, shifted by an offset. Each frame
 * the closest parameter is found, offset, wrapped into 0–1, and used for position and orientation.
 */
using UnityEngine;
[AddComponentMenu("SuperSplines/Animation/Closest Point Animator")]
public class SplineAnimatorClosestPoint : MonoBehaviour {
	public Spline spline;
	public Transform target;
	public float offset = 0;
	public WrapMode wMode=WrapMode.Once;
	public int iterations=5;
	public float diff=0.5f;
	void Update () {
		// Does nothing until both spline and target are assigned.
		if(target==null||spline==null)
			return;
		// iterations goes to the closest-point search; for example, 0.9 plus offset 0.2 under Loop
		// wraps to 0.1.
		float t=WrapValue(spline.GetClosestPointParam(target.position,iterations)+offset,0,1,wMode);
		transform.position=spline.GetPositionOnSpline(t);
		transform.rotation=spline.GetOrientationOnSpline(t);
	}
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
