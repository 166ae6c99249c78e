using UnityEngine;

public class istriggerenterscore : MonoBehaviour {
	private int score;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		// Every Player entry awards a point and 10 coins and plays playanimatoin.
		if( col.gameObject.tag == "Player")
		{
			playanimatoin.once = true;
			GameManager.Points = GameManager.Points+1;
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins")+10);
		}
	}
}
