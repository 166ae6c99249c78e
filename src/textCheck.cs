/*
 * Shows HeliController.bodyRotationMobile as text each frame, using the Text cached in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class textCheck : MonoBehaviour
{
    private void Start()
    {
        this.txt = base.gameObject.GetComponent<Text>();
    }

    private void Update()
    {
        this.txt.text = HeliController.bodyRotationMobile.ToString();
    }

    private Text txt;
}
