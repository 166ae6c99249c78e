using UnityEngine;

using UnityEngine.UI;
public class settext4 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Blank until a load starts; progress 0.456 shows 45%.
		if(MenuManger.async != null)
		{
			GetComponent<Text>().text = Mathf.Floor(MenuManger.async.progress * 100).ToString() + "%";
		}
	}
}
