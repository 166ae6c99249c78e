using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200027C RID: 636
public class settexttoselected : MonoBehaviour
{
    // Token: 0x06000E2E RID: 3630
    private void Start()
    {
    }

    // Token: 0x06000E2F RID: 3631
    private void Update()
    {
        // A missing "level" key reads as 0, showing "mission [ 0 ]".
        base.GetComponent<Text>().text = "mission [ " + PlayerPrefs.GetInt("level") + " ]";
    }
}
