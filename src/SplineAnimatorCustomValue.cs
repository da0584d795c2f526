/*
 * Moves this object along a spline like the regular animator and also tints its material by the
 * spline's custom value at the same parameter. Red means value 0 and blue means 1.
 */
using UnityEngine;
/// <summary>
/// An empty menu path keeps this component out of the Add Component menu.
/// </summary>
[AddComponentMenu("")]
[RequireComponent (typeof (MeshRenderer))]
public class SplineAnimatorCustomValue : MonoBehaviour {
	public Spline spline;
	public float offSet = 0;
	public float passedTime=0;
	public WrapMode wrapMode= WrapMode.Once;
	public float speed=1;
	void Update () {
		passedTime+=Time.deltaTime*speed;
		float t=WrapValue(passedTime+offSet,0,1,wrapMode);
		// Sampled at the same wrapped t as the position, so the colour matches the object's spot
		// on the spline.
		float customValue=spline.GetCustomValueOnSpline(t);
		transform.position=spline.GetPositionOnSpline(t);
		transform.rotation=spline.GetOrientationOnSpline(t);
		// For example, a custom value of 0.25 gives three parts red to one part blue.
		renderer.material.color=Color.red*(1-customValue)+Color.blue*customValue;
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
