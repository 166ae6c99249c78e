/*
 * Turns a UI needle toward an angle set by a slider and shows a speed derived from that angle; the
 * needle stays still until the slider first goes above zero.
 */
using UnityEngine;
using UnityEngine.UI;
public class RotatingSpeedNeedle : MonoBehaviour {
	public Slider myvalues;
	private float rot;
	private float max;
	private float currentValue;
	private float targetValue;
	public Text tex;
	private float speed;
	private bool oneTime;
	
	void Start ()
	{
		speed = 0.0f;
		targetValue = 0.0f;
		currentValue = 0.0f;
		oneTime = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		tex.text = speed.ToString();
		GetComponent<RectTransform>().localEulerAngles = new Vector3(0,0,currentValue);
		if(oneTime)
		{
			rot = myvalues.value;
			max = myvalues.maxValue;
			// A full slider gives -180 degrees, e.g. value 5 of max 10 eases toward -90, which
			// reads as speed 250.
			targetValue = -180 * (rot / max);
			currentValue = Mathf.Lerp(currentValue,targetValue, Time.smoothDeltaTime * 0.5f);
			speed =(int) Mathf.Abs((250 * currentValue)/90);
		}
		if(myvalues.value>0)
		{
			oneTime = true;
		}
	}
}
