using UnityEngine;

public class TitleBall : MonoBehaviour {
	public Spline spline;
	float time;
	// Use this for initialization
	void Start () {
		rigidbody.AddTorque(new Vector3(1000000f,0f,0f) * -100000f);
	}
	
	// Update is called once per frame
	void Update () {
		// Half of deltaTime is added each frame, so going from 0 to 1 along the spline takes two
		// seconds.
		time += Time.deltaTime / 2f;
		transform.position = spline.GetPositionOnSpline(time);
	}
}
