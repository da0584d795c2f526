/*
 * Spins the body about negative Y on the first left click, then freezes it once its yaw drops
 * below 100 degrees.
 */
using UnityEngine;

public class swingRotate : MonoBehaviour {
	bool isFirst = true;
	public float speed;
	void Update(){
		if(isFirst && Input.GetMouseButtonDown(0)){
			isFirst = false;
			rigidbody.AddTorque(new Vector3(0f,-1000f,0f) * speed,ForceMode.Impulse);	
		}
		if(transform.eulerAngles.y < 100){
			rigidbody.isKinematic = true;
		}
	}
}
