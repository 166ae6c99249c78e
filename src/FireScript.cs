/*
Attach this script to a fire prefab with 2 particle systems called outerCore and innerCore as children 
*/
using UnityEngine;

public class FireScript : MonoBehaviour
{
	public GameObject outerCore, innerCore, smoke; //The two fire particle system objects and the smoke object. They can be found as child objects of the fire prefab.
    /// <summary>
    /// Static, so every fire shares one value; each fire's Start resets it to 10000.
    /// </summary>
    public static int fireHealth = 10000; //This is the fire's health
	Texture2D fireHealthTex; //GUI texture to display on the screen to show fire's health
	AudioClip fireExtinguished;
	float fireHealthTexWidth; //This variable is used to show decreasing health of the fire
	/// <summary>
	/// Each threshold below changes the emitters once, since the cuts are relative to current
	/// values.
	/// </summary>
	bool below75, below50, below25, done; //Just used to make sure certain changes in the fire are not registered over and over again.
	bool lerpVal;
	float val;
	public static bool paused;
	Color fireHealthColor;
	public static bool started = true;
	// Use this for initialization
	void Start ()
	{
		gameObject.tag = "Fire";
		fireHealth = 10000; //initial value set
    	below75=false; 
    	below50=false; 
    	below25=false;
		done = false;
		paused = false;
		lerpVal=false;
		val = 0;
		fireHealthTexWidth = 1;
		fireHealthColor = Color.white;
	}
	
	void Awake ()
	{
		fireHealthTex = Resources.Load("Rectangle 1 copy 18", typeof(Texture2D)) as Texture2D;
	    fireExtinguished = Resources.Load("FireExtinguished", typeof(AudioClip)) as AudioClip;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(lerpVal)
		{
			// Aiming at 1.2 lets val actually reach 1; from 0 that takes about 89 frames.
			val = Mathf.Lerp(val, 1.2f, 0.02f);
			if(val>=1)
			{
				lerpVal=false;	
				val=1;
			}
			// Hit flash: red at val 0, fading back to white at 1.
			fireHealthColor = new Color(1,val,val);
		}
		
		if(Pause.paused && !paused)
			paused = true;
		
		if(!Pause.paused && paused)
			paused = false;
		
		
		// Float division keeps the fraction; the bar closes about 10% of the gap each frame.
		fireHealthTexWidth = Mathf.Lerp(fireHealthTexWidth, fireHealth/10000f, 0.099999994f); //decrement health bar with lerp for smoother decrement
		
		if((!below75)&&(fireHealth<7000))
		{	
			// Cuts compound: after all three steps emission is 0.5 × 0.65 × 0.5 = 16.25% of the
			// original.
			outerCore.GetComponent<ParticleEmitter>().maxEmission -= outerCore.GetComponent<ParticleEmitter>().maxEmission*0.5f;
			outerCore.GetComponent<ParticleEmitter>().minEmission -= outerCore.GetComponent<ParticleEmitter>().minEmission*0.5f;
			innerCore.GetComponent<ParticleEmitter>().maxEmission -= innerCore.GetComponent<ParticleEmitter>().maxEmission*0.5f;
			innerCore.GetComponent<ParticleEmitter>().minEmission -= innerCore.GetComponent<ParticleEmitter>().minEmission*0.5f;
			below75 = true;
		}

	
		if((!below50)&&(fireHealth<5000))
		{	
			outerCore.GetComponent<ParticleEmitter>().maxEmission -= outerCore.GetComponent<ParticleEmitter>().maxEmission*0.35f;
			outerCore.GetComponent<ParticleEmitter>().minEmission -= outerCore.GetComponent<ParticleEmitter>().minEmission*0.35f;
			innerCore.GetComponent<ParticleEmitter>().maxEmission -= innerCore.GetComponent<ParticleEmitter>().maxEmission*0.35f;
			innerCore.GetComponent<ParticleEmitter>().minEmission -= innerCore.GetComponent<ParticleEmitter>().minEmission*0.35f;
			below50 = true;
		}
		
		
		if((!below25)&&(fireHealth<2500))
		{	
			outerCore.GetComponent<ParticleEmitter>().maxEmission -= outerCore.GetComponent<ParticleEmitter>().maxEmission*0.50f;
			outerCore.GetComponent<ParticleEmitter>().minEmission -= outerCore.GetComponent<ParticleEmitter>().minEmission*0.50f;
			innerCore.GetComponent<ParticleEmitter>().maxEmission -= innerCore.GetComponent<ParticleEmitter>().maxEmission*0.50f;
			innerCore.GetComponent<ParticleEmitter>().minEmission -= innerCore.GetComponent<ParticleEmitter>().minEmission*0.50f;
			outerCore.GetComponent<ParticleEmitter>().maxSize -= outerCore.GetComponent<ParticleEmitter>().maxSize*0.5f;
			innerCore.GetComponent<ParticleEmitter>().maxSize -= innerCore.GetComponent<ParticleEmitter>().maxSize*0.5f;
			below25 = true;
		}
		
		
		// Exact zero is reachable only because OnParticleCollision clamps health at 0.
		if((!done)&&(fireHealth==0))
		{	
			gameObject.tag = "Untagged"; 
			outerCore.GetComponent<ParticleEmitter>().emit = false;
			innerCore.GetComponent<ParticleEmitter>().emit = false;
			smoke.transform.localPosition = Vector3.zero;
			done = true;
			// Needs an AudioSource on this object; skipped if the clip failed to load.
			if(fireExtinguished) 
				GetComponent<AudioSource>().PlayOneShot(fireExtinguished);
		}
	}
	
	/*
	This function is a collision detection similar to OnCollisionEnter, except that it is specifically for particles which is why we need the particles' tag to reduce fires' health
	*/
	void OnParticleCollision(GameObject other) 
	{
      	if(other.tag == "Water") 
			{
				fireHealth -= 10;
				lerpVal=true;
				val=0;
			}
		// Clamped so health never goes below 0 and the zero check in Update matches.
		if (fireHealth <= 0) 
			{
				fireHealth = 0;
			}
   	}
	
	/*
	This function displays the fireHealth Texture on screen
	*/
	void OnGUI()
	{
		GUI.color = fireHealthColor;
		// At full health the bar spans 23.75% of screen width, starting 37.5% across.
		if(started && !paused)
			GUI.DrawTexture(new Rect(Screen.width*0.375f, Screen.height*0.067f, Screen.width*0.2375f*fireHealthTexWidth, Screen.height*0.0225f), fireHealthTex);
	}
}
