/*
 * Handles in-game menu buttons: switching Menu panels, resuming, restarting, advancing levels,
 * returning to the menu scene and opening store links. Menus open and close through their isOpen
 * flag. Most buttons reset Time.timeScale to 1 and restore volume when the saved vol setting is 1.
 */
using UnityEngine;

public class gamplaymanager : MonoBehaviour {
	public Menu cockpit;
	public Menu CurrentMenu;
	public  GameObject player;
	
	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		ShowMenu(CurrentMenu);
		PlayerPrefs.SetInt("MenuAdOnce",1);
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void MoreApps()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	public void ShowMenu(Menu menu)
	{
		// Nothing happens when no menu is current, so CurrentMenu must be set in the inspector for
		// any switch to work.
		if(CurrentMenu !=null)
		{
			CurrentMenu.isOpen=false;
			CurrentMenu = menu;
			CurrentMenu.isOpen= true;
		}
	}
	
	/// <summary>
	/// Opens the given menu over the current one without closing it.
	/// </summary>
	public void Showothermenu(Menu menu)
	{
		if(CurrentMenu !=null)
		{
			CurrentMenu = menu;
			CurrentMenu.isOpen= true;
		}
	}
	public void OtherMenu(Menu othermenu)
	{
		if(othermenu != null)
		{
			othermenu.isOpen = false;
		}
	}
	public void OtherMenuopen(Menu othermenu)
	{
		if(othermenu != null)
		{
			othermenu.isOpen = true;
		}
	}
	public void Replay(Menu current_menu)
	{
		if(current_menu != null)
		{
			current_menu.isOpen = false;
		}
		if(PlayerPrefs.GetInt("vol") == 1)
		{
			AudioListener.volume = 1;
		}
		Time.timeScale = 1f;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	
	public void Resume(Menu current_menu)
	{
		cockpit.isOpen = true;
		if(current_menu != null)
		{
			current_menu.isOpen = false;
		}
		GameManager.PauseOnce = true;
		if(PlayerPrefs.GetInt("vol") == 1)
		{
			AudioListener.volume = 1;
		}
		GameManager.GamePaused = false;
		Time.timeScale = 1;
		Cursor.visible = false;
		Screen.lockCursor = true;
	}
	
	
	
	public void Next(Menu current_menu)
	{
		if(current_menu != null)
		{
			current_menu.isOpen = false;
		}
		if(PlayerPrefs.GetInt("vol") == 1)
		{
			AudioListener.volume = 1;
		}
		// At level 8 nothing reloads, although the passed menu has already been closed.
		if(PlayerPrefs.GetInt("level")< 8)
		{
			PlayerPrefs.SetInt("level",PlayerPrefs.GetInt("level") +1);
			// Reloads the same scene, and the raised level value picks its content on load; for
			// example, levelsmanager activates the matching level object.
			Application.LoadLevel(Application.loadedLevel);
			Time.timeScale = 1;
		}
		
	}
	
	public void Mainmenu(Menu current_menu)
	{
		if(current_menu != null)
		{
			current_menu.isOpen = false;
		}
		Application.LoadLevel("Menu");
		Time.timeScale = 1;
	}
	
	public void Similar(Menu current_menu)
	{
		if(current_menu != null)
		{
			current_menu.isOpen = false;
		}
		if(PlayerPrefs.GetInt("vol") == 1)
		{
			AudioListener.volume = 1;
		}
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.game");
		Time.timeScale = 1;
	}
	
}
