/*
 * Shows a coin total that counts up toward the saved coins. count starts the count-up and plays a
 * sound only when the shown total is behind. Update then adds one per frame until it reaches
 * coins, snapping to that value.
 */
using UnityEngine;
using UnityEngine.UI;
public class counter_coins : MonoBehaviour {
	private bool show;
	private AudioSource myaudio;
	// Use this for initialization
	void Start () 
	{
		myaudio = GetComponent<AudioSource>();
		show = false;
		GetComponent<Text>().text = "COINS: " + PlayerPrefs.GetInt("coins_count").ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(show)
		{
			if(PlayerPrefs.GetInt("coins_count")< PlayerPrefs.GetInt("coins"))
			{
				PlayerPrefs.SetInt("coins_count", PlayerPrefs.GetInt("coins_count")+1);
			}
			else
			{
				PlayerPrefs.SetInt("coins_count", PlayerPrefs.GetInt("coins"));
				show = false;
			}
		}
		GetComponent<Text>().text = "COINS: " + PlayerPrefs.GetInt("coins_count").ToString();
	}
	public void count()
	{
		if(PlayerPrefs.GetInt("coins_count") < PlayerPrefs.GetInt("coins"))
		{
			show = true;
			myaudio.Play();
		}
	}
}
