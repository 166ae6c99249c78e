/*
 * Manages the pause, game-over and mission-complete overlays for a helicopter level. Three static
 * flags are shared with other scripts and reset in Start. pause freezes time and audio and
 * disables the player's RadarSystem and HeliController; unpause reverses this, and both do nothing
 * once the level has ended. GameOver and Missioncomplete set paused so OnGUI draws the end panel,
 * and Missioncomplete also writes the next level's unlock key. Escape or a touch on the drawn
 * pause icon toggles pause, and Resume, Menu, Restart and next unpause before loading a scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class Pause : MonoBehaviour
{

	/// <summary>
	/// Static so other scripts can read the state without a reference; statics survive scene loads,
	/// which is why Start resets all three.
	/// </summary>
	public static bool paused ;
	public static bool Gameover;
	public static bool MissionComplete;
	Texture2D panel;
	Texture2D pauseT;

	public GameObject PauseMenu;
	public GameObject GameOverDialog;
	public GameObject MissionCompdialog;
	public GameObject bgBars;
	public GameObject patients;

	public GUIStyle heading;
	public GUIStyle button;
	public AudioClip click;

	/// <summary>
	/// Hit area for the on-screen pause icon in GUI coordinates. It swaps between the normal rect
	/// and a slightly larger pressed one as touch feedback.
	/// </summary>
	private Rect pauseRect;
	private Rect pauseRectN;
	private Rect pauseRectP;

	void Awake()
	{
				// Replaces the button style's backgrounds and loads the panel and pause icon from
				// Resources by name; if an asset is not found, the field ends up null.
				button.normal.background = Resources.Load ("emt@", typeof(Texture2D)) as Texture2D;
				button.hover.background = Resources.Load ("emt hor@", typeof(Texture2D)) as Texture2D;
				panel = Resources.Load ("box@", typeof(Texture2D)) as Texture2D;
				pauseT = Resources.Load ("PAUSE@", typeof(Texture2D)) as Texture2D;
	}

	void Start ()
	{
		// Makes sure the patients object starts active; Update hides it once
		// LandingPoint.reachedFirstLP is set.
		if(!patients.activeInHierarchy){
			patients.SetActive(true);
		}
		heading.fontSize = Screen.width*60/1000;
		button.fontSize = Screen.width*35/1000;

		// Keeps the device screen on during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		paused = false;
		Gameover=false;
		MissionComplete=false;

		pauseRectN = new Rect (Screen.width*0.05f, Screen.height*0.025f, Screen.width*0.1f, Screen.width*0.1f);
		pauseRectP = new Rect (Screen.width*0.04f, Screen.height*0.04f, Screen.width*0.12f, Screen.width*0.12f);
		pauseRect = pauseRectN;
		if (PlayerPrefs.GetString("Sound") == "FALSE") {
			AudioListener.volume = 0;
				} else {
			AudioListener.volume = 1f;
				}
	}
	void Update ()
	{
		if (patients.activeInHierarchy && LandingPoint.reachedFirstLP) {
			patients.SetActive(false);		
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (paused) {
				unpause();
			}
			else if(!paused){
				pause();
			}		
		}
		//code to toggle pause state through the pause button
		foreach(Touch t in Input.touches){
				
				// Touch positions have their origin at the bottom left, while GUI rects use the
				// top left, so y is flipped: on a 720-high screen, a touch at y 700 becomes 20,
				// near the top where the icon sits.
				Vector2 t2 = new Vector2(t.position.x,Screen.height-t.position.y);
				if(pauseRect.Contains(t2)){
					
					pauseRect = pauseRectP;
					
					// Toggles only when the finger lifts inside the rect, so a held touch does not
					// toggle every frame.
					if(t.phase == TouchPhase.Ended){	
							
							if(!paused){
									
									pause();
							}
							else{
									
									unpause();
							}
					}
				}
				
				else{
					
					pauseRect = pauseRectN;
				}
		}
		// With no touches, the icon returns to its normal size.
		if(Input.touchCount==0){
			
			pauseRect = pauseRectN;
		}


	}

	//pause  method
	public void pause ()
	{

		PlayerPrefs.SetInt("Pause",1);

		//do click sfx
		if (PlayerPrefs.GetInt("sound",1) == 1) {
			AudioSource.PlayClipAtPoint(click, Vector3.zero);
		}
		//toggle pause states
		if (!Gameover && !MissionComplete) {
			Time.timeScale = 0f;
			paused = true;
			//disable all game logic
			if(GameObject.FindGameObjectWithTag("Player")){
				GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled = false;
				GameObject.FindGameObjectWithTag("Player").GetComponent<HeliController>().enabled = false;
			}
			bgBars.SetActive(false);
			AudioListener.pause = true;
			PauseMenu.SetActive(true);
		}
	}

	// un pause method
	public void unpause ()
	{
		if (!Gameover && !MissionComplete) {
			// Restoring timeScale matters before a scene load, because timeScale is global and
			// would otherwise stay at 0 in the next scene.
			Time.timeScale = 1;
			//enable all game logic
			if(GameObject.FindGameObjectWithTag("Player")){
				GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled = true;
				GameObject.FindGameObjectWithTag("Player").GetComponent<HeliController>().enabled = true;
			}
			AudioListener.pause = false;
			paused = false;
			PauseMenu.SetActive(false);
			bgBars.SetActive(true);
		}

	}

	public void Resume ()
	{
		if (PlayerPrefs.GetInt ("sound", 1) == 1) {
			AudioSource.PlayClipAtPoint (click, Vector3.zero);
		}
		unpause ();
	}

	public void Menu ()
	{
		if (PlayerPrefs.GetInt ("sound", 1) == 1) {
			AudioSource.PlayClipAtPoint (click, Vector3.zero);
		}
		unpause ();
		Application.LoadLevel ("HeliMainMenu");
	}

	public void Restart ()
	{
		if (PlayerPrefs.GetInt ("sound", 1) == 1) {
			AudioSource.PlayClipAtPoint (click, Vector3.zero);
		}
		unpause ();
		Application.LoadLevel (Application.loadedLevel);
	}

	public void next ()
	{
		unpause ();
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	//call this when gameover
	public void GameOver ()
	{
		// Ignored if the game is already over or LandingPoint.reachedSecondLP is set. Time is not
		// stopped here; the player controls are disabled, and paused is set only so OnGUI shows
		// the game-over panel.
		if (!Gameover && !LandingPoint.reachedSecondLP) {
						GameOverDialog.SetActive (true);
						if (!Gameover) {
								PlayerPrefs.SetInt ("GameOver", 1);
						}
						Gameover = true;
						if (GameObject.FindGameObjectWithTag ("Player")) {
								GameObject.FindGameObjectWithTag ("Player").GetComponent<RadarSystem>().enabled = false;
								GameObject.FindGameObjectWithTag ("Player").GetComponent<HeliController>().enabled = false;
								GameObject.FindGameObjectWithTag("Player").GetComponent<HeliController>().StopAnimation();
						}
						bgBars.SetActive (false);
						paused = true;
				}
	}
	//call this on complete
	public void Missioncomplete ()
	{

		// A call made while paused or after game over has no effect. timeScale is forced to 1
		// because the end panel sets paused without freezing time.
		if (!paused && !Gameover) {
			Time.timeScale=1;
			MissionCompdialog.SetActive (true);
			if (!MissionComplete) {
				PlayerPrefs.SetInt ("LevelClear", 1);
			}
			MissionComplete = true;
			if (GameObject.FindGameObjectWithTag ("Player")) {
				GameObject.FindGameObjectWithTag ("Player").GetComponent<RadarSystem> ().enabled = false;
				GameObject.FindGameObjectWithTag ("Player").GetComponent<HeliController> ().enabled = false;
				GameObject.FindGameObjectWithTag ("Player").GetComponent<HeliController> ().StopAnimation ();
			}
			// Scene names map to unlock keys: completing "HeliScene_3" writes UnlockedLevel4 =
			// "TRUE", which the menu reads for its level grid.
			for(int i=1; i<=10; i++){
				if(Application.loadedLevelName=="HeliScene_"+i.ToString()){
					PlayerPrefs.SetString("UnlockedLevel"+(i+1).ToString(),"TRUE");
				}
			}

			bgBars.SetActive (false);
			paused = true;
		}
	}

	void OnGUI ()
	{	

		// When paused, the panel shown depends on state in this order: mission complete, then game
		// over, then the plain pause menu. When not paused, only the pause icon is drawn.
		if (paused) {


						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), panel);


						if (MissionComplete) {
								// The scene named HeliScene_10 is treated as the last level: its
								// heading reads GAME COMPLETE and it gets no NEXT button.
								if (Application.loadedLevelName != "HeliScene_10") {
										GUI.Label (new Rect (Screen.width * 0.245f, Screen.height * 0.025f, Screen.width * 0.5f, Screen.height * 0.5f), "MISSION COMPLETE", heading);
								} else {
										GUI.Label (new Rect (Screen.width * 0.245f, Screen.height * 0.025f, Screen.width * 0.5f, Screen.height * 0.5f), "GAME COMPLETE", heading);				
								}

								if (Application.loadedLevelName != "HeliScene_10") {
										// next loads the following build index, so level scenes
										// must sit consecutively in the build order.
										if (GUI.Button (new Rect (Screen.width * 0.2875f, Screen.height * 0.325f, Screen.width * 0.4f, Screen.height * 0.1f), "NEXT", button)) {	
												next ();	
										}
								}

								if (GUI.Button (new Rect (Screen.width * 0.2875f, Screen.height * 0.475f, Screen.width * 0.4f, Screen.height * 0.1f), "RESTART", button)) {	
										Restart ();	
								}

								if (GUI.Button (new Rect (Screen.width * 0.2875f, Screen.height * 0.625f, Screen.width * 0.4f, Screen.height * 0.1f), "MENU", button)) {	
										Menu ();
								}
						} else if (Gameover) {
								GUI.Label (new Rect (Screen.width * 0.245f, Screen.height * 0.025f, Screen.width * 0.5f, Screen.height * 0.5f), "GAME OVER", heading);
								if (GUI.Button (new Rect (Screen.width * 0.2875f, Screen.height * 0.4f, Screen.width * 0.4f, Screen.height * 0.1f), "RESTART", button)) {	
										Restart ();	
								}
								
								if (GUI.Button (new Rect (Screen.width * 0.2875f, Screen.height * 0.55f, Screen.width * 0.4f, Screen.height * 0.1f), "MENU", button)) {	
										Menu ();
								}
						} else {
								GUI.Label (new Rect (Screen.width * 0.245f, Screen.height * 0.025f, Screen.width * 0.5f, Screen.height * 0.5f), "GAME PAUSED", heading);
								if (GUI.Button (new Rect (Screen.width * 0.2875f, Screen.height * 0.325f, Screen.width * 0.4f, Screen.height * 0.1f), "RESUME", button)) {	
										unpause ();	
								}
								
								if (GUI.Button (new Rect (Screen.width * 0.2875f, Screen.height * 0.475f, Screen.width * 0.4f, Screen.height * 0.1f), "RESTART", button)) {	
										Restart ();	
								}
								
								if (GUI.Button (new Rect (Screen.width * 0.2875f, Screen.height * 0.625f, Screen.width * 0.4f, Screen.height * 0.1f), "MENU", button)) {	
										Menu ();	
								}
						}	
				} else {
						GUI.DrawTexture (pauseRect, pauseT);
				}
	}

}
