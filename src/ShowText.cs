/*
 * Shows a message on this Text for a set number of seconds: DisplayTextHereFor stores it, Update
 * draws it, and a delayed StopDisplaying clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowText : MonoBehaviour {
	string say;
	bool displaying;
	void Update(){
		if (displaying){
			GetComponent<Text>().text = say;
		}else if (!displaying){
			GetComponent<Text>().text = string.Empty;
		}		
	}
	public void DisplayTextHereFor(string text, float time){
		say = text;
		displaying = true;
		Invoke("StopDisplaying", time);
	}
	void StopDisplaying(){
		displaying = false;
	}
}
