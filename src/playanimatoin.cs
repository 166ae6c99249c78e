using UnityEngine;

public class playanimatoin : MonoBehaviour {
	
	/// <summary>
	/// Shared flag: the first instance to update plays its animation and clears it.
	/// </summary>
	public static bool once = false ;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(once)
		{
			GetComponent<Animation>().Play();
			once = false;
		}
	}
}
