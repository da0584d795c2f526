/*
 * Destroys the inspector-assigned delObj when clicked.
 */
using UnityEngine;

public class DestroyPopup : MonoBehaviour {
	public GameObject delObj;

	public void OnClick()
	{
		Destroy (delObj.gameObject);
	}
}
