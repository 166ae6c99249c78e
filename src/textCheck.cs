using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000288 RID: 648
public class textCheck : MonoBehaviour
{
    // Token: 0x06000E5E RID: 3678
    private void Start()
    {
        // Cached once. Update fails if this object has no Text.
        this.txt = base.gameObject.GetComponent<Text>();
    }

    // Token: 0x06000E5F RID: 3679
    private void Update()
    {
        // Rewritten every frame to show the current value.
        this.txt.text = HeliController.bodyRotationMobile.ToString();
    }

    // Token: 0x04001833 RID: 6195
    private Text txt;
}
