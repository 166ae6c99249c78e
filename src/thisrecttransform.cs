/*
 * Stretches the x scale to the progress of MenuManger.async while it exists, leaving y and z
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class thisrecttransform : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        if (MenuManger.async != null)
        {
            base.GetComponent<RectTransform>().localScale = new Vector3(MenuManger.async.progress, base.GetComponent<RectTransform>().localScale.y, base.GetComponent<RectTransform>().localScale.z);
        }
    }
}
