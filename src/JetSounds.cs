/*
 * Switches the object's AudioSource to a looping before- or after-takeoff clip, restarting
 * playback only when the clip changes.
 */
using UnityEngine;

public class JetSounds : MonoBehaviour {
	public AudioClip beforeTakeOff;
	public AudioClip afterTakeOff;

	public void BeforeTakeOff () {
		PlayLoop (beforeTakeOff);
	}

	public void AfterTakeOff () {
		PlayLoop (afterTakeOff);
	}

	void PlayLoop (AudioClip clip) {
		AudioSource source = GetComponent<AudioSource>();
		if (source.clip != clip) {
			source.clip = clip;
			source.loop = true;
			source.Play ();
		}
	}
}
