/*
 * Plays one-shot sound effects through this object's AudioSource, skipping them when SEON in
 * Common's UserData is off.
 */
using UnityEngine;

public class SE : MonoBehaviour {
	private AudioSource audioSource;

	private Common common;

	// Use this for initialization
	void Start () {
		audioSource = transform.GetComponent<AudioSource>();

		common = GameObject.Find("Common").GetComponent<Common>();
	
	}

	public void PlayOneShot(AudioClip clip){
		if(common.userData.SEON){
			audioSource.PlayOneShot(clip);
		}
	}
}
