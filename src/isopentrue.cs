/*
 * Updates the cockpit instruments every frame from the helicopter's static speed and altitude,
 * driving two text readouts and two images that slide vertically.
 */
using UnityEngine;
using UnityEngine.UI;
public class isopentrue : MonoBehaviour {
	public Text text1;
	public Text text2;
	public Image altitudeimage;
	public Image slideimage;
	
	private float altitude;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
		altitude = Mathf.Abs(HeliController.altitude);
		text1.text = Mathf.Floor( HeliController.currentSpeed).ToString() + "Knot";
		// Altitude is shown 4 below the raw value, so 10.7 reads as 6m.
		text2.text = Mathf.Floor(HeliController.altitude - 4).ToString() + "m";
		
		altitudeimage.GetComponent<RectTransform>().localPosition= new Vector3(altitudeimage.GetComponent<RectTransform>().localPosition.x , altitude , altitudeimage.GetComponent<RectTransform>().localPosition.z);
		// At speed 3 the slider sits at y 0, and each knot moves it 10 units.
		slideimage.GetComponent<RectTransform>().localPosition= new Vector3(slideimage.GetComponent<RectTransform>().localPosition.x , HeliController.currentSpeed*10-30 , slideimage.GetComponent<RectTransform>().localPosition.z);
	}
}
