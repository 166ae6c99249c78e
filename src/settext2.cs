using UnityEngine;

using UnityEngine.UI;
public class settext2 : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shows the stored coin total, not the animated coins_count.
		GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
	}
}
