/*
 * Shakes a camera in short bursts while it is more than 10 units from the finish object. Awake
 * sets the shake strength from the saved level, 1 to 8, and any other level keeps the inspector
 * value. It also starts a timer that refills shake to 0.1 every 2 seconds after a 3-second delay.
 * LateUpdate jitters the position and drains shake by decreaseFactor per second.
 */
using UnityEngine;

public class camerashake : MonoBehaviour
{
	
	public Transform camTransform;
	public float shake = 0f;
	public float shakeAmount = 0f;
	private Vector3 originalPos;
	public float decreaseFactor = 1.0f;
	public GameObject finish;
	private float dist;
	void Awake()
	{
		switch(PlayerPrefs.GetInt("level"))
		{
		case 1:
			shakeAmount = 0.1f;
			break;
		case 2:
			shakeAmount = 0.2f;
			break;
		case 3:
			shakeAmount = 0.22f;
			break;
		case 4:
			shakeAmount = 0.25f;
			break;
			case 5:
			shakeAmount = 0.28f;
			break;
			case 6:
			shakeAmount = 0.35f;
			break;
			case 7:
			shakeAmount = 0.4f;
			break;
			case 8:
			shakeAmount = 0.45f;
			break;
		}
		InvokeRepeating("shakeamount",3,2);
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable()
	{
		
	}
	
	
	
	void LateUpdate()
	{
		dist = Vector3.Distance(this.gameObject.transform.position,finish.transform.position);
		if (camTransform != null) 
		{
			originalPos = camTransform.localPosition;
		} 
		if (dist>10 && shake > 0)
		{
			 if (camTransform != null) 
			{
				camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			} 
			
			
			shake -= Time.deltaTime * decreaseFactor;
		}
	}
	void shakeamount()
	{
		shake = 0.1f;
	}

	
}
