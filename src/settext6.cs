using UnityEngine;
using UnityEngine.UI;
public class settext6 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A boundaryTimer of 10 reads 100%, e.g. 4.27 shows 42%.
		GetComponent<Text>().text = Mathf.Floor(HeliController.boundaryTimer*10).ToString() + "%";
	}
}
