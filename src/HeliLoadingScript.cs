/*
 * Counts three seconds of game time, after setting the time scale back to 1 so the count advances,
 * then loads the next scene in build order once.
 */
using UnityEngine;

public class HeliLoadingScript : MonoBehaviour {

	private float timer;
	private bool loaded;



	void Start () {
	
		Time.timeScale = 1;

		timer = 0;
		loaded = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!loaded)
		{
			timer += Time.deltaTime;

		}

		if(timer >= 3 && !loaded)
		{
			loaded = true;
			LoadNext ();
		}

	}




	void LoadNext()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}
}
