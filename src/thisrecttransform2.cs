/*
 * Sets the x scale to HeliController.timer divided by 10, so a timer of 5 gives 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class thisrecttransform2 : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        base.GetComponent<RectTransform>().localScale = new Vector3(HeliController.timer / 10f, base.GetComponent<RectTransform>().localScale.y, base.GetComponent<RectTransform>().localScale.z);
    }
}
