/*
 * When the player enters this coin's trigger, it plays a shared sound, adds one to the saved coin
 * count, and slides away until destroyed half a second later.
 */
using UnityEngine;

public class coinstrigger : MonoBehaviour {
	AudioSource myaudio;
	bool translateb;
	
	// Use this for initialization
	void Start () {
	myaudio = GameObject.Find ("audio_source2").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(translateb){
			// Moves two units per frame, so the speed depends on the frame rate.
			transform.Translate(Vector3.left * 2);
		}
	}

	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag =="Player"){
			if(!myaudio.isPlaying){
				myaudio.Play();
      		}
			playanimatoin1.once=true;
			translateb = true;
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1);
			Destroy(gameObject,0.5f);
		}
	}
}
