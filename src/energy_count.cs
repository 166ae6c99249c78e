/*
 * Shows the saved energy as a percentage and refills it by spending coins. Start sets energy to
 * 100 the first time it runs, recorded by energy_once. count starts a refill when energy is below
 * 100, and Update carries it out frame by frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class energy_count : MonoBehaviour {
	private bool show;
	private AudioSource myaudio;
	void Start () 
	{
		if(PlayerPrefs.GetInt("energy_once") == 0)
		{
			PlayerPrefs.SetInt("energy", 100);
			PlayerPrefs.SetInt("energy_once",1);
		}
		myaudio = GetComponent<AudioSource>();
		show = false;
		GetComponent<Text>().text = PlayerPrefs.GetInt("energy").ToString() + "%";
	}
	void Update () 
	{
		if(show)
		{
			// Refill adds 1% per frame at 2 coins each, so 40% to 100% costs 120 coins; it stops when
			// fewer than 2 coins are left.
			if(PlayerPrefs.GetInt("energy")< 100 && PlayerPrefs.GetInt("coins") >= 2)
			{
				myaudio.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")+1);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins")-2);
				// Lowering coins_count as well keeps the coin counter's shown total matched to the
				// coins spent.
				PlayerPrefs.SetInt("coins_count", PlayerPrefs.GetInt("coins_count")-2);
			}
			else
			{
				show = false;
			}
		}
		GetComponent<Text>().text = PlayerPrefs.GetInt("energy").ToString() + "%";
	}
	public void count()
	{
		if(PlayerPrefs.GetInt("energy") < 100)
		{
			show = true;
		}
	}
}
