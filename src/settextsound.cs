/*
 * While displaying is set, writes say into the Text each frame and schedules StopDisplaying after
 * time seconds to clear the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class settextsound : MonoBehaviour
{
    private void Update()
    {
        if (this.displaying)
        {
            base.GetComponent<Text>().text = this.say;
            base.Invoke("StopDisplaying", this.time);
        }
    }

    private void StopDisplaying()
    {
        this.displaying = false;
    }

    private string say;

    private float time;

    private bool displaying;
}
