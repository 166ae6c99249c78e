/*
 * Turns on Rigidbody gravity 10 seconds after start, then destroys the object 2 seconds later.
 */
using System;
using UnityEngine;

public class usegravity : MonoBehaviour
{
    private void Start()
    {
        base.Invoke("gravitytrue", 10f);
    }

    private void Update()
    {
    }

    private void gravitytrue()
    {
        base.GetComponent<Rigidbody>().useGravity = true;
        UnityEngine.Object.Destroy(base.gameObject, 2f);
    }
}
