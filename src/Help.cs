/*
 * Shows a help overlay when a level starts unless NoHelp is 1. While it shows, play is halted: the
 * time scale is set to 0 and the player's RadarSystem, HeliController and DamageManager are
 * disabled, along with Pause and LevelTimer on the plane object. SmoothFollowBB.show and
 * FireScript.started are also cleared. Close and Do Not Show Again both undo all of this, and only
 * the second also saves NoHelp as 1.
 */
using UnityEngine;

public class Help : MonoBehaviour {

	public GUIStyle button;
	public GameObject canvas;
	public GameObject player;
	public GameObject plane;

	private bool show = true;

	void Start () {

		// A missing NoHelp key reads as 0, so the overlay shows by default.
		if(PlayerPrefs.GetInt ("NoHelp") == 0)
		{
			player.GetComponent<RadarSystem>().enabled = false;
			player.GetComponent<HeliController>().enabled = false;
			player.GetComponent<DamageManager>().enabled = false;
			plane.GetComponent<Pause>().enabled = false;
			plane.GetComponent<LevelTimer>().enabled = false;
			
			SmoothFollowBB.show = false;
			FireScript.started = false;	

			if(!canvas.activeInHierarchy){
				canvas.SetActive (true);	
			}
			
			// A time scale of 0 freezes deltaTime-based updates, but OnGUI keeps running, so the
			// buttons below stay usable.
			Time.timeScale = 0;
			show = true;
		}else{
			player.GetComponent<RadarSystem>().enabled = true;
			player.GetComponent<HeliController>().enabled = true;
			player.GetComponent<DamageManager>().enabled = true;
			plane.GetComponent<Pause>().enabled = true;
			plane.GetComponent<LevelTimer>().enabled = true;
			
			SmoothFollowBB.show = true;	
			FireScript.started = true;

			if(canvas.activeInHierarchy){
				canvas.SetActive (false);
			}
			
			Time.timeScale = 1;
			show = false;
		}
		

		// For example, a screen 1920 pixels wide gives 1920*17/1000 = 32 after integer division.
		button.fontSize = Screen.width * 17 / 1000;

	}
	


	void Update () {
	
	}

	void OnGUI()
	{
		if(show)
		{
			if(GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.85f, Screen.width * 0.35f, Screen.height * 0.075f), 
			              "Close", button))
			{
				player.GetComponent<RadarSystem>().enabled = true;
				player.GetComponent<HeliController>().enabled = true;
				player.GetComponent<DamageManager>().enabled = true;
				plane.GetComponent<Pause>().enabled = true;
				plane.GetComponent<LevelTimer>().enabled = true;

				SmoothFollowBB.show = true; 

				FireScript.started = true;
			
				if(canvas.activeInHierarchy){
					canvas.SetActive (false);
				}

				Time.timeScale = 1;
				show = false;
			
			}

			if(GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.85f, Screen.width * 0.35f, Screen.height * 0.075f), 
			              "Do Not Show Again", button))
			{

				// Saving 1 here sets the same flag that the main menu's help toggle shows as OFF.
				PlayerPrefs.SetInt ("NoHelp",1);
				player.GetComponent<RadarSystem>().enabled = true;
				player.GetComponent<HeliController>().enabled = true;
				player.GetComponent<DamageManager>().enabled = true;
				plane.GetComponent<Pause>().enabled = true;
				plane.GetComponent<LevelTimer>().enabled = true;
				
				SmoothFollowBB.show = true;
				
				FireScript.started = true;
				
				if(canvas.activeInHierarchy){
					canvas.SetActive (false);
				}
				
				Time.timeScale = 1;
				show = false;
				
			}
		}


	}
}
