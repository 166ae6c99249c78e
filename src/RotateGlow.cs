/*
 * Scrolls this renderer's main texture diagonally at 0.1 UV units per second on each axis, giving
 * a moving glow.
 */
using UnityEngine;

public class RotateGlow : MonoBehaviour
{
    Material mat;
    Vector2 rate;
    Vector2 val;

    void Start()
    {
        mat = GetComponent<Renderer>().material;
        rate = new Vector2(1.0f, 1.0f);
        val = Vector2.zero;
    }

    void Update()
    {
        val += rate * Time.deltaTime * 0.1f;
        mat.SetTextureOffset("_MainTex", val);
    }
}
