using UnityEngine;

public class MenuManger : MonoBehaviour {
	public static AsyncOperation async;
	public static bool txt_bool;

	void Start () {
		async = null;
		txt_bool = PlayerPrefs.GetInt("sound", 1) == 1;
		AudioListener.volume = txt_bool ? 1 : 0;
	}

	public void sound () {
		txt_bool = !txt_bool;
		AudioListener.volume = txt_bool ? 1 : 0;
		PlayerPrefs.SetInt("sound", txt_bool ? 1 : 0);
		PlayerPrefs.SetInt("vol", txt_bool ? 1 : 0);
	}

	public void selectlevel (int level) {
		PlayerPrefs.SetInt("level", level);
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
