/*
 * Forces time scale to 1 every frame and, when F is pressed, saves Screenshot1.png,
 * Screenshot2.png and so on at double size.
 */
using UnityEngine;

public class takeScreenshot : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        Time.timeScale = 1f;
        if (Input.GetKeyDown(KeyCode.F))
        {
            this.i++;
            Application.CaptureScreenshot("Screenshot" + this.i + ".png", 2);
        }
    }

    private int i;
}
