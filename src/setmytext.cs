using UnityEngine;
using UnityEngine.UI;
public class setmytext : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rewrites the same plus sign every frame.
		GetComponent<Text>().text = "+";
	}
}
