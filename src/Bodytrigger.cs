/*
 * When this object enters a trigger tagged Signal, it saves that trigger's position as the shared
 * checkpoint and sets the checkpoint and Obstacles.isaddsd flags. It also shows ischeck for 0.9
 * seconds.
 */
using UnityEngine;

public class Bodytrigger : MonoBehaviour
{

	public Quaternion localrotation;
	public GameObject ischeck;

	void OnTriggerEnter(Collider obj)
	{
		if(obj.gameObject.tag == "Signal")
		{
			GameDesign.isCheckPointCollected = true;
			ischeck.SetActive(true);
			Invoke("ispass", 0.9f);

			GameDesign.CheckPoints = obj.transform.position.z;
			GameDesign.CheckPointsy = obj.transform.position.y;
			GameDesign.CheckPointsx = obj.transform.position.x;
			Obstacles.isaddsd = true;
		}
	}

	public void ispass()
	{
		ischeck.SetActive(false);
	}
}
