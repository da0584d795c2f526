/*
 * Pulls the rigidbody toward its closest point on the spline with an inverse-square force in place
 * of normal gravity.
 */
using UnityEngine;
[AddComponentMenu("SuperSplines/Animation/Gravity Animator")]
public class SplineGravitySimulator : MonoBehaviour {
	public Spline spline;
	public float gravityConstant=9.81f;
	public int iterations=5;
	void Start(){
		// Turns off built-in gravity so only the spline pull acts.
		rigidbody.useGravity=false;
	}
	
	void FixedUpdate () {
		if(rigidbody==null||spline==null)
			return;
		Vector3 closest=spline.GetPositionOnSpline(spline.GetClosestPointParam(rigidbody.position,iterations));
		Vector3 force=closest-rigidbody.position;
		// The offset vector times distance to the power -3 gives magnitude
		// gravityConstant·mass/distance²; at distance 2 that is one quarter.
		Vector3 gravForce=force*Mathf.Pow(force.magnitude,-3)*
			gravityConstant*rigidbody.mass;
		rigidbody.AddForce(gravForce);
	}
}
