/*
 * Removes its game object three seconds after it starts.
 */
using UnityEngine;

public class destroy : MonoBehaviour {
	
	void Start () {
		Destroy(this.gameObject , 3f);
	}
	void Update () {
	}
}
