/*
 * Hides all renderers on a chosen object and its children while something is inside this object's
 * trigger, and shows them again on exit. The renderers are gathered once at start.
 */
using UnityEngine;

public class DisableObjects : MonoBehaviour
{
    public GameObject theObject;

    Renderer[] renders;

    void Start()
    {
        // Renderers on inactive children are not gathered, so those children are not toggled
        // later.
        Component[] components = theObject.transform.GetComponentsInChildren(typeof(Renderer));
        renders = new Renderer[components.Length];
        for (int i = 0; i < components.Length; i++)
        {
            renders[i] = components[i] as Renderer;
        }
    }

    void OnTriggerEnter()
    {
        foreach (Renderer x in renders)
        {
            x.enabled = false;
        }
    }

    void OnTriggerExit()
    {
        foreach (Renderer x in renders)
        {
            x.enabled = true;
        }
    }
}
