using UnityEngine;

public class AlphaRandom : MonoBehaviour {

	public int kakuritu = 1;

	// Use this for initialization
	void Start () {
	
		// The int upper bound is exclusive, so the ball turns invisible with chance 1 in kakuritu;
		// 1 means every pitch.
		int randomNum = UnityEngine.Random.Range(0,kakuritu);

		if(randomNum == 0){
			gameObject.GetComponent<AlphaBall>().alphaOn = true;
		}else{
			gameObject.GetComponent<AlphaBall>().alphaOn = false;
		}

	}
	
	// Update is called once per frame
	void Update () {
	}
}
