using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200028E RID: 654
public class textbool : MonoBehaviour
{
    // Token: 0x06000E6D RID: 3693
    private void Start()
    {
    }

    // Token: 0x06000E6E RID: 3694
    private void Update()
    {
        // Checks the static flag every frame, so the label follows changes made anywhere.
        if (MenuManger.txt_bool)
        {
            base.GetComponent<Text>().text = "sound On";
        }
        else if (!MenuManger.txt_bool)
        {
            base.GetComponent<Text>().text = "sound Off";
        }
    }
}
