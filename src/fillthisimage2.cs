using UnityEngine;
using UnityEngine.UI;
public class fillthisimage2 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A boundaryTimer of 10 fills the image; fillAmount clamps to 0..1.
		GetComponent<Image>().fillAmount = HeliController.boundaryTimer/10.0f;
	}
}
