/*
 * An empty behaviour: it adds no fields or messages.
 */
using UnityEngine;

public class RadarSystem : MonoBehaviour {
}
