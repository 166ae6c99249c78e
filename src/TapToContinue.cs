using UnityEngine;

public class TapToContinue : MonoBehaviour {
	public void loadlevelnext()
	{
		// Loads the scene whose build index follows the current one.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
