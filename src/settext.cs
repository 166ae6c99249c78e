using UnityEngine;
using UnityEngine.UI;

public class settext : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shows GameManager.Points, refreshed every frame.
		GetComponent<Text>().text = GameManager.Points.ToString();	
	}
}
