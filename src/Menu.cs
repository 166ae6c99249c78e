/*
 * Exposes the Animator's isOpen bool as a property; the Animator is fetched in Awake.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	private Animator _animator;
	public bool isOpen
	{
		get 
		{ 
			return _animator.GetBool("isOpen"); 
		} 
		set 
		{ 
			_animator.SetBool("isOpen", value); 
		}
	}

	void Awake () {
		_animator = GetComponent<Animator>();
	}
}
