/*
 * When a "truckcrash" trigger enters, releases the stone rigidbodies so they fall, shows an alert
 * for four seconds, then shows an arrow and destroys this object.
 */
using UnityEngine;

public class Rocks : MonoBehaviour {
	public GameObject[] Stone;
	public GameObject StoneAlertPanel;
	public GameObject arrow;
	public GameObject truckcrash;
	public GameObject colider;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider obj)
	{
		if (obj.gameObject.tag == "truckcrash")
		{
			colider.SetActive (false);
			// Stone needs at least five entries; only the first four get gravity, while the fifth
			// is made non-kinematic with its own gravity setting.
			Stone [0].GetComponent<Rigidbody> ().useGravity = true;
			Stone [1].GetComponent<Rigidbody> ().useGravity = true;
			Stone [2].GetComponent<Rigidbody> ().useGravity = true;
			Stone [3].GetComponent<Rigidbody> ().useGravity = true;

			Stone [0].GetComponent<Rigidbody> ().isKinematic = false;
			Stone [1].GetComponent<Rigidbody> ().isKinematic = false;
			Stone [2].GetComponent<Rigidbody> ().isKinematic = false;
			Stone [3].GetComponent<Rigidbody> ().isKinematic = false;
			Stone [4].GetComponent<Rigidbody> ().isKinematic = false;
			StoneAlertPanel.SetActive (true);
			Invoke ("AlertPanel1", 4f);

		}
	}
	void AlertPanel1()
	{
		StoneAlertPanel.SetActive (false);
		// The arrow appears at once, and this object is removed one second later.
		Destroy (gameObject, 1f);
		arrow.SetActive (true);
	
	}
}
