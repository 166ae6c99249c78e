using UnityEngine;
using UnityEngine.UI;

public class settext3 : MonoBehaviour {
	Text mytext;
	// Use this for initialization
	void Start () {
		mytext= GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Divisible by 8 wins, then 13, then 17. Other frames keep the text.
		if (Time.frameCount % 8 == 0)
		{
			mytext.text = ".";
		} 
		else if (Time.frameCount % 13 == 0) {
			mytext.text = "..";
		}
		else if (Time.frameCount % 17 == 0) {
			mytext.text = "...";
		}
	}
}
