using UnityEngine;
using UnityEngine.UI;
public class pessengersdied : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshes from GameManager every frame.
		GetComponent<Text>().text = "Pessengers unconscious: " + GameManager.pessengersdied.ToString();
	}
}
