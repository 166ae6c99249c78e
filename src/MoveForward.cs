using UnityEngine;

public class MoveForward : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 10 units per second along its own forward axis.
		transform.Translate(Vector3.forward * Time.deltaTime * 10);
	}
}
