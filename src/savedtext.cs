using UnityEngine;
using UnityEngine.UI;
public class savedtext : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshes the saved-passenger count from GameManager every frame.
		GetComponent<Text>().text = "Pessengers Saved: " + GameManager.savedpessengers.ToString();
	}
}
