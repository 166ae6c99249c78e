/*
 * Drives a three-screen immediate-mode menu: a title screen with play, store link and sound
 * toggle, a level grid, and a gun picker that shows one gun model at a time. The bools play and
 * gunSelect choose which screen each OnGUI pass draws. A level button stores the mission text in
 * PlayerPrefs and a scene offset in loadLevel, then switches to the gun picker. Start grants guns
 * from level-unlock flags written elsewhere. SELECT saves the gun index and loads the scene at
 * that offset from the menu's own build index.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

	/// <summary>
	/// Gun models shown in the picker, indexed by gunIndex; Start and every level pick leave only
	/// guns[0] active. Start reads guns[0], so the array needs at least one entry.
	/// </summary>
	public GameObject[] guns;

	public Texture2D screenBG;

	public GUIStyle playButton;
	public GUIStyle levelButton;
	public GUIStyle levelLocked;
	public GUIStyle soundStyle;
	public GUIStyle textStyle;
	public GUIStyle bigLock;
	public GUIStyle arrowButton;
	public GUIStyle arrowButton2;

	public AudioClip clickFX;
	public AudioClip backFX;

	/// <summary>
	/// Together with gunSelect, decides which screen OnGUI draws: both false is the title screen,
	/// play alone is the level grid, and gunSelect alone is the gun picker. Each transition sets
	/// one flag and clears the other.
	/// </summary>
	bool play;
	bool sound;
	bool gunSelect;

	int gunIndex;
	/// <summary>
	/// Offset added to Application.loadedLevel when SELECT is pressed; the level buttons set odd
	/// values 1 through 19, so level N gives 2N-1.
	/// </summary>
	int loadLevel;

	void Start () {
		play = false;
		gunSelect = false;
		gunIndex = 0;
		loadLevel = 1;

		// Font sizes scale with screen width using integer math, e.g. a 1280-wide screen gives
		// 1280*60/1000 = 76 for the play button.
		playButton.fontSize = Screen.width * 60 / 1000;
		soundStyle.fontSize = Screen.width * 45 / 1000;
		levelButton.fontSize = Screen.width * 75 / 1000;
		levelLocked.fontSize = Screen.width * 75 / 1000;
		textStyle.fontSize = Screen.width * 75 / 1000;
		bigLock.fontSize = Screen.width * 200 / 1000;
		// Gun unlocks are derived from level unlocks: reaching level 4 grants gun 1 and reaching
		// level 8 grants gun 2, each only if that gun key has never been written. This runs on
		// every menu load and gives the same result each time. Gun 0 is granted on first run.
		if(PlayerPrefs.GetString("UnlockedLevel4")=="TRUE" && PlayerPrefs.GetString("UnlockedGun1")==string.Empty)
		{
			PlayerPrefs.SetString("UnlockedGun1","TRUE");
		}
		if(PlayerPrefs.GetString("UnlockedLevel8")=="TRUE" && PlayerPrefs.GetString("UnlockedGun2")==string.Empty)
		{
			PlayerPrefs.SetString("UnlockedGun2","TRUE");
		}
		if(PlayerPrefs.GetString("UnlockedGun0")==string.Empty)
		{
			PlayerPrefs.SetString("UnlockedGun0","TRUE");
		}
		// Hide every model, then show the first, so the visible gun matches gunIndex 0.
		for(int i=0; i<guns.Length; i++)
		{
			guns[i].SetActive(false);
		}
		guns[0].SetActive(true);
		// Any stored value other than "FALSE", including no value at all, counts as sound on.
		if (PlayerPrefs.GetString("Sound") == "FALSE") {
						sound = false;
						AudioListener.volume = 0;
				} else {
						sound = true;
						AudioListener.volume = 1f;
				}
	}
	void Update () {
	
	}
	/// <summary>
	/// Steps the shown gun by change and wraps at both ends; with three guns, 2+1 becomes 0 and 0-1
	/// becomes 2. The wrap assumes change is +1 or -1.
	/// </summary>
	void changeGun(int change)
	{
		guns[gunIndex].SetActive(false);
		gunIndex+=change;
		if(gunIndex>=guns.Length)
		{
			gunIndex = 0;
		}
		if(gunIndex<0)
		{
			gunIndex=guns.Length-1;
		}
		guns[gunIndex].SetActive(true);
	}
	void OnGUI()
	{
		// The background is skipped in the gun picker so the 3D gun models behind the GUI stay
		// visible.
		if (!gunSelect) {
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), screenBG);
				}
		if(!play && !gunSelect)
		{
			// Escape quits only from the title screen; the other screens do not check it here.
			if(Input.GetKeyDown(KeyCode.Escape)) {	
				Application.Quit();
			}
			if(GUI.Button(new Rect (Screen.width*0.1f, Screen.height*0.65f, Screen.width*0.4f, Screen.height*0.1f), "PLAY", playButton))	
			{
				play=true;
				GetComponent<AudioSource>().PlayOneShot(clickFX);
			}
			if(GUI.Button(new Rect (Screen.width*0.5f, Screen.height*0.65f, Screen.width*0.4f, Screen.height*0.1f), "MORE APPS", playButton))	
			{
				GetComponent<AudioSource>().PlayOneShot(clickFX);
				Application.OpenURL("https://apps.example/store/apps/dev?id=0000000000000000000&hl=en");				
			}
			// The toggle writes "FALSE" or "TRUE" under "Sound", the same key Start reads. When
			// muting, the click is triggered before the volume drops to zero.
			if(sound)
			{
				if(GUI.Button(new Rect (Screen.width*0.025f, Screen.height*0.9f, (Screen.width*0.05f), Screen.width*0.055f), "2",soundStyle))	
				{
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					AudioListener.volume=0;
					sound=false;
					PlayerPrefs.SetString("Sound","FALSE");
				}
			}
			else
			{
				if(GUI.Button(new Rect (Screen.width*0.025f, Screen.height*0.9f, (Screen.width*0.05f), Screen.width*0.055f), "0",soundStyle))	
				{
					sound=true;
					PlayerPrefs.SetString("Sound","TRUE");
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					AudioListener.volume=1f;
				}
			}
		}
		else if(play)
		{
			// Each level button repeats the same steps. It stores the objective text under
			// "MissionObjective" for a later scene to read, resets the picker to gun 0, and
			// switches to the gun screen with that level's scene offset. Level 1 has no lock
			// check.
			if(GUI.Button(new Rect (Screen.width*0.2f, Screen.height*0.3f, (Screen.width * 0.1f), Screen.width * 0.1f), "1",levelButton))	
			{
				PlayerPrefs.SetString("MissionObjective", "HUNT DOWN THE NORDIC DEER");
				gunIndex=0;
				GetComponent<AudioSource>().PlayOneShot(clickFX);
				gunSelect=true;
				play=false;
				for(int i=0; i<guns.Length; i++)
				{
					guns[i].SetActive(false);
				}
				guns[0].SetActive(true);
				loadLevel = 1;
			}
			// Levels 2 to 10 show a button only when their "UnlockedLevelN" key is exactly "TRUE";
			// otherwise a locked label is drawn in the same slot.
			if(PlayerPrefs.GetString("UnlockedLevel2")=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.325f, Screen.height*0.3f, (Screen.width * 0.1f), Screen.width * 0.1f), "2",levelButton))	
				{
					PlayerPrefs.SetString("MissionObjective", "HUNT DOWN THE RARE BROWN DEER");
					gunIndex=0;
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					gunSelect=true;
					play=false;
					for(int i=0; i<guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
					guns[0].SetActive(true);
					loadLevel = 3;
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.325f, Screen.height*0.3f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",levelLocked);			
			}
			if(PlayerPrefs.GetString("UnlockedLevel3")=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.45f, Screen.height*0.3f, (Screen.width * 0.1f), Screen.width * 0.1f), "3",levelButton))	
				{
					PlayerPrefs.SetString("MissionObjective", "HUNT DOWN THE BLACK BUCK");
					gunIndex=0;
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					gunSelect=true;
					play=false;
					for(int i=0; i<guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
					guns[0].SetActive(true);
					loadLevel = 5;
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.45f, Screen.height*0.3f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",levelLocked);			
			}
			if(PlayerPrefs.GetString("UnlockedLevel4")=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.575f, Screen.height*0.3f, (Screen.width * 0.1f), Screen.width * 0.1f), "4",levelButton))	
				{
					PlayerPrefs.SetString("MissionObjective", "HUNT DOWN A DEER WITH A TORSO SHOT");
					gunIndex=0;
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					gunSelect=true;
					play=false;
					for(int i=0; i<guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
					guns[0].SetActive(true);
					loadLevel = 7;
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.575f, Screen.height*0.3f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",levelLocked);			
			}
			if(PlayerPrefs.GetString("UnlockedLevel5")=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.7f, Screen.height*0.3f, (Screen.width * 0.1f), Screen.width * 0.1f), "5",levelButton))	
				{
					PlayerPrefs.SetString("MissionObjective", "HUNT DOWN 10 DEER WITHIN 90 SECONDS");
					gunIndex=0;
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					gunSelect=true;
					play=false;
					for(int i=0; i<guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
					guns[0].SetActive(true);
					loadLevel = 9;
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.7f, Screen.height*0.3f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",levelLocked);			
			}
			if(PlayerPrefs.GetString("UnlockedLevel6")=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.2f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "6",levelButton))	
				{
					PlayerPrefs.SetString("MissionObjective", "HUNT DOWN ANY TWO NORDIC DEER");
					gunIndex=0;
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					gunSelect=true;
					play=false;
					for(int i=0; i<guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
					guns[0].SetActive(true);
					loadLevel = 11;
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.2f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",levelLocked);			
			}
			if(PlayerPrefs.GetString("UnlockedLevel7")=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.325f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "7",levelButton))	
				{
					PlayerPrefs.SetString("MissionObjective", "HUNT DOWN THE TWO BLACK BUCKS");
					gunIndex=0;
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					gunSelect=true;
					play=false;
					for(int i=0; i<guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
					guns[0].SetActive(true);
					loadLevel = 13;
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.325f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",levelLocked);			
			}
			if(PlayerPrefs.GetString("UnlockedLevel8")=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.45f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "8",levelButton))	
				{
					PlayerPrefs.SetString("MissionObjective", "HUNT DOWN TWO NORDIC DEER WITH TORSO SHOTS");
					gunIndex=0;
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					gunSelect=true;
					play=false;
					for(int i=0; i<guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
					guns[0].SetActive(true);
					loadLevel = 15;
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.45f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",levelLocked);			
			}
			if(PlayerPrefs.GetString("UnlockedLevel9")=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.575f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "9",levelButton))	
				{
					PlayerPrefs.SetString("MissionObjective", "HUNT DOWN TWO NORDIC DEER WITH SKULL SHOTS");
					gunIndex=0;
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					gunSelect=true;
					play=false;
					for(int i=0; i<guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
					guns[0].SetActive(true);
					loadLevel = 17;
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.575f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",levelLocked);			
			}
			if(PlayerPrefs.GetString("UnlockedLevel10")=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.7f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "10",levelButton))	
				{
					PlayerPrefs.SetString("MissionObjective", "HUNT DOWN 5 DEER WITH SKULL SHOTS WITHIN 150 SECONDS");
					gunIndex=0;
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					gunSelect=true;
					play=false;
					for(int i=0; i<guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
					guns[0].SetActive(true);
					loadLevel = 19;
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.7f, Screen.height*0.5f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",levelLocked);			
			}
			// BACK on the level grid returns to the title screen.
			if(GUI.Button(new Rect (-Screen.width*0.05f, Screen.height*0.7f, Screen.width*0.4f, Screen.height*0.1f), "BACK", playButton))	
			{
				play=false;
				GetComponent<AudioSource>().PlayOneShot(backFX);
			}
		}
		else if(gunSelect)
		{
			GUI.Label(new Rect (Screen.width*0.44f, Screen.height*0.05f, (Screen.width * 0.1f), Screen.width * 0.1f), "SELECT GUN",textStyle);
			// Because of the else-if, one GUI event can move the picker by at most one step.
			if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.4f, (Screen.width * 0.1f), Screen.width * 0.1f),"",arrowButton))
			{
				changeGun(1);
				GetComponent<AudioSource>().PlayOneShot(clickFX);
			}
			else if(GUI.Button(new Rect(Screen.width*0.0f, Screen.height*0.4f, (Screen.width * 0.1f), Screen.width * 0.1f),"",arrowButton2))
			{
				changeGun(-1);
				GetComponent<AudioSource>().PlayOneShot(clickFX);
			}
			// BACK from the picker returns to the level grid; loadLevel keeps its value until
			// another level is picked.
			if(GUI.Button(new Rect (-Screen.width*0.05f, Screen.height*0.7f, Screen.width*0.4f, Screen.height*0.1f), "BACK", playButton))	
			{
				GetComponent<AudioSource>().PlayOneShot(backFX);
				gunSelect=false;
				play=true;
			}
			// The unlock key is built from the current index, e.g. "UnlockedGun2". Locked guns can
			// be browsed and show a lock, but only unlocked ones get a SELECT button.
			if(PlayerPrefs.GetString("UnlockedGun"+gunIndex.ToString())=="TRUE")
			{
				if(GUI.Button(new Rect (Screen.width*0.65f, Screen.height*0.7f, Screen.width*0.4f, Screen.height*0.1f), "SELECT", playButton))	
				{
					GetComponent<AudioSource>().PlayOneShot(clickFX);
					PlayerPrefs.SetInt("Gun", gunIndex);
					// Loads by build index relative to the menu: picking level 4 from a menu at
					// index 0 loads scene 7. The "Gun" value saved just before is there for the
					// loaded scene to read.
					Application.LoadLevel(Application.loadedLevel+loadLevel);				
				}
			}
			else
			{
				GUI.Label(new Rect (Screen.width*0.3f, Screen.height*0.2f, (Screen.width * 0.1f), Screen.width * 0.1f), "n",bigLock);			
			}
		}
	}
}
