using UnityEngine;

public class playanimation802 : MonoBehaviour {
	private Animator _animator;
	/// <summary>
	/// Mirrors the Animator bool parameter "isOpen", so an Animator is required.
	/// </summary>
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
	// Use this for initialization
	void Start () {
		_animator = GetComponent<Animator>();
		isOpen = false;
		
		Invoke("isopentru",15f);
	}
	
	void isopentru () {
		isOpen = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
}
