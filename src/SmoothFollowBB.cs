/*
 * Places a camera relative to the object tagged Player and lets touches on an on-screen button
 * cycle through three views. Update reads touches, picks the height, distance and angle for the
 * current view, and eases the lerp values toward them. LateUpdate then places the camera from
 * those values after the target has moved. OnGUI draws the button, enlarged while touched, when
 * the static show flag is set.
 */
using UnityEngine;

public class SmoothFollowBB : MonoBehaviour {
	
	private float distance = 10.0f;
	private float height = 1.0f;
	private Transform target;
	public static bool show = true;
	private Texture2D camButtonT;
	private Rect camRect;
	private Rect camRectP;
	private Rect camRectN;
	
	private float dist;
	private float ht;
	private float angle;
	
	private float lerpDist;
	private float lerpHeight;
	private float lerpAngle;
	
	public int camPos=0;
	
	void Awake ()
	{
		target = GameObject.FindGameObjectWithTag("Player").transform;
	}
	void Start () {
		dist = HeliController.currentSpeed;
		ht = height;
		angle = 6.0f;
		lerpDist = dist;
		lerpHeight = ht;
		lerpAngle = angle;
		camButtonT = Resources.Load ("CAM@", typeof(Texture2D)) as Texture2D;
		camRectN = new Rect (Screen.width*0.85f, Screen.height*0.025f, Screen.width*0.1f, Screen.width*0.1f);
		camRectP = new Rect (Screen.width*0.84f, Screen.height*0.04f, Screen.width*0.12f, Screen.width*0.12f);
		camRect = camRectN;
	}
	
	void LateUpdate () {
		
		if(!target) {
			Destroy(gameObject);
			return;
		}
		// A negative lerpDist, as in view 1 with -5, puts the camera in front of the target rather
		// than behind it.
		transform.position = target.position - target.forward* lerpDist + Vector3.up * lerpHeight;
		transform.LookAt(target);
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x - lerpAngle, target.localEulerAngles.y, transform.localEulerAngles.z);
	}
	
	void Update () {
		//code to step the views through the camera button
		foreach(Touch t in Input.touches){
			// Touch positions count from the bottom of the screen while GUI rects count from the
			// top, so y is flipped.
			Vector2 t2 = new Vector2(t.position.x,Screen.height-t.position.y);
			if(camRect.Contains(t2)){
				camRect = camRectP;
				if(t.phase == TouchPhase.Ended){
					// The view advances only on release, so a held touch changes it once; modulo 3
					// wraps view 2 back to 0.
					camPos = (camPos+1)%3;
				}
			}
			else{
				camRect = camRectN;
			}
		}
		if(Input.touchCount==0){
			camRect = camRectN;
		}
		switch(camPos)	{
			//0 follow cam
		case 0:
			ht = 2.0f;
			dist = Mathf.Clamp(HeliController.currentSpeed,12,18);
			angle = 40f;
			break;
			//1 behind cam
		case 1:
			ht = 0.0f;
			dist = -5.0f;
			angle = 0f;
			break;
			//2 top cam
		case 2:
			ht = 13.0f;
			dist = 0.5f;
			angle = 0f;
			break;
		}
		
		lerpDist = Mathf.Lerp(lerpDist, dist, Time.deltaTime * 2f);
		lerpHeight = Mathf.Lerp(lerpHeight, ht, Time.deltaTime * 2f);
		lerpAngle = Mathf.Lerp(lerpAngle, HeliController.angle, Time.deltaTime * 2f);
		
	}
	void OnGUI(){
		if(show){
			GUI.DrawTexture(camRect, camButtonT);
		}
	}
}
