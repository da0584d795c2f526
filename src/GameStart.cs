using UnityEngine;

public class GameStart : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// NGUI click handler. It needs a scene object named PitcherSelectManager that carries that
	/// component.
	/// </summary>
	void OnClick () {
		GameObject.Find("PitcherSelectManager").GetComponent<PitcherSelectManager>().GameStart();

	
	}

}
