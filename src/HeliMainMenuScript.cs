/*
 * Draws the main menu with immediate-mode GUI, and the play flag picks between a front screen and
 * a level-select grid. The front screen toggles sound and help. Each is saved to PlayerPrefs and
 * read back in Start, and the help flag is stored inverted under the same NoHelp key that the
 * in-level help overlay reads. The grid offers a button only for levels whose unlock key holds
 * TRUE. Choosing one stores a scene offset and reveals START, which loads the scene that many
 * places after the menu's own build index.
 */
using UnityEngine;

public class HeliMainMenuScript : MonoBehaviour 
{

	public Texture2D screenBG;

	public GUIStyle playButton;
	public GUIStyle levelButton;
	public GUIStyle levelLocked;
	public GUIStyle soundStyle;
	public GUIStyle helpONStyle;
	public GUIStyle helpOFFStyle;
	public GUIStyle helpText;

	public AudioClip clickFX;
	public AudioClip backFX;
	 
	/// <summary>
	/// Selects which screen OnGUI draws: false for the front menu, true for the level grid.
	/// </summary>
	private bool play;
	private bool sound;
	/// <summary>
	/// True once a level has been chosen; it gates the START button and BACK clears it.
	/// </summary>
	private bool showStart;
	private bool help;
	/// <summary>
	/// Offset added to the menu's build index when START is pressed. Level n sets 2n−1, so level 1
	/// adds 1 and level 10 adds 19.
	/// </summary>
	private int loadLevel;




	// Use this for initialization
	void Start () {
	

		play = false;
		showStart = false;
		loadLevel = 1;

		// Font sizes scale with screen width using integer arithmetic, so a 1280-pixel-wide screen
		// gives 1280*60/1000 = 76 for the play button, and the fraction is dropped.
		playButton.fontSize = Screen.width * 60 / 1000;
		soundStyle.fontSize = Screen.width * 45 / 1000;
		helpONStyle.fontSize = Screen.width * 45 / 1000;
		helpOFFStyle.fontSize = Screen.width * 45 / 1000;
		helpText.fontSize = Screen.width * 35 / 1000;

		levelButton.fontSize = Screen.width * 75 / 1000;
		levelLocked.fontSize = Screen.width * 75 / 1000;

		// Only the exact string FALSE mutes. A missing key reads as empty, so the first launch
		// starts with sound on and volume 1.
		if(PlayerPrefs.GetString ("Sound") == "FALSE")
		{
			sound = false;
			AudioListener.volume = 0;
		}else{
			sound = true;
			AudioListener.volume = 1;
		}

		// NoHelp set to 1 means help is off. A missing key reads as 0, so help defaults to on.
		if(PlayerPrefs.GetInt ("NoHelp") == 1)
		{
			help = false;
		}else
		{
			help = true;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnGUI()
	{
		//MAIN MENU
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),screenBG);

		if(!play)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
				Application.Quit();
			
			//PLAY BUTTON
			if(GUI.Button(new Rect(Screen.width * 0.075f, Screen.height * 0.35f, Screen.width * 0.4f, Screen.height * 0.1f),
			              "PLAY",playButton))
			{
				// The switch to the grid shows on the next OnGUI pass, because this pass has
				// already taken the front-screen branch.
				play = true;
				GetComponent<AudioSource>().PlayOneShot (clickFX);
			}//end of PLAY button

			if(GUI.Button(new Rect(Screen.width * 0.075f, Screen.height * 0.55f, Screen.width * 0.4f, Screen.height * 0.1f),
			              "MORE APPS",playButton))
			{
				GetComponent<AudioSource>().PlayOneShot (clickFX);
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio&hl=en");
			}//end of MORE APPS button


			//SOUND ON/ OFF
			if(sound)
			{
				// The button's label reflects the current state. Pressing it mutes through
				// AudioListener.volume and saves FALSE, and the click is played before the mute is
				// applied.
				if(GUI.Button(new Rect(Screen.width * 0.025f, Screen.height * 0.9f, Screen.width * 0.05f, Screen.width * 0.055f), 
				              "2",soundStyle))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);

					AudioListener.volume = 0;
					sound = false;
					PlayerPrefs.SetString ("Sound","FALSE");

				}


			}else{


				if(GUI.Button(new Rect(Screen.width * 0.025f, Screen.height * 0.9f, Screen.width * 0.05f, Screen.width * 0.055f), 
				              "0",soundStyle))
				{
					// Unmuting writes TRUE, though Start treats any value other than FALSE as
					// sound on.
					sound = true;
					PlayerPrefs.SetString ("Sound","TRUE");
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					AudioListener.volume = 1;
				}
			}

			//HELP LABEL

			GUI.Label (new Rect(Screen.width * 0.100f, Screen.height * 0.025f, Screen.width * 0.1f, Screen.width * 0.05f),
			           "HELP",helpText);

			//HELP BUTTON ON/OFF
			if(help)
			{
				// Turning help off writes NoHelp 1, which Help.Start reads in a level to skip its
				// overlay.
				if(GUI.Button(new Rect(Screen.width * 0.025f, Screen.height * 0.025f, Screen.width * 0.065f, Screen.width * 0.05f), 
				              "ON",helpONStyle))
				{
					help = false;
					PlayerPrefs.SetInt ("NoHelp",1);
					GetComponent<AudioSource>().PlayOneShot (clickFX);
				}

			}else{

				
				if(GUI.Button(new Rect(Screen.width * 0.025f, Screen.height * 0.025f, Screen.width * 0.065f, Screen.width * 0.05f), 
				              "OFF",helpOFFStyle))
				{
					help = true;
					// Turning help back on writes 0, so the overlay returns the next time a level
					// starts.
					PlayerPrefs.SetInt ("NoHelp",0);
					GetComponent<AudioSource>().PlayOneShot (clickFX);
				}
			}
				
		}else if(play){

			//LEVEL BUTTONS
			if(GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.30f, Screen.width * 0.1f, Screen.width * 0.1f),
			              "1",levelButton))
			{	
				GetComponent<AudioSource>().PlayOneShot (clickFX);
				loadLevel = 1;
				showStart = true;
			}

			// Every later level repeats this pattern. It draws a live button if its UnlockedLevelN
			// key equals TRUE, and otherwise a non-clickable label in the levelLocked style at the
			// same spot. A missing key reads as empty and so counts as locked.
			if(PlayerPrefs.GetString ("UnlockedLevel2") == "TRUE")
			{
				if(GUI.Button(new Rect(Screen.width * 0.325f, Screen.height * 0.30f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "2",levelButton))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					loadLevel = 3;
					showStart = true;
				}

			}else{

				GUI.Label (new Rect(Screen.width * 0.325f, Screen.height * 0.30f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "n",levelLocked);
			}

			//LEVEL3
			if(PlayerPrefs.GetString ("UnlockedLevel3") == "TRUE")
			{
				if(GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.30f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "3",levelButton))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					loadLevel = 5;
					showStart = true;
				}
				
			}else{
				
				GUI.Label (new Rect(Screen.width * 0.45f, Screen.height * 0.30f, Screen.width * 0.1f, Screen.width * 0.1f),
				           "n",levelLocked);
			}

			//LEVEL4
			if(PlayerPrefs.GetString ("UnlockedLevel4") == "TRUE")
			{
				if(GUI.Button(new Rect(Screen.width * 0.575f, Screen.height * 0.30f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "4",levelButton))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					loadLevel = 7;
					showStart = true;
				}
				
			}else{
				
				GUI.Label (new Rect(Screen.width * 0.575f, Screen.height * 0.30f, Screen.width * 0.1f, Screen.width * 0.1f),
				           "n",levelLocked);
			}

			//LEVEL5
			if(PlayerPrefs.GetString ("UnlockedLevel5") == "TRUE")
			{
				if(GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.30f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "5",levelButton))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					loadLevel = 9;
					showStart = true;
				}
				
			}else{
				
				GUI.Label (new Rect(Screen.width * 0.7f, Screen.height * 0.30f, Screen.width * 0.1f, Screen.width * 0.1f),
				           "n",levelLocked);
			}


			//LEVEL6
			if(PlayerPrefs.GetString ("UnlockedLevel6") == "TRUE")
			{
				// The second row of five starts here and reuses the first row's x positions, at
				// half the screen height.
				if(GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "6",levelButton))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					loadLevel = 11;
					showStart = true;
				}
				
			}else{
				
				GUI.Label (new Rect(Screen.width * 0.2f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				           "n",levelLocked);
			}

			//LEVEL7
			if(PlayerPrefs.GetString ("UnlockedLevel7") == "TRUE")
			{
				if(GUI.Button(new Rect(Screen.width * 0.325f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "7",levelButton))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					loadLevel = 13;
					showStart = true;
				}
				
			}else{
				
				GUI.Label (new Rect(Screen.width * 0.325f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				           "n",levelLocked);
			}

			//LEVEL8
			if(PlayerPrefs.GetString ("UnlockedLevel8") == "TRUE")
			{
				if(GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "8",levelButton))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					loadLevel = 15;
					showStart = true;
				}
				
			}else{
				
				GUI.Label (new Rect(Screen.width * 0.45f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				           "n",levelLocked);
			}

			//LEVEL9
			if(PlayerPrefs.GetString ("UnlockedLevel9") == "TRUE")
			{
				if(GUI.Button(new Rect(Screen.width * 0.575f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "9",levelButton))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					loadLevel = 17;
					showStart = true;
				}
				
			}else{
				
				GUI.Label (new Rect(Screen.width * 0.575f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				           "n",levelLocked);
			}

			//LEVEL10
			if(PlayerPrefs.GetString ("UnlockedLevel10") == "TRUE")
			{
				if(GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				              "10",levelButton))
				{
					GetComponent<AudioSource>().PlayOneShot (clickFX);
					loadLevel = 19;
					showStart = true;
				}
				
			}else{
				
				GUI.Label (new Rect(Screen.width * 0.7f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f),
				           "n",levelLocked);
			}




			//BACK BUTTON

			if(GUI.Button(new Rect(-Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.4f, Screen.height * 0.1f),
			              "BACK",playButton))
			{
				// BACK returns to the front screen and hides START, so the previous choice cannot
				// be launched from there. This button's rect starts 5% to the left of the screen
				// edge.
				play = false;
				showStart = false;
				GetComponent<AudioSource>().PlayOneShot (backFX);
			}

		}

		// This is drawn outside the play branch, but it can only appear after a grid selection,
		// because only the grid sets showStart and BACK clears it.
		if(showStart)
		{
			if(GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.7f, Screen.width * 0.4f, Screen.height * 0.1f),
			              "START",playButton))
			{
				GetComponent<AudioSource>().PlayOneShot (clickFX);
				// The scene to load is relative to the menu's own build index: from index 0,
				// choosing level 3 loads scene 5.
				Application.LoadLevel (Application.loadedLevel + loadLevel);
			}



		}//end of showSTART



	}//end of onGui
}
