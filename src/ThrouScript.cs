using UnityEngine;

public class ThrouScript : MonoBehaviour {

	GameObject ball;

	Ball ballScript;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider collider){

		ball = GameObject.Find("Ball");
		ballScript = ball.GetComponent<Ball>();

		Debug.Log(collider.gameObject.name);
		// The ball crossing here is on its way to the catcher; time is reset so Ball's slide
		// starts from zero.
		if(collider.gameObject == ball){
			ballScript.isThrough = false;
			ballScript.isStrike = true;
			ballScript.time = 0;
		}

	}


}
