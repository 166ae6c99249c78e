using UnityEngine;

public class animspeed : MonoBehaviour {
	private Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// Animation plays at half the craft's speed, so zero speed freezes it.
		anim.speed =  HeliController.currentSpeed *0.5f;
	}
}
