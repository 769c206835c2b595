/*
 * Each physics step, writes InAir 0 if a circle of radius value at GroundCheck1 overlaps
 * ground_layers, else 1.
 */
using UnityEngine;

public class ISGrounded : MonoBehaviour {

	bool isGrounded;
	
	public Transform GroundCheck1;
	public LayerMask ground_layers;
	public float value;
	
	void Start () {
		PlayerPrefs.SetInt ("InAir", 0);
	}
	
	void FixedUpdate()
	{	
	
		
		if( Physics2D.OverlapCircle(GroundCheck1.position, value, ground_layers) )
		{
			isGrounded = true;
			PlayerPrefs.SetInt ("InAir", 0);
		}
		else
		{
			isGrounded = false;
			PlayerPrefs.SetInt ("InAir", 1);
		}
	}
}
