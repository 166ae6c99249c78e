/*
 * Shows the stored level preference as a mission number each frame; a missing key reads as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class settexttoselected : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        base.GetComponent<Text>().text = "mission [ " + PlayerPrefs.GetInt("level") + " ]";
    }
}
