/*
 * Shows only the content object for the saved level. Start hides all eight, then Update activates
 * the one that matches level every frame; a level outside 1 to 8 leaves all of them hidden.
 */
using UnityEngine;

public class levelsmanager : MonoBehaviour {
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	
	// Use this for initialization
	void Start () {
		level1.SetActive(false);
		level2.SetActive(false);
		level3.SetActive(false);
		level4.SetActive(false);
		level5.SetActive(false);
		level6.SetActive(false);
		level7.SetActive(false);
		level8.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Objects are only switched on here, so a level change during the scene would leave the
		// earlier level active as well.
		switch (PlayerPrefs.GetInt("level"))
		{
		case 1:
			level1.SetActive(true);
			break;
		case 2:
			level2.SetActive(true);
			break;
		case 3:
			level3.SetActive(true);
			
			break;
		case 4:
			level4.SetActive(true);
			break;
		case 5:
			level5.SetActive(true);
			
			break;
		case 6:
			level6.SetActive(true);
			
			break;
		case 7:
			level7.SetActive(true);
			
			break;
		case 8:
			level8.SetActive(true);
			break;
		}
	}
}
