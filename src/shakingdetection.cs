/*
 * Detects shakes by low-pass filtering the accelerometer and testing the raw-minus-smoothed
 * change. A change at or past the squared threshold plays the AudioSource; a change of squared
 * size 0.8 or more while no audio is playing sets playanimatoin1.once and adds a random count to
 * GameManager.pessengersdied.
 */
using System;
using UnityEngine;

public class shakingdetection : MonoBehaviour
{
    private void Start()
    {
        this.lowPassFilterFactor = this.accelerometerUpdateInterval / this.lowPassKernelWidthInSeconds;
        this.lowPassValue = Vector3.zero;
        this.shakeDetectionThreshold *= this.shakeDetectionThreshold;
        this.lowPassValue = Input.acceleration;
    }

    private void Update()
    {
        this.acceleration = Input.acceleration;
        this.lowPassValue = Vector3.Lerp(this.lowPassValue, this.acceleration, this.lowPassFilterFactor);
        this.deltaAcceleration = this.acceleration - this.lowPassValue;
        if (this.deltaAcceleration.sqrMagnitude >= this.shakeDetectionThreshold && !base.GetComponent<AudioSource>().isPlaying)
        {
            base.GetComponent<AudioSource>().Play();
        }
        if (this.deltaAcceleration.sqrMagnitude >= 0.8f && !base.GetComponent<AudioSource>().isPlaying)
        {
            playanimatoin1.once = true;
            // Int Range excludes the upper bound, so rand is 8 to 19.
            shakingdetection.rand = UnityEngine.Random.Range(8, 20);
            // With a total of 100, additions stop once 80 is reached; 79 plus 19 gives 98.
            if (GameManager.pessengersdied < GameManager.totalpessengers - 20)
            {
                GameManager.pessengersdied += shakingdetection.rand;
            }
        }
    }

    public static int rand;

    private Vector3 acceleration;

    private float lowPassFilterFactor;

    private float accelerometerUpdateInterval = 1f / 60f;

    private float lowPassKernelWidthInSeconds = 1f;

    private float shakeDetectionThreshold = 1f;

    private Vector3 deltaAcceleration;

    private Vector3 lowPassValue;
}
