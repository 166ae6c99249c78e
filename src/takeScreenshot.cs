using UnityEngine;

// Token: 0x02000286 RID: 646
public class takeScreenshot : MonoBehaviour
{
    // Token: 0x06000E58 RID: 3672
    private void Start()
    {
    }

    // Token: 0x06000E59 RID: 3673
    private void Update()
    {
        // Forces normal speed every frame while this is active.
        Time.timeScale = 1f;
        if (Input.GetKeyDown(KeyCode.F))
        {
            this.i++;
            Application.CaptureScreenshot("Screenshot" + this.i + ".png", 2);
        }
    }

    // Token: 0x0400182C RID: 6188
    private int i;
}
