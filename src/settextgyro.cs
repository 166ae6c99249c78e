/*
 * Plays the attached AudioSource when the device is shaken: each frame the accelerometer reading
 * is low-pass filtered, and the gap between the raw and smoothed values is tested against a
 * threshold. Start sets the filter factor and squares the threshold before Update uses them.
 */
using UnityEngine;

public class settextgyro : MonoBehaviour
{
    private void Start()
    {
        this.audio = base.GetComponent<AudioSource>();
        this.lowPassFilterFactor = this.accelerometerUpdateInterval / this.lowPassKernelWidthInSeconds;
        // Squared once so it compares directly with sqrMagnitude.
        this.shakeDetectionThreshold *= this.shakeDetectionThreshold;
        this.lowPassValue = Input.acceleration;
    }

    private void Update()
    {
        this.acceleration = Input.acceleration;
        this.lowPassValue = Vector3.Lerp(this.lowPassValue, this.acceleration, this.lowPassFilterFactor);
        this.deltaAcceleration = this.acceleration - this.lowPassValue;
        if (this.deltaAcceleration.sqrMagnitude >= this.shakeDetectionThreshold && !this.audio.isPlaying)
        {
            this.audio.Play();
        }
    }

    private float lowPassFilterFactor;

    private AudioSource audio;

    private Vector3 acceleration;

    private Vector3 deltaAcceleration;

    private float accelerometerUpdateInterval = 1f / 60f;

    private float lowPassKernelWidthInSeconds = 1f;

    private float shakeDetectionThreshold = 1f;

    private Vector3 lowPassValue = Vector3.zero;
}
