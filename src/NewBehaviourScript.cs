/*
 * A component whose Start and Update methods are empty, so it has no effect.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
}
