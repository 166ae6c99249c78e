/*
 * Runs one play session's flow. Start resets the shared static counters and flags, writes
 * PlayerPrefs markers, deducts energy and shows the cockpit menu through Manager. Update shows a
 * landing prompt based on HeliController's distance, refreshes the passenger count and pauses on
 * Escape. OnGUI reacts to the static GameOver, LevelCleared and GamePaused flags, checked in that
 * order, by swapping menus through Manager, stopping audio and slowing time. The Once booleans
 * keep each PlayerPrefs marker to a single write per state.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class GameManager : MonoBehaviour {
    public Text landslowly;
    bool onceland=true;
    public Text pessengersdied_text;



    public static int Points;
    public  static int totalpessengers;
    public static  int savedpessengers;
	public static int pessengersdied;
	public static bool GameOver;
	public static bool LevelCleared;
	public static bool GamePaused;
	public GameObject Player;
   
	public static bool continue_game = true;
	string mylockname;

    float move;

	public Menu Levelclear_menu;
	public Menu Pause_Menu;
	public Menu GameOver_Menu;
	public Menu gameplaymenu;
  	public Menu cockpit;
	
	public gamplaymanager Manager;
	
	//For Menu
	 bool selectControls;
     bool Obj;
	
	public Texture controlsBg;
	
	
	//END For Menu
	
	bool LevelClearedOnce;
	bool GameOverOnce;
    public static bool PauseOnce;
	
	int controls;
	public static int Cash;
	
	
	public GUISkin gameSkin;
    AudioSource audio;

    public Texture kills_tex;
    public Texture health_tex;

    void Start()
    {
        PlayerPrefs.SetInt("MenuAdOnce", 1);
        selectControls = true;

		if (PlayerPrefs.GetInt ("vol") == 1) {
			AudioListener.volume= 1;
		}


		Manager.Showothermenu(cockpit);

        onceland = true;
        PlayerPrefs.SetInt("start", 1);
        savedpessengers = 0;
        pessengersdied = 0;
        // Deducts 5 only when the stored energy is above zero, so a stored 0 is left unchanged.
        if (PlayerPrefs.GetInt("energy") > 0)
        {

            PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") - 5);
        }
        Debug.Log("energy is " + PlayerPrefs.GetInt("energy"));


        // "start" ends Start at 0, and startgame later sets it back to 1.
        PlayerPrefs.SetInt("start",0);
		audio = GetComponent<AudioSource> ();

		// Setting var initial;

        Points = 0;
		GameOver = false;
		LevelCleared = false;
		GamePaused = false;

		Obj = true;

		PlayerPrefs.SetInt ("Pause", 0);
		PlayerPrefs.SetInt ("LevelClear", 0);
		PlayerPrefs.SetInt ("GameOver", 0);
		PlayerPrefs.SetInt ("RewardVideo", 0);
		PlayerPrefs.SetInt ("Load", 0);
		// Resetting these to true lets the first OnGUI pass in each end state write its marker.
		LevelClearedOnce = true;
		GameOverOnce = true;
		PauseOnce = true;
	}



    void Update()
    {
        // The prompt shows only while distfinish is strictly between 15 and 90, so 50 shows it and
        // 90 clears it. Its sound is not restarted while playing and stays silent while paused,
        // lost or cleared.
        if(HeliController.distfinish<90 && HeliController.distfinish>15)
        {
            if (onceland)
            {
                landslowly.text = "Land Slowly";
                if (!landslowly.GetComponent<AudioSource>().isPlaying && !GamePaused && !GameOver && !LevelCleared)
                {
                    landslowly.GetComponent<AudioSource>().Play();
                }
            }

        }
        else
        {
            landslowly.text = string.Empty;
        }
        // Shows deaths over the total, for example "(2/10)".
        pessengersdied_text.text = "("+pessengersdied+"/"+totalpessengers+")";

        if(HeliController.started&&!audio.isPlaying)
        {
            audio.Play();
        }

        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Time slows to a tiny scale rather than zero, and OnGUI then handles the menus.
            Time.timeScale = 0.00001f;
            GamePaused = true;
        }
    }


    void OnGUI () {
        // OnGUI can run several times per frame, so the menu calls repeat on every call while the
        // Once flags limit each PlayerPrefs write to one.
        if (GameOver)
        {
            // Recomputed on every call, for example 10 total minus 2 dead gives 8 saved.
            savedpessengers = totalpessengers - pessengersdied;
            audio.Stop();
            Cursor.visible = true;
            Screen.lockCursor = false;
			
			


			Manager.OtherMenuopen (GameOver_Menu);
			Manager.OtherMenu (gameplaymenu);
			Manager.OtherMenu (cockpit);
			if (GameOverOnce) {
				GameOverOnce = false;

				PlayerPrefs.SetInt ("GameOver", 1);

			}
        } else if (LevelCleared){
            savedpessengers = totalpessengers - pessengersdied;

            audio.Stop();
			int lockInt = PlayerPrefs.GetInt ("level")+1;
			
			// For season 2 and level 3, lockInt is 4 and the key is "level24lock".
			mylockname = "level"+PlayerPrefs.GetInt("season")+lockInt+"lock";
			
			if (LevelClearedOnce) 
			{
				PlayerPrefs.SetInt (mylockname, 1);

				// Only raises the stored count: a stored 5 with level 3 stays 5.
				if (PlayerPrefs.GetInt ("levelscleared") < PlayerPrefs.GetInt ("level")) 
				{
					PlayerPrefs.SetInt ("levelscleared", PlayerPrefs.GetInt ("level"));
				}

                LevelClearedOnce = false;


				PlayerPrefs.SetInt ("LevelClear", 1);
			}


            Cursor.visible = true;
            Screen.lockCursor = false;

            Player.SetActive(false);
			
			Manager.OtherMenuopen (Levelclear_menu);
			Manager.OtherMenu (gameplaymenu);
			Manager.OtherMenu (cockpit);
            Time.timeScale = 0.00001f;
        } else if (GamePaused) {
			Manager.OtherMenu(cockpit);
            audio.Pause();

            Cursor.visible = true;
            Screen.lockCursor = false;
			
			Manager.OtherMenuopen (Pause_Menu);
			Manager.OtherMenu (gameplaymenu);
			
    
            Time.timeScale = 0.00001f;
			// Mutes the global listener. Start sets the volume to 1 only when "vol" is 1.
			AudioListener.volume = 0;

			if (PauseOnce) {
				PauseOnce = false;
				
				PlayerPrefs.SetInt ("Pause", 1);
			}
        }
		
		// The HUD textures draw only when no end or pause state is active and continue_game is
		// false, and continue_game starts as true.
		if(!GamePaused && !GameOver && !LevelCleared && !continue_game)
		{
			if(!audio.isPlaying)
			{
				audio.Play();
			}

            if (Application.loadedLevelName != "Level1")
            {

                // Positions are fractions of the screen, so at a width of 1000 this texture starts
                // at x 170 and is 150 wide.
                GUI.DrawTexture(new Rect(Screen.width * 0.17f, Screen.height * 0.00f, Screen.width * 0.15f, Screen.height * 0.1f), kills_tex);
            }
            GUI.DrawTexture(new Rect(Screen.width * 0.45f, Screen.height * 0.00f, Screen.width * 0.15f, Screen.height * 0.1f), health_tex);
		}
		
	}

	public void startgame(){
		PlayerPrefs.SetInt ("start", 1);
	}

	public void gamepause(){

        // Does the same as the Escape path in Update.
        Time.timeScale = 0.00001f;
		GamePaused = true;

	}






    private void Load()
    {

        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }


}
