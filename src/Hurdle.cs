/*
 * Exposes two public methods that switch this object's BoxCollider on or off; the constructor,
 * Start and Update do nothing.
 */
using UnityEngine;

public class Hurdle : MonoBehaviour 
{

	public Hurdle()
	{
		
	}


	void Start () 
	{
		
	}
	
	void Update () 
	{
		
	}

	public void EventHurdleon()
	{
		gameObject.GetComponent<BoxCollider> ().enabled = true;
	}

	public void EventHurdleoff()
	{
		gameObject.GetComponent<BoxCollider> ().enabled = false;
	}

}//class
