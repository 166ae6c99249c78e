using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200027B RID: 635
public class settextsound : MonoBehaviour
{
    // Token: 0x06000E2B RID: 3627
    private void Update()
    {
        if (this.displaying)
        {
            // Sets the text every frame while displaying. When the flag clears, the text keeps the
            // last message.
            base.GetComponent<Text>().text = this.say;
            base.Invoke("StopDisplaying", this.time);
        }
    }

    // Token: 0x06000E2C RID: 3628
    private void StopDisplaying()
    {
        this.displaying = false;
    }

    // Token: 0x040017B4 RID: 6068
    private string say;

    // Token: 0x040017B5 RID: 6069
    private float time;

    // Token: 0x040017B6 RID: 6070
    private bool displaying;
}
