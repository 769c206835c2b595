/*
 * Trigger whose role comes from its flags, all reacting only to "Bike". Barrel sets BarrelNow once
 * and disables itself. Ditch sets Ditch. Pusher or pani start a timer, and 2 seconds later the
 * pusher pushes lifter while pani reloads the level.
 */
using UnityEngine;

public class ISTRIGGER : MonoBehaviour {

	bool OneTime, pushNow;
	public bool barrel, pusher, ditch, pani;
	public GameObject lifter;
	float timer;
	
	void Start ()
	{
		PlayerPrefs.SetInt ("BarrelNow", 0);
		PlayerPrefs.SetInt("Ditch", 0);
		OneTime = true;
		pushNow = false;
	}

	void Update () {

		if(pushNow)
		{
			timer += Time.deltaTime;
			if(timer > 2)
			{
				if(!pani)
				{
					// Impulses go in every frame while the lifter's rotation quaternion z stays
					// above -0.21. After that, the lifter is made kinematic once.
					if(lifter.transform.rotation.z > -0.21f)
					{
						lifter.rigidbody2D.AddForce(Vector2.up * 2600f, ForceMode2D.Impulse);
					}
					else if(OneTime)
					{
						lifter.rigidbody2D.isKinematic = true;
						OneTime = false;
					}
				}
				if(pani)
				{
					Application.LoadLevel(Application.loadedLevel);
				}
			}
		}
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(barrel == true && OneTime == true)
		{
			if(col.gameObject.tag == "Bike")
			{
				PlayerPrefs.SetInt ("BarrelNow", 1);
				OneTime = false;
				gameObject.GetComponent<ISTRIGGER>().enabled = false;

			}
		}
		if(pusher == true)
		{
			if(col.gameObject.tag == "Bike")
			{
				pushNow = true;
			}
		}
		if(ditch == true)
		{
			if(col.gameObject.tag == "Bike")
			{
				PlayerPrefs.SetInt ("Ditch", 1);
			}
		}
		if(pani == true)
		{
			if(col.gameObject.tag == "Bike")
			{
				pushNow = true;
			}
		}
	}
}
