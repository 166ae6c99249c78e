/*
 * Each frame sets the Text to show whether MenuManger.soundOn is on or off.
 */
using UnityEngine;
using UnityEngine.UI;

public class textbool : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        if (MenuManger.soundOn)
        {
            base.GetComponent<Text>().text = "sound On";
        }
        else if (!MenuManger.soundOn)
        {
            base.GetComponent<Text>().text = "sound Off";
        }
    }
}
