/*
 * Keeps this object's particle emitter emitting exactly when its parent's emitter is emitting,
 * checked every frame.
 */
using UnityEngine;

public class Water2 : MonoBehaviour {
	private ParticleEmitter myParent;
	// Use this for initialization
	void Start () {
	
	}
	void Awake()
	{
		// Requires a parent object that carries a ParticleEmitter.
		myParent = transform.parent.GetComponent<ParticleEmitter>();
	}
	// Update is called once per frame
	void Update () {
			if(myParent.emit && GetComponent<ParticleEmitter>().emit == false)
			{
				GetComponent<ParticleEmitter>().emit = true;
			}
			if(myParent.emit == false && GetComponent<ParticleEmitter>().emit == true)
			{
				GetComponent<ParticleEmitter>().emit = false;
			}
		}
}
