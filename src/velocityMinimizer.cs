using UnityEngine;

public class velocityMinimizer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity.normalized;
	}
	/// <summary>
	/// Freezes physics for 0.3 seconds, then on() restores simulation.
	/// </summary>
	void off()
	{
		GetComponent<Rigidbody>().isKinematic = true;
		Invoke("on",0.3f);
	}
	void on()
	{
		GetComponent<Rigidbody>().isKinematic = false;
	}
}
