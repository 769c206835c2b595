/*
 * Flips this object's Rigidbody2D on cues. Bridge makes it kinematic once below limit. Barrel
 * waits for BarrelNow, then either rotates (rotateBridge) or releases the body and disables
 * itself. Ditch releases it 2 seconds after Ditch is set.
 */
using UnityEngine;

public class Kinematic : MonoBehaviour {

	public float limit;
	public bool barrel, bridge, ditch, rotateBridge;
	float timer;
	
	void Start () {
		PlayerPrefs.SetInt ("BarrelNow", 0);
	}
	
	void Update () {
		if(bridge)
		{
			if(gameObject.transform.position.y < limit)
			{
				gameObject.rigidbody2D.isKinematic = true;
				bridge = false;
			}
		}
		if(barrel)
		{
			if(PlayerPrefs.GetInt("BarrelNow") == 1)
			{
				if(rotateBridge)
				{
						if(gameObject.transform.rotation.z > -.699)
						{
							gameObject.transform.Rotate(-Vector3.forward * Time.deltaTime * 15f);
						}
				}
				else
				{
					gameObject.rigidbody2D.isKinematic = false;
					barrel = false;
					gameObject.GetComponent<Kinematic>().enabled = false;
				}
			}
		}
		if(ditch)
		{
			if(PlayerPrefs.GetInt("Ditch") == 1)
			{
				timer += Time.deltaTime;
				if(timer > 2)
				{
					gameObject.rigidbody2D.isKinematic = false;
				}

			}
		}
	}
}
