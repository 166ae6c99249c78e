using System;
using UnityEngine;

// Token: 0x02000281 RID: 641
public class shakingdetection : MonoBehaviour
{
    // Token: 0x06000E47 RID: 3655
    private void Start()
    {
        // 1/60 divided by 1 gives about 0.0167 per frame, a slow average that tracks gravity and
        // tilt.
        this.lowPassFilterFactor = this.accelerometerUpdateInterval / this.lowPassKernelWidthInSeconds;
        this.lowPassValue = Vector3.zero;
        // Squared to match the sqrMagnitude comparison below.
        this.shakeDetectionThreshold *= this.shakeDetectionThreshold;
        this.lowPassValue = Input.acceleration;
    }

    // Token: 0x06000E48 RID: 3656
    private void Update()
    {
        this.acceleration = Input.acceleration;
        this.lowPassValue = Vector3.Lerp(this.lowPassValue, this.acceleration, this.lowPassFilterFactor);
        this.deltaAcceleration = this.acceleration - this.lowPassValue;
        if (this.deltaAcceleration.sqrMagnitude >= this.shakeDetectionThreshold && !base.GetComponent<AudioSource>().isPlaying)
        {
            base.GetComponent<AudioSource>().Play();
        }
        // This threshold is compared with sqrMagnitude as it stands, so 0.8 means a magnitude near
        // 0.89. It runs after the Play call above and reads isPlaying as that call left it.
        if (this.deltaAcceleration.sqrMagnitude >= 0.8f && !base.GetComponent<AudioSource>().isPlaying)
        {
            playanimatoin1.once = true;
            // The int overload excludes the maximum, giving 8 to 19.
            shakingdetection.rand = UnityEngine.Random.Range(8, 20);
            // At most total-21 before adding 19, so this path reaches at most total-2.
            if (GameManager.pessengersdied < GameManager.totalpessengers - 20)
            {
                GameManager.pessengersdied += shakingdetection.rand;
            }
        }
    }

    // Token: 0x040017DD RID: 6109
    public static int rand;

    // Token: 0x040017DE RID: 6110
    private Vector3 acceleration;

    // Token: 0x040017DF RID: 6111
    private float lowPassFilterFactor;

    // Token: 0x040017E0 RID: 6112
    private float accelerometerUpdateInterval = 1f / 60f;

    // Token: 0x040017E1 RID: 6113
    private float lowPassKernelWidthInSeconds = 1f;

    // Token: 0x040017E2 RID: 6114
    private float shakeDetectionThreshold = 1f;

    // Token: 0x040017E3 RID: 6115
    private Vector3 deltaAcceleration;

    // Token: 0x040017E4 RID: 6116
    private Vector3 lowPassValue;
}
