using UnityEngine;

public class soundController : MonoBehaviour {

	void Awake()
	{
		// A missing 'sound' key counts as 1, so audio plays by default.
		if(PlayerPrefs.GetInt("sound",1)==1)
		{
			GetComponent<AudioSource>().Play();
		}
		else
		{
			GetComponent<AudioSource>().Stop();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
