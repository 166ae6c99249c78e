/*
 * Runs between levels. For later levels it first asks the player to choose a recommended gun, then
 * it shows the mission objective and loads the next scene after three seconds.
 */
using UnityEngine;

public class LoadingScreenScript : MonoBehaviour 
{
	
	public GUIStyle missionObjective;
	public GUIStyle button;
	public GameObject loadingText;
	public GameObject[] guns;

	private bool load;
	private bool loadStarted;
	private bool startTimer;
	private int gunIndex;
	private float timer;

	// Use this for initialization
	void Start () {
	
		Time.timeScale = 1;
		button.fontSize = Screen.width * 20 / 1000;

		gunIndex = 0;
		timer = 0;
		load = false;
		loadStarted = false;
		startTimer = false;

		// Build index 1 clears the saved objective text that later loading screens show.
		if(Application.loadedLevel == 1)
		{
			PlayerPrefs.SetString ("MissionObjective",string.Empty);
		}
		
		missionObjective.fontSize = Screen.width * 40 / 1000;

		// Indices 9 to 15 recommend guns[1] unless the saved Gun is 1 or 2, and index 17 and above
		// recommends guns[2] unless it is 2. For example, index 11 with Gun 0 activates guns[1]
		// and waits for a choice.
		if(Application.loadedLevel >= 9 && Application.loadedLevel <= 15)
		{
			if(PlayerPrefs.GetInt ("Gun") == 1 || PlayerPrefs.GetInt ("Gun") == 2)
			{
				load = true;
			}else{

				guns[1].SetActive (true);
				gunIndex = 1;
			}

		}else if(Application.loadedLevel >= 17)
		{
			if(PlayerPrefs.GetInt ("Gun") == 2)
			{
				load = true;
			}else{
				guns[2].SetActive (true);
				gunIndex = 2;
			}

		}else{
			load = true;
		}



	}
	
	// Update is called once per frame
	void Update () 
	{
		// loadStarted makes this setup run on a single frame, hiding every gun preview before the
		// timer starts.
		if(load && !loadStarted)
		{
			loadStarted = true;
			loadingText.SetActive (true);

			for(int a = 0 ; a < guns.Length ; a++)
			{
				guns[a].SetActive (false);
			}

			startTimer = true;
		}

		if(startTimer)
		{
			timer += Time.deltaTime;

			if(timer >= 3)
			{
				startTimer = false;
				LoadNext ();
			}
		}

	}

	void LoadNext()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	void OnGUI()
	{
		if(load)
		{
			GUI.Label(new Rect(Screen.width * 0.25f, Screen.height * 0.575f, Screen.width * 0.5f, Screen.height * 0.2f),
			          PlayerPrefs.GetString ("MissionObjective"),missionObjective);	
		}else{

			GUI.Label(new Rect(Screen.width * 0.25f, Screen.height * 0.1f, Screen.width * 0.5f, Screen.height * 0.2f),
			          "The Recommended Gun For this Hunt is",missionObjective);


			if(GUI.Button(new Rect(Screen.width * 0.350f, Screen.height * 0.75f, Screen.width * 0.3f, Screen.height * 0.1f),
			              "CHOOSE",button))
			{
				load = true;
				// CHOOSE saves the recommended index, while CONTINUE leaves the stored Gun
				// unchanged. Both then switch OnGUI to the objective label.
				PlayerPrefs.SetInt ("Gun",gunIndex);
			}else if(GUI.Button(new Rect(Screen.width * 0.350f, Screen.height * 0.875f, Screen.width * 0.3f, Screen.height * 0.1f),
			                    "CONTINUE WITH CURRENT GUN",button))
			{
				load = true;	
			}
		
		
		}

	}

	
}
