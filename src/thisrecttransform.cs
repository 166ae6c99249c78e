using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200028F RID: 655
public class thisrecttransform : MonoBehaviour
{
    // Token: 0x06000E70 RID: 3696
    private void Start()
    {
    }

    // Token: 0x06000E71 RID: 3697
    private void Update()
    {
        if (MenuManger.async != null)
        {
            // progress runs 0 to 1 as the scene loads. Only x scales. Before any load starts,
            // async is null and the bar is left as it is.
            base.GetComponent<RectTransform>().localScale = new Vector3(MenuManger.async.progress, base.GetComponent<RectTransform>().localScale.y, base.GetComponent<RectTransform>().localScale.z);
        }
    }
}
