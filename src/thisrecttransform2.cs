using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000290 RID: 656
public class thisrecttransform2 : MonoBehaviour
{
    // Token: 0x06000E75 RID: 3701
    private void Start()
    {
    }

    // Token: 0x06000E76 RID: 3702
    private void Update()
    {
        // A timer of 5 gives half width. Above 10 the bar grows past full size.
        base.GetComponent<RectTransform>().localScale = new Vector3(HeliController.timer / 10f, base.GetComponent<RectTransform>().localScale.y, base.GetComponent<RectTransform>().localScale.z);
    }
}
