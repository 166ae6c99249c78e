/*
 * Drives two landing pads, told apart by their GameObject name. LandingPoint1 becomes visible and
 * touchable once FireScript.fireHealth reaches 0. Landing on it fades to black and swaps the
 * player helicopter for an animated copy; near the end of that animation the screen fades again
 * and the real helicopter comes back. LandingPoint2 activates once the first pad is reached, and
 * landing there ends with Pause.Missioncomplete. The reached and animation flags are static, so
 * both pads and LevelTimer share them.
 */
using UnityEngine;
using System.Collections.Generic;

public class LandingPoint : MonoBehaviour {

	private GameObject heli;
	private GameObject heliWithAnim;
	private GameObject mainCamera;

	public Pause plane; 

	private Texture2D blackT;
	private string name;
	private static bool animStarted;
	public static bool reachedSecondLP; 
	public static bool reachedFirstLP;
	private bool activated;
	private bool showBlack;
	private bool timerON;
	private bool fireTextShown;
	private bool land1TextShown;
	private bool land2TextShown;
	private float blackAlpha;
	private float timer;
	private float textShowTimer;
	private static Dictionary<string,int> hb;

	void Start () {

		// This name field hides Object.name, and the switch and trigger checks compare against it,
		// so renaming a pad object changes its role.
		name = gameObject.name;
		Disable ();

		reachedFirstLP = false;
		reachedSecondLP = false;
		activated = false;
		showBlack = false;
		timerON = false;
		animStarted = false;
		fireTextShown = false;
		land1TextShown = false;
		land2TextShown = false;


		blackAlpha = 0;
		timer = 0;
		textShowTimer = 0f;
	}

	void Awake()
	{	
		blackT = Resources.Load ("Black",typeof(Texture2D)) as Texture2D;
		
		heli = GameObject.Find ("Gunship");
		heliWithAnim = GameObject.Find ("HeliForAnimation");
		mainCamera = GameObject.Find ("Main Camera");

	}

	void Disable()
	{
		gameObject.GetComponent<CapsuleCollider>().enabled = false;
		gameObject.GetComponent<MeshRenderer>().enabled = false;
		gameObject.tag = "Untagged";
	}

	void Enable()
	{
		gameObject.GetComponent<CapsuleCollider>().enabled = true;
		gameObject.GetComponent<MeshRenderer>().enabled = true;
		gameObject.tag = "LandingPoint";
	}

	
	void Update () {


		if(FireScript.fireHealth == 0 && !land1TextShown)
		{
			textShowTimer = 0f;
			land1TextShown = true;
		}

		if(!fireTextShown)
		{
			textShowTimer += Time.deltaTime;
			
			if(textShowTimer >= 6)
			{
				textShowTimer = 0;
				fireTextShown = true;
			}
			
		}else if(fireTextShown && (textShowTimer < 6))
		{
			textShowTimer += Time.deltaTime;
		}else{

		}


		if(timerON)
		{		
			timer += Time.deltaTime;
			
			// After three seconds of fade, the screen is held fully black at alpha 1 and the
			// fade-out begins. The animated helicopter, the real helicopter and the camera swap on
			// the same frame.
			if(timer >= 3)
			{
				timerON = false;
				timer = 0;
				showBlack = false;
				
				blackAlpha = 1;

				if(reachedSecondLP)
					plane.Missioncomplete ();
				
				// The first time the timer expires, the animated copy appears at the real
				// helicopter's pose. The next time, after the animation, the swap is reversed, and
				// the activeInHierarchy checks stop either direction from repeating.
				if(!animStarted && !heliWithAnim.activeInHierarchy)
				{
					animStarted = true;
					
					heliWithAnim.SetActive (true);
					heliWithAnim.transform.position = heli.transform.position;
					heliWithAnim.transform.rotation = heli.transform.rotation;
					
					heli.SetActive (false);
					mainCamera.SetActive (false);
					
				}else if(animStarted && heliWithAnim.activeInHierarchy){

					heliWithAnim.SetActive (false);
					
					heli.SetActive (true);
					mainCamera.SetActive (true);
					
				}
					
				
				
			}
			
			
		}
		
		
		if(animStarted)
		{
			// A normalizedTime of 0.9 means 90% through the default clip. This restarts the fade
			// and the three-second timer, which later restores the real helicopter.
			if(heliWithAnim.GetComponent<Animation>()[heliWithAnim.GetComponent<Animation>().clip.name].normalizedTime >= 0.9f)
			{	
				showBlack = true;
				blackAlpha = 0;
				timerON = true;
				timer = 0;
				
			}	
		}
		
		
		//Fade In and Out looks
		if(showBlack)
		{
			// Lerping toward 1.2 instead of 1 lets alpha actually cross 1 rather than approach it
			// forever. At a deltaTime of 0.02, the first step from 0 gives 0.024.
			blackAlpha = Mathf.Lerp (blackAlpha, 1.2f, Time.deltaTime);
			
			if(blackAlpha >= 1)
			{
				blackAlpha = 1;
				// Clearing start also makes OnTriggerStay ignore the helicopter, because that
				// check requires start to be true.
				heli.GetComponent<HeliController>().start = false;
			}
			
		}else{
			
			
			// The fade-out aims at -0.2, at half speed, so alpha reaches 0 in finite time.
			blackAlpha = Mathf.Lerp (blackAlpha, -0.2f, Time.deltaTime * 0.5f);
			
			if(blackAlpha <= 0)
			{
				blackAlpha = 0;
				
				if(animStarted && heli.activeInHierarchy && !reachedSecondLP && !land2TextShown)
				{
					land2TextShown = true;
					textShowTimer = 0f;
				}
				
				if(reachedSecondLP)
				{
					this.enabled = false;
					return;
				}
				
			}
			
		}


		switch(name){

		case "LandingPoint1":
			if(FireScript.fireHealth == 0)
			{
				if(!reachedFirstLP && !activated)
				{
					Enable ();
					activated = true;
				}
				
				if(reachedFirstLP && activated)
				{
					Disable ();
					activated = false;
				}

			}

			break;

		case "LandingPoint2":

			// The second pad turns on once, on the frame after the first pad is reached, and
			// nothing here clears activated again.
			if(reachedFirstLP && !activated)
			{
				activated = true;
				Enable ();
			}

			break;

		}//end of switch




	}


	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Player" && other.GetComponent<HeliController>().start)
		{	

				if(name == "LandingPoint1")
				{
					reachedFirstLP = true;

					showBlack = true;
					blackAlpha = 0;
					timerON = true;
					timer = 0;
				}				
			
				if(name == "LandingPoint2")
				{
					Disable ();
					reachedSecondLP = true;
					
					showBlack = true;
					blackAlpha = 0;
					timerON = true;
					timer = 0;
				}				
			
		}

	}

	void OnGUI()
	{
		if(showBlack)
		{
			GUI.color = new Color(1,1,1,blackAlpha);
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),blackT);		
		}else{

			if(blackAlpha > 0)
			{
				GUI.color = new Color(1,1,1,blackAlpha);
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),blackT);		
			}
		
		}
	}
}
