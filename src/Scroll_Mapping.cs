/*
 * Scrolls this renderer's main texture sideways by ScrollSpeed UV units per second, with a fixed
 * small vertical offset.
 */
using UnityEngine;

public class Scroll_Mapping : MonoBehaviour
{
    private float Offset;
    public float ScrollSpeed = 0.2f;

    void Update()
    {
        Offset += (Time.deltaTime * ScrollSpeed);
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(Offset, 0.01F);
    }
}
