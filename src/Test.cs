using UnityEngine;

public class Test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Sets alpha to 0.3 every frame. Reading material gives this renderer its own copy.
		GetComponent<Renderer>().material.color = new Color(1f,1f,1f,0.3f);
	}
}
