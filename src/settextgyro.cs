using UnityEngine;

// Token: 0x0200027A RID: 634
public class settextgyro : MonoBehaviour
{
    // Token: 0x06000E28 RID: 3624
    private void Start()
    {
        this.audio = base.GetComponent<AudioSource>();
        // 1/60 divided by 1 gives about 0.0167, so the filtered value moves roughly 1.7% toward
        // each new reading.
        this.lowPassFilterFactor = this.accelerometerUpdateInterval / this.lowPassKernelWidthInSeconds;
        // Squared because it is compared with sqrMagnitude, which avoids a square root each frame.
        this.shakeDetectionThreshold *= this.shakeDetectionThreshold;
        this.lowPassValue = Input.acceleration;
    }

    // Token: 0x06000E29 RID: 3625
    private void Update()
    {
        this.acceleration = Input.acceleration;
        this.lowPassValue = Vector3.Lerp(this.lowPassValue, this.acceleration, this.lowPassFilterFactor);
        this.deltaAcceleration = this.acceleration - this.lowPassValue;
        // Plays only when the sound is not already playing, so a long shake does not restart it.
        if (this.deltaAcceleration.sqrMagnitude >= this.shakeDetectionThreshold && !this.audio.isPlaying)
        {
            this.audio.Play();
        }
    }

    // Token: 0x040017AC RID: 6060
    private float lowPassFilterFactor;

    // Token: 0x040017AD RID: 6061
    private AudioSource audio;

    // Token: 0x040017AE RID: 6062
    private Vector3 acceleration;

    // Token: 0x040017AF RID: 6063
    private Vector3 deltaAcceleration;

    // Token: 0x040017B0 RID: 6064
    private float accelerometerUpdateInterval = 1f / 60f;

    // Token: 0x040017B1 RID: 6065
    private float lowPassKernelWidthInSeconds = 1f;

    // Token: 0x040017B2 RID: 6066
    private float shakeDetectionThreshold = 1f;

    // Token: 0x040017B3 RID: 6067
    private Vector3 lowPassValue = Vector3.zero;
}
