/*
 * Holds hit settings (tags, sounds, damage and a hidden terrain flag), while its start and
 * collision handlers do nothing.
 */
using UnityEngine;

public class FlightOnHit : MonoBehaviour
{
	
	public string[] Tag = new string[]{ "Scene" };
	public AudioClip[] SoundOnHit;
	public int Damage = 100;
	[HideInInspector]
	public bool terrainHitDestroy;
	
	
	// Use this for initialization
	void Start ()
	{
	}
	
	
	void OnCollisionEnter (Collision collision)
	{
	}
}
