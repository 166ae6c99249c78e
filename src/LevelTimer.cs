/*
 * Counts the level's time limit down while the first landing pad is still unreached and shows the
 * whole seconds left. At zero it calls Pause.GameOver, guarded by Pause.Gameover.
 */
using UnityEngine;

public class LevelTimer : MonoBehaviour {

	public GUIStyle timerText;
	public float timer = 60;

	private Pause pause;

	// Use this for initialization
	void Start () {
	
		timerText.fontSize = Screen.width * 75 / 1000;

	}

	void Awake()
	{
		pause = gameObject.GetComponent<Pause> ();
	}

	// Update is called once per frame
	void Update () {
		
		if(!LandingPoint.reachedFirstLP)
		{
			timer -= Time.deltaTime;
		}

		// Clamping to 0 keeps the shown number from going negative.
		if(timer <= 0 && !Pause.Gameover)
		{
			timer = 0;
			pause.GameOver ();
		}
	}

	void OnGUI()
	{
		if(!Pause.paused && !LandingPoint.reachedFirstLP)
		{
			GUI.color = new Color(1,1,1,0.75f);
			GUI.Label(new Rect(Screen.width * 0.370f, Screen.height * 0.025f, Screen.width * 0.250f, Screen.height * 0.25f),
			          "" + Mathf.FloorToInt (timer),timerText);
		}
	}
}
