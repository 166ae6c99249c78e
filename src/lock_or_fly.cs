using UnityEngine;

public class lock_or_fly : MonoBehaviour {
	public GameObject locktex;
	public GameObject fly;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A lock of 1 shows fly and 0 shows locktex. Other values leave both unchanged.
		if(PlayerPrefs.GetInt("lock") == 1)
		{
			locktex.SetActive(false);
			fly.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("lock") ==0 )
		{
			locktex.SetActive(true);
			fly.SetActive(false);
		}
	}
}
