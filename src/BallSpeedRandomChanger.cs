using UnityEngine;

public class BallSpeedRandomChanger : MonoBehaviour {

	public float minSpeed = 0;
	public float maxSpeed = 0;


	// Use this for initialization
	void Start () {

		// Float Range includes maxSpeed; both left at 0 gives a ball that never moves.
		gameObject.GetComponent<Ball>().ballSpeed = Random.Range(minSpeed,maxSpeed);
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
