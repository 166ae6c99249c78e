using UnityEngine;

public class recttransfromenergy : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Energy 0..100 maps to x scale 0..1, so 40 gives 0.4.
		GetComponent<RectTransform>().localScale = new Vector3(PlayerPrefs.GetInt("energy")*0.01f,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
	}
}
