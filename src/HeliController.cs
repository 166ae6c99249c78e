/*
 * Flies the player aircraft each frame from a UI speed slider, two on-screen touch buttons for
 * climbing and descending, and either left/right buttons or tilt input, moving the transform
 * directly rather than applying forces. Start places it for the saved level, then Update runs a
 * take-off roll until FlyNow or a speed above 10 switches it to free flight. The collision
 * callbacks count boundary hits, apply damage and run the timers for the finish and boundary
 * zones. OnGUI first shows a control-choice screen that freezes time until a scheme is picked.
 * Speed, altitude, angle, timers and distance to finish are kept in static fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeliController : MonoBehaviour
{
		public GameObject finish;
		/// <summary>
		/// Last non-zero horizontal input seen in flight; it keeps its old value while the input is
		/// zero.
		/// </summary>
		public static float tilt = 0;
		int rand;
		public float speedmax = 30.0f;
		public float heightSpeedMax = 20.0f;
		public float reverseSpeedMax = -5.0f;
		public float heightReverseSpdMax = -10.0f;
		/// <summary>
		/// World Y of the aircraft, copied at the start of every Update.
		/// </summary>
		public static float altitude = 0;
		public float blastSpeed = 20.0f;
		public Text staystraight_text;
		public Image myredimage;
		public Menu staybar;
		public Menu staybar1;
		Vector3 rot;
		/// <summary>
		/// Eased toward 30 or 20 while the up button is held, toward -30 while down is held, and
		/// toward 6 when neither is held and speed is above 3.
		/// </summary>
		public static float angle = 0;

		Vector3 input;
		Vector3 fixedPosition;
		/// <summary>
		/// Finger ID that currently owns the up button, or -1 when no finger holds it; backFID does
		/// the same for the down button.
		/// </summary>
		int forwardFID = -1;
		int backFID = -1;
		int waterFID = -1;
		Rect RectForward;
		/// <summary>
		/// The N rects are the released look and the P rects are the slightly larger pressed look;
		/// RectForward and RectBack point at one of them and serve as both the hit-test area and
		/// the draw area.
		/// </summary>
		Rect RectForwardN, RectForwardP;
		Rect RectBack;
		Rect RectBackN, RectBackP;
		Rect RectStart;
		Rect RectWater;
		Rect RectWaterP, RectWaterN;

		public Transform myBody;
		public AudioSource heliAudio;
		public Material lightMat;
		AudioClip waterFX;
		Texture Forward, Back, startT, waterT;
		public Texture Blockage;
		/// <summary>
		/// UpperY and LowerY bound the height: Update keeps Y 0.1 inside them every frame.
		/// </summary>
		public float UpperY;
		public float LowerY;
		bool bound;

		bool fly;
		bool move;
		[HideInInspector]
		public bool start;
		public static bool started;
		public static float tiltInfo;
		Vector2 hitPoint;
		FlightOnHit terrainDestroy;
		/// <summary>
		/// Set once speed passes 10; after that a slider value below 1 above height 10 turns on
		/// goDown.
		/// </summary>
		bool canGoDown;
		public static float currentSpeed;
		float currentHeightSpd;
		/// <summary>
		/// Nose pitch in degrees, written to myBody's local X rotation every frame.
		/// </summary>
		float bodyRotationX;
		float haloTime;
		bool buttonClicked;
		public Slider sliderValues;
		AudioClip collisionFX;

		/// <summary>
		/// Descent mode: forward speed bleeds off and the aircraft sinks along a forward-and-down
		/// path.
		/// </summary>
		bool goDown;
		/// <summary>
		/// True until speed first exceeds 10; while true, the start branch taxis forward at slider
		/// speed.
		/// </summary>
		bool oneTime;
		bool buttonPress;
	
		float takeOffSpeed;
		bool takeOff;
		/// <summary>
		/// Current engine pitch for the camera's AudioSource, eased toward a target chosen by speed
		/// band.
		/// </summary>
		float audioLerp;
		float landingDistance;
		public GameObject[] wheels;
		public GameObject buttonLeft;
		public GameObject buttonRight;

		bool wheelCollider;
		/// <summary>
		/// moveLeft is 0 or negative and moveRightButton is 0 or positive; the button handlers set
		/// both and Update reads them.
		/// </summary>
		float moveLeft;
		float moveRightButton;
		public Texture controlsBg;
		/// <summary>
		/// While true, OnGUI shows the control-choice screen and holds Time.timeScale at 0.
		/// </summary>
		bool selectControls;
		/// <summary>
		/// 0 before a choice, 1 for on-screen left/right buttons, 2 for tilt or axis input.
		/// </summary>
		int controls;public GUISkin gameSkin;
		public Texture controlsLabel;
		/// <summary>
		/// Seconds spent touching a Finish collider; boundaryTimer counts the same for boundry
		/// colliders.
		/// </summary>
		public static float timer;
		public static float boundaryTimer;
		public GameObject[] leftRightButtons;
		public static float bodyRotationMobile;
		public static float distfinish=0;
		/// <summary>
		/// Resets state and places the aircraft for the saved level. It sets the passenger total,
		/// position and a yaw offset relative to the current rotation. A level outside 1 to 8
		/// leaves the transform and the passenger total unchanged.
		/// </summary>
		void Start () {
		timer=0f;
		selectControls=true;
		boundaryTimer=0f;
		moveLeft=0f;
		moveRightButton=0f;
		sliderValues.GetComponent<Slider>().value=12f;
		switch(PlayerPrefs.GetInt("level")){
		case 1:
			GameManager.totalpessengers=138;
			this.transform.position=new Vector3(-472.83f,22.03f,322.9f);
		break;
		case 2:
			GameManager.totalpessengers=240;
			this.transform.position=new Vector3(-300.3f,47.6f,291.2f);
			this.transform.rotation=Quaternion.Euler(this.transform.rotation.eulerAngles.x,this.transform.rotation.eulerAngles.y - 100,this.transform.rotation.eulerAngles.z);
		break;
		case 3:
			GameManager.totalpessengers=268;
			this.transform.position=new Vector3(89.7f,111.6f,358.9f);
			this.transform.rotation=Quaternion.Euler(this.transform.rotation.eulerAngles.x,this.transform.rotation.eulerAngles.y - 100,this.transform.rotation.eulerAngles.z);
		break;
		case 4:
			GameManager.totalpessengers=177;
			this.transform.position=new Vector3(291.34f,173.8f,566.18f);
			this.transform.rotation=Quaternion.Euler(this.transform.rotation.eulerAngles.x,this.transform.rotation.eulerAngles.y - 100,this.transform.rotation.eulerAngles.z);
		break;
		case 5:
			GameManager.totalpessengers=89;
			this.transform.position=new Vector3(337.2f,181f,695.9f);
			this.transform.rotation=Quaternion.Euler(this.transform.rotation.eulerAngles.x,this.transform.rotation.eulerAngles.y - 100,this.transform.rotation.eulerAngles.z);
		break;
		case 6:
			GameManager.totalpessengers=127;
			this.transform.position=new Vector3(692.22f,180.44f,503.57f);
			this.transform.rotation=Quaternion.Euler(this.transform.rotation.eulerAngles.x,this.transform.rotation.eulerAngles.y - 50,this.transform.rotation.eulerAngles.z);
		break;
		case 7:
			GameManager.totalpessengers=280;
			this.transform.position=new Vector3(682.0f,179.3f,-55.1f);
			this.transform.rotation=Quaternion.Euler(this.transform.rotation.eulerAngles.x,this.transform.rotation.eulerAngles.y + 5,this.transform.rotation.eulerAngles.z);
		break;
		case 8:
			 GameManager.totalpessengers=190;
			this.transform.position=new Vector3(98.8f,258.6f,-589.3f);
			this.transform.rotation=Quaternion.Euler(this.transform.rotation.eulerAngles.x,this.transform.rotation.eulerAngles.y + 40,this.transform.rotation.eulerAngles.z);
		break;
		}
		oneTime = true;
		goDown = false;
		buttonPress = false;
		canGoDown = false;
		sliderValues.enabled = false;
		takeOff = false;
		audioLerp = 0.7f;
		wheelCollider = false;
		lightMat.color = new Color(0.53f, 0.53f, 0.53f, 0.53f);
		// Captured after level placement; the not-started branch of Update pins the aircraft here,
		// and slow collisions move it.
		fixedPosition = transform.position;
		
		// A zero clip speed freezes the animation; the not-started branch reads this speed to
		// decide whether heliAudio plays.
		GetComponent<Animation>()[GetComponent<Animation>().clip.name].speed = 0.0f;
		fly = false;
		move = false;
		start = true;
		started = true;
		currentHeightSpd = 0;
		bodyRotationX = 0;
		haloTime = 0;
		takeOffSpeed=0;
		// Working copy of the local rotation: Update edits its roll and yaw, then writes it back
		// at the end of every frame.
		rot = transform.localEulerAngles;
		// Both button sides scale with Screen.height, so the buttons stay square on any aspect
		// ratio, while X follows Screen.width to pin them at the right edge; at 1920x1080 the up
		// button sits at (1632, 648) and is 194.4 pixels wide. GUI rects measure Y from the top.
		RectForwardN = new Rect (Screen.width * 0.85f, Screen.height * 0.6f, Screen.height * 0.18f, Screen.height * 0.18f);
		RectForwardP = new Rect (Screen.width * 0.85f, Screen.height * 0.6f, Screen.height * 0.205f, Screen.height * 0.19f);
		RectForward = RectForwardN;
		RectBackN = new Rect (Screen.width * 0.85f, Screen.height * 0.8f, Screen.height * 0.18f, Screen.height * 0.18f);
		RectBackP = new Rect (Screen.width * 0.85f, Screen.height * 0.8f, Screen.height * 0.205f, Screen.height * 0.19f);
		RectBack = RectBackN;
		RectWaterN = new Rect (Screen.width * 0.812f, Screen.height * 0.75f, Screen.height * 0.2f, Screen.height * 0.2f);
		RectWater = RectWaterN;
		GetComponent<AudioSource>().clip = waterFX;
		// Overrides the Inspector value. speedmax only scales pitch targets here, for example
		// speedmax * 8 = 140 degrees.
		speedmax = 17.5f;
		}

		public void StopAnimation () {
		GetComponent<Animation>()[GetComponent<Animation>().clip.name].speed = 0.0f;
		GetComponent<Animation>().Stop ();
		heliAudio.Stop ();
		}

		/// <summary>
		/// Ends the take-off roll. The slider range becomes 13 to 15, which keeps speed above the
		/// threshold of 10 in Update, and fly is set so the take-off block stops repeating. The
		/// pitch eases toward -6.2 / 17.5 * 8, about -2.83.
		/// </summary>
		void FlyNow()
		{
		GameObject.Find ("Main Camera").GetComponent<JetSounds> ().AfterTakeOff ();
		bodyRotationX = Mathf.Lerp (bodyRotationX, -takeOffSpeed / speedmax * 8, Time.deltaTime*1.2f);
		sliderValues.GetComponent<Slider>().minValue = 13;
		sliderValues.GetComponent<Slider>().maxValue = 15;
		currentSpeed=sliderValues.GetComponent<Slider> ().value;
		fly = true;
		}

		/// <summary>
		/// Loads textures and clips by resource name; this runs before Start, which needs waterFX
		/// to be loaded already.
		/// </summary>
		void Awake () {
		terrainDestroy = gameObject.GetComponent<FlightOnHit> ();
		Forward = Resources.Load ("DOWN@", typeof(Texture2D)) as Texture2D;
		Back = Resources.Load ("UP@", typeof(Texture2D)) as Texture2D;
		waterT = Resources.Load ("WATER PUMP@", typeof(Texture2D)) as Texture2D;
		startT = Resources.Load ("power,,@", typeof(Texture2D)) as Texture2D;
		collisionFX = Resources.Load ("CarCrash", typeof(AudioClip)) as AudioClip;
		waterFX = Resources.Load ("water sound pipe", typeof(AudioClip)) as AudioClip;
		}

		void Update () {
		Debug.Log (angle);
		bodyRotationMobile = bodyRotationX;
		distfinish=Vector3.Distance(this.gameObject.transform.position,finish.transform.position);
		altitude=this.transform.position.y;
		// Uses last frame's speed, because the slider is read below. Speeds above 14 aim the pitch
		// at 1.0, above 7 at 0.7, above 3 at 0.45 and below 3 at 0. A speed of exactly 3 matches
		// no band and keeps the pitch.
		if (currentSpeed > 14.0f) {
			audioLerp = Mathf.Lerp (audioLerp, 1.0f, Time.deltaTime * 0.4f);
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().pitch = audioLerp;
		
		} else if (currentSpeed > 7 && currentSpeed <= 14.0f) {
			audioLerp = Mathf.Lerp (audioLerp, 0.7f, Time.deltaTime * 0.4f);
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().pitch = audioLerp;
		
		} else if (currentSpeed > 3 && currentSpeed <= 7.0f) {
			audioLerp = Mathf.Lerp (audioLerp, 0.45f, Time.deltaTime * 0.4f);
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().pitch = audioLerp;
		
		} else if (currentSpeed < 3.0f) {
			audioLerp = Mathf.Lerp (audioLerp, 0f, Time.deltaTime * 0.4f);
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().pitch = audioLerp;
		
		}

		currentSpeed = sliderValues.GetComponent<Slider> ().value;
		// A slider value of 1 or more clears goDown; below 1 it is set only while higher than Y
		// 10.
		if (canGoDown) {
			if (currentSpeed < 1.0f) {
				if (transform.position.y > 10) {
					goDown = true;
				}
			} else {
				goDown = false;
			}
		} 

		myBody.localEulerAngles = new Vector3 (bodyRotationX, myBody.localEulerAngles.y, myBody.localEulerAngles.z);
		// FlightOnHit's terrain destruction is on only at 15 or more.
		if (currentSpeed >= 15.0f) {
			if (!terrainDestroy.terrainHitDestroy) {
				terrainDestroy.terrainHitDestroy = true;
			}
		} else {
			if (terrainDestroy.terrainHitDestroy) {
				terrainDestroy.terrainHitDestroy = false;
			}
		}

		if (start) {
			if (!fly) {
				// Take-off roll: takeOffSpeed eases toward 15 at 0.08 per smoothed second. From 0
				// at 60 fps it needs about 107 frames, roughly 1.8 s, to pass 2.
				if (!takeOff) {
					sliderValues.enabled = true;
					sliderValues.GetComponent<Slider> ().minValue = 3;
					float max = 15.0f;
					sliderValues.GetComponent<Slider> ().maxValue = max;
	
					if (sliderValues.GetComponent<Slider> ().value > 2.0f) {
						GameObject.Find ("Main Camera").GetComponent<JetSounds> ().BeforeTakeOff ();
				
						takeOffSpeed = Mathf.Lerp (takeOffSpeed, max, Time.smoothDeltaTime * 0.08f);
						transform.Translate (Vector3.forward * Time.smoothDeltaTime * takeOffSpeed * 2.0f);
					}
				}
				// Once past 2, takeOffSpeed is pinned at 6.2, so this climb-and-FlyNow block
				// repeats every frame until FlyNow sets fly.
				if (takeOffSpeed > 2.0f) {
					takeOff = true;
					takeOffSpeed = 6.2f;
					if (takeOff) {
						bodyRotationX = Mathf.Lerp (bodyRotationX, takeOffSpeed / speedmax * 16, Time.deltaTime * 0.8f);
						transform.Translate ((Vector3.forward + new Vector3 (0, 0.5f, 0)) * Time.smoothDeltaTime * 12f);
						RotateTyres.rotateTyre = true;
						Invoke ("FlyNow", 0.0f);
					}
				} 

			}
			// Speed above 10 switches to flight for good, because oneTime never becomes true
			// again.
			if (currentSpeed > 10.0f) {

				canGoDown = true;
				fly = true;
				oneTime = false;
		
			} else {
				if (oneTime) {
					transform.Translate (transform.forward * currentSpeed * Time.smoothDeltaTime*1.0f);
				}
			}
		} else {
			// Not started: the slider found by the name Slider2D is zeroed, the aircraft is held
			// at fixedPosition with its velocity cleared, and the engine sound follows the
			// animation speed.
			GameObject.Find ("Slider2D").GetComponent<Slider> ().value=0.0f;
			transform.position=(fixedPosition);
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			if (GetComponent<Rigidbody>().constraints == RigidbodyConstraints.None) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
			}
			if (GetComponent<Animation>() [GetComponent<Animation>().clip.name].speed == 0) {
				if (heliAudio.isPlaying) {
					heliAudio.Stop ();
				}
			} else {
				if (!heliAudio.isPlaying) {
					heliAudio.Play ();
				}
			}
		
		}

		if (this.transform.position.y <= LowerY) {
			this.transform.position = new Vector3 (this.transform.position.x, LowerY + 0.1f, this.transform.position.z);
		} else if (this.transform.position.y >= UpperY) {
			this.transform.position = new Vector3 (this.transform.position.x, UpperY - 0.1f, this.transform.position.z);
		}
		// Touch Y is flipped to match the top-origin GUI rects. A finger can claim a button only
		// when it starts on it, the button is free and the aircraft is flying. Claiming one button
		// releases the other, so up and down never act together. Pause blocks every phase.
		foreach (Touch touch in Input.touches) {
			Vector2 tpos = new Vector2 (touch.position.x, Screen.height - touch.position.y); 
			if (touch.phase == TouchPhase.Began && !Pause.paused) {

				if (RectForward.Contains (tpos) && forwardFID == -1 && fly) {
					forwardFID = touch.fingerId;
					RectForward = RectForwardP;
					backFID = -1;

					RectBack = RectBackN;
				} else if (RectBack.Contains (tpos) && backFID == -1 && fly) {
					backFID = touch.fingerId;
					if (transform.position.y > 3.0f) {
						transform.Translate (-Vector3.up * Time.deltaTime * currentSpeed);
					}
					RectBack = RectBackP;
					forwardFID = -1;
					RectForward = RectForwardN;
				} 
			} 
			// A finger held still on its button climbs at currentSpeed per second or descends at
			// 0.4 times it, and descent only happens above Y 3. A finger that slides off gives the
			// button back.
			if (touch.phase == TouchPhase.Stationary && !Pause.paused) {
				if (RectForward.Contains (tpos) && forwardFID == touch.fingerId) {
					if (currentSpeed > 3.0f) {
						angle = Mathf.Lerp (angle, 30, Time.deltaTime * 4);
						goDown = false;
						bodyRotationX = Mathf.Lerp (bodyRotationX, speedmax * 8, Time.deltaTime*0.5f);
					}
					currentHeightSpd = Mathf.Lerp (currentHeightSpd, (heightSpeedMax), Time.deltaTime*3.0f);
					transform.Translate (Vector3.up * Time.deltaTime * currentSpeed);

				
				} else if (forwardFID == touch.fingerId) {
					forwardFID = -1;
					RectForward = RectForwardN;
				}
				if (RectBack.Contains (tpos) && backFID == touch.fingerId) {
					if (currentSpeed > 3.0f) {
						goDown = false;
						angle = Mathf.Lerp (angle, -30, Time.deltaTime * 4);
						bodyRotationX = Mathf.Lerp (bodyRotationX, -speedmax * 8, Time.deltaTime*0.5f);
					
					}
					currentHeightSpd = Mathf.Lerp (currentHeightSpd, (heightReverseSpdMax), Time.deltaTime);
					if (transform.position.y > 3.0f) {
						transform.Translate (Vector3.down * Time.deltaTime * currentSpeed*0.4f);
					}
					
				} else if (backFID == touch.fingerId) {
					backFID = -1;
					RectBack = RectBackN;
				}
			} 
			// Same as the stationary case, but a moving finger climbs at only 0.4 times the speed
			// and aims angle at 20 instead of 30.
			if (touch.phase == TouchPhase.Moved && !Pause.paused) {
				if (RectForward.Contains (tpos) && forwardFID == touch.fingerId) {
					if (currentSpeed > 3.0f) {
						angle = Mathf.Lerp (angle, 20, Time.deltaTime * 4);
						goDown = false;
						bodyRotationX = Mathf.Lerp (bodyRotationX, speedmax * 8, Time.deltaTime*0.5f);
					}
					currentHeightSpd = Mathf.Lerp (currentHeightSpd, (heightSpeedMax), Time.deltaTime*3.0f);
					transform.Translate (Vector3.up * Time.deltaTime * currentSpeed*0.4f);

				} else if (forwardFID == touch.fingerId) {
					forwardFID = -1;
					RectForward = RectForwardN;
				}
					if (RectBack.Contains (tpos) && backFID == touch.fingerId) {
					if (currentSpeed > 3.0f) {
						angle = Mathf.Lerp (angle, -30, Time.deltaTime * 2.5f);
						goDown = false;
						bodyRotationX = Mathf.Lerp (bodyRotationX, -speedmax * 8, Time.deltaTime*0.5f);
					
					}
					currentHeightSpd = Mathf.Lerp (currentHeightSpd, (heightReverseSpdMax), Time.deltaTime);
					if (transform.position.y > 3.0f) {
						transform.Translate (Vector3.down * Time.deltaTime * currentSpeed*0.4f);
					}
					
				} else if (backFID == touch.fingerId) {
					backFID = -1;
					RectBack = RectBackN;
				}
			} 
			// Releases a button only when the finger lifts while still inside its rect.
			if (touch.phase == TouchPhase.Canceled && !Pause.paused) {
				if (RectForward.Contains (tpos) && forwardFID == touch.fingerId) {
					forwardFID = -1;
					RectForward = RectForwardN;
				}
				if (RectBack.Contains (tpos) && backFID == touch.fingerId) {
					backFID = -1;
					RectBack = RectBackN;
				}
			}
			if (touch.phase == TouchPhase.Ended && !Pause.paused) {
				if (RectForward.Contains (tpos) && forwardFID == touch.fingerId) {
					forwardFID = -1;
					RectForward = RectForwardN;
				}
				if (RectBack.Contains (tpos) && backFID == touch.fingerId) {
					backFID = -1;
					RectBack = RectBackN;
				}

			
			}
		}

		// With no button held above speed 3, the nose levels to 0 and the angle settles at 6.
		if (forwardFID == -1 && backFID == -1 ) {
			if (currentSpeed > 3.0f) {
				bodyRotationX = Mathf.Lerp (bodyRotationX, speedmax * 0, Time.deltaTime*1.0f);
				angle = Mathf.Lerp (angle, 6, Time.deltaTime * 2);
			}
		}
		// Bit 12 limits the ray to that layer. Within 2.5 units above such a surface and at a
		// speed between -1 and 1, forward movement stops and the speed is zeroed until the next
		// slider read.
		int layermask = 1 << 12;
		move = true;
		if (Physics.Raycast (transform.position,-Vector3.up,2.5f,layermask) && currentSpeed < 1.0f && currentSpeed > -1.0f) {
			move = false;
			currentSpeed=0.0f;
		}

		// Button scheme: if both buttons hold values, right wins because it is assigned last.
		// Android ignores the vertical axis.
		if (controls == 1) {
			if (moveLeft < 0.0f) {
				if (Application.platform == RuntimePlatform.Android) {
					input = new Vector3 (moveLeft, 0, 0);
				} else {
					input = new Vector3 (moveLeft, Input.GetAxis ("Vertical"), 0);
				}
			}
			if (moveRightButton > 0.0f) {
				if (Application.platform == RuntimePlatform.Android) {
					input = new Vector3 (moveRightButton, 0, 0);
				} else {
					input = new Vector3 (moveRightButton, Input.GetAxis ("Vertical"), 0);
				}
			}
			if (moveRightButton == 0.0f && moveLeft == 0.0f) {
				if (Application.platform == RuntimePlatform.Android) {
					input = Vector3.zero;
				} else {
					input = new Vector3 (0, Input.GetAxis ("Vertical"), 0);
				}
			}	
		} else if (controls == 2) {

			if (Application.platform == RuntimePlatform.Android) {
				input = AccelerometerCalibrator.CalliberatedInput;
			
			} else {
				input = new Vector3 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical"), 0);
			}

		}


		if (fly && move) {
			currentSpeed = GameObject.Find ("Slider2D").GetComponent<Slider> ().value;
			// Roll follows the horizontal input: a full right input of 1 tilts to -35 degrees.
			rot.z = Mathf.LerpAngle (rot.z, input.x * -35.0f, Time.deltaTime * 2);
			if (Application.isMobilePlatform) {
				// The absolute value is never negative, so on mobile only the goDown and forward
				// branches run.
				float mag = Mathf.Abs (input.y);
				if (mag < 0) {
					currentSpeed = Mathf.Lerp (currentSpeed, reverseSpeedMax * mag, Time.deltaTime);	
				} else {
					if (goDown) {
						currentSpeed = Mathf.Lerp (currentSpeed, 0, Time.deltaTime * 0.1f);
						// The nose eases toward -52.5 degrees (speedmax * 3), and the path drops
						// 0.6 units for each unit forward.
						bodyRotationX = Mathf.Lerp (bodyRotationX, -speedmax * 3, Time.deltaTime * 0.5f);
						GetComponent<Rigidbody> ().velocity = new Vector3 (0, -0.6f, 0);
						transform.Translate ((Vector3.forward + new Vector3 (0, -0.6f, 0)) * Time.deltaTime * 15);
					} else {
						Debug.Log ("Im Right Here");
						transform.Translate (Vector3.forward * Time.deltaTime * currentSpeed);
					}
				}
			} else {
				// A positive vertical input gives a negative mag, which skips forward movement
				// this frame; speed eases toward reverseSpeedMax * mag, so input 1 gives -5 * -1 =
				// 5.
				float mag = -input.y;
				if (mag < 0) {
					currentSpeed = Mathf.Lerp (currentSpeed, reverseSpeedMax * mag, Time.deltaTime);	
				} else {
					if (goDown) {
						// On desktop the descent stops at Y 1.
						if (transform.position.y > 1) {
							currentSpeed = Mathf.Lerp (currentSpeed, 0, Time.deltaTime * 0.1f);
							GetComponent<Rigidbody> ().velocity = new Vector3 (0, -0.6f, 0);
							transform.Translate ((Vector3.forward + new Vector3 (0, -0.6f, 0)) * Time.deltaTime * 15);
						}
					} else {
						transform.Translate (Vector3.forward * Time.deltaTime * currentSpeed);
					}
				}
			}
			tiltInfo = input.x;
			if (input.x != 0) {
				tilt = input.x;
				// The target is always the current yaw plus input.x * 40, so this is a turn rate:
				// an input of 1 turns about 80 degrees per second at any frame rate.
				rot.y = Mathf.LerpAngle (rot.y, input.x * 40.0f + rot.y, Time.deltaTime * 2);
			}
		}
		// Overwrites any other change to the local rotation made this frame.
		transform.localEulerAngles = rot;
		}

		void OnCollisionEnter (Collision col)
		{
		// Decides whether the crash sound plays when this method ends.
		bool ison=true;
		if (col.gameObject.tag == "boundry") {
				staystraight_text.text = "Waring! Follow the line, you are going to crash!";
				// The int overload excludes 3, so 1 or 2 deaths are added, and only while deaths
				// stay under the total minus 20; with 138 passengers that allows up to 119.
				rand = Random.Range (1, 3);
				if (GameManager.pessengersdied < GameManager.totalpessengers - 20) {
						playanimatoin1.once = true;
						GameManager.pessengersdied += rand;
				}
				myredimage.GetComponent<CanvasGroup> ().alpha = 1;
		} 
		if (col.gameObject.tag == "Environment") {
				gameObject.GetComponent<DamageManager> ().ApplyDamage (300, col.gameObject);
				ison = false;
		}
		if (col.gameObject.tag == "LandingPoint") {
				GameManager.LevelCleared=true;		
		}

		// A contact normal with Y of 0.9 or more means touching down from above, which stays
		// silent. A slow contact between -3 and 8 also zeroes height speed and moves fixedPosition
		// here. Faster contacts always make the sound, and exactly 8 matches neither branch.
		if (col.collider.tag != "Fire" && col.collider.tag != "Barrier") {
				foreach (ContactPoint point in col.contacts) {
		
						if (point.normal.y >= 0.9f) {
								ison = false;
						} 
				}
	
				if (currentSpeed < 8.0f && currentSpeed > -3) {
						currentHeightSpd = 0;
						fixedPosition = transform.position;
				} else if (currentSpeed > 8.0f || currentSpeed < -3) {
						ison = true;
				}
		} else {
				// Fire or Barrier: 200 damage below blastSpeed and 1000 at or above it.
				if (col.gameObject.tag != "Street") {
						if (currentSpeed < blastSpeed) {
								gameObject.GetComponent<DamageManager> ().ApplyDamage (200, col.gameObject);
						} else {
								gameObject.GetComponent<DamageManager> ().ApplyDamage (1000, col.gameObject);
						}

				}
		}

		if (ison && GetComponent<AudioSource>().enabled) {
				GetComponent<AudioSource>().PlayOneShot (collisionFX);
		}
		}

		/// <summary>
		/// Leaving any collider clears the warning and sets fly. Leaving Finish or a boundary also
		/// resets its timer, hides its bar and freezes the rigidbody completely.
		/// </summary>
		void OnCollisionExit (Collision other)
		{
		staystraight_text.text = string.Empty;
		myredimage.GetComponent<CanvasGroup> ().alpha = 0;
		if (other.gameObject.tag == "Finish") {
				timer = 0.0f;
				staybar.isOpen = false;
				GetComponent<Rigidbody>().freezeRotation = true;
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		} 
		if (other.gameObject.tag == "boundry") {
				boundaryTimer = 0.0f;
				staybar1.isOpen = false;
				GetComponent<Rigidbody>().freezeRotation = true;
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

		}
		bound = false;
		fly = true;
		}

		/// <summary>
		/// The timer check comes before the increment, so the frame that crosses 10 seconds still
		/// shows the bar and the next frame acts. Timing uses scaled time, so it stops while
		/// timeScale is 0. After a boundary passes 10 seconds, 300 damage is applied on every frame
		/// of contact.
		/// </summary>
		void OnCollisionStay (Collision other)
		{
		if (other.gameObject.tag == "Finish") {
				if (timer > 10.0f) {
					
						GameManager.LevelCleared = true;
						staybar.isOpen = false;
				}
				if (timer <= 10.0f) {
						timer += Time.deltaTime;
						staybar.isOpen = true;
				}

		}
		if (other.gameObject.tag == "boundry") {
				if (boundaryTimer > 10.0f) {

						GameManager.GameOver = true;
						staybar1.isOpen = false;
						gameObject.GetComponent<DamageManager> ().ApplyDamage (300, other.gameObject);
				}
				if (boundaryTimer <= 10.0f) {
						staybar1.isOpen = true;
						boundaryTimer += Time.deltaTime;
				}
		}
		}

		void OnGUI ()
		{
		if (selectControls) {
				// Reset to 0 on each GUI pass until a choice is made, because each button restores
				// timeScale to 1.
				Time.timeScale = 0;
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), controlsBg);
				GUI.DrawTexture (new Rect (Screen.width * 0.36f, Screen.height * 0.03f, Screen.width * 0.20f, Screen.height * 0.1f), controlsLabel);
				if (GUI.Button (new Rect (Screen.width * 0.2f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, gameSkin.customStyles [0])) {
						controls = 1;
						Time.timeScale = 1;
						selectControls = false;
			
				}
				if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, gameSkin.customStyles [1])) {
						controls = 2;
						// Calibration happens at the moment tilt is chosen, before the game
						// resumes.
						AccelerometerCalibrator.Calliberate ();
						Time.timeScale = 1;
						selectControls = false;
			
				}
		}
		// Hides the on-screen left/right buttons on every GUI pass while the tilt scheme is
		// active.
		if (controls == 2) {
				leftRightButtons [0].SetActive (false);
				leftRightButtons [1].SetActive (false);
		}
		if (!start) {
				GUI.DrawTexture (RectStart, startT);
		}
		// The up and down buttons are hidden while any pause, the choice screen, game over or
		// level cleared is active.
		if (!Pause.paused && !selectControls && !GameManager.GamePaused && !GameManager.GameOver && !GameManager.LevelCleared) {
				GUI.DrawTexture (RectForward, Forward);
				GUI.DrawTexture (RectBack, Back);

				if (bound) {
						GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.375f, Screen.width * 0.3f, Screen.width * 0.3f), Blockage);
				}
		}
		}

		/// <summary>
		/// Each call moves moveLeft a step toward -1: at 60 fps one call takes it from 0 to about
		/// -0.167. leftRight sets it back to 0, which Update reads as released.
		/// </summary>
		public void RightLeft ()
		{
		
		Debug.Log ("ButtonPressed");
				moveLeft = Mathf.Lerp (moveLeft, -1.0f, Time.smoothDeltaTime * 10);
		}
		public void leftRight () {
		
		moveLeft = 0; 
		}

		/// <summary>
		/// Mirrors RightLeft toward +1; moveRight resets it to 0.
		/// </summary>
		public void MoveRight ()
		{
				
				moveRightButton = Mathf.Lerp (moveRightButton, 1.0f, Time.smoothDeltaTime * 10);
		}

		public void moveRight() {
		Debug.Log ("ButtonUnPressed");
		moveRightButton = 0; 
		}

		/// <summary>
		/// Restores the started state that the not-started branch of Update holds back.
		/// </summary>
		public void startgame ()
		{
		start = true;
		started = true;
		}

	}
