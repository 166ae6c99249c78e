/*
 * Stores the level menu's choices in PlayerPrefs: sound toggles the volume, selectlevel sets lock
 * from the chosen level, and play loads the next scene asynchronously only when lock is 1.
 */
using UnityEngine;

public class MenuManger : MonoBehaviour {
	public static AsyncOperation async;
	public static bool soundOn;

	void Start () {
		async = null;
		soundOn = PlayerPrefs.GetInt("sound", 1) == 1;
		AudioListener.volume = soundOn ? 1 : 0;
	}

	public void sound () {
		soundOn = !soundOn;
		AudioListener.volume = soundOn ? 1 : 0;
		PlayerPrefs.SetInt("sound", soundOn ? 1 : 0);
		PlayerPrefs.SetInt("vol", soundOn ? 1 : 0);
	}

	public void selectlevel (int level) {
		PlayerPrefs.SetInt("level", level);
		// Level 1 is always open; otherwise season 2, level 3 reads the key level23lock.
		if (level == 1 || PlayerPrefs.GetInt("level" + PlayerPrefs.GetInt("season") + level + "lock") == 1) {
			PlayerPrefs.SetInt("lock", 1);
		} else {
			PlayerPrefs.SetInt("lock", 0);
		}
	}

	public void play () {
		if (PlayerPrefs.GetInt("lock") == 1) {
			async = Application.LoadLevelAsync(Application.loadedLevel + 1);
		}
	}
}
