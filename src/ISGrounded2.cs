/*
 * Each physics step, writes InAir2 0 if a circle of radius value at GroundCheck1 overlaps
 * ground_layers, else 1.
 */
using UnityEngine;

public class ISGrounded2 : MonoBehaviour {
	
	bool isGrounded;
	
	public Transform GroundCheck1;
	public LayerMask ground_layers;
	public float value;
	
	void Start () {
		PlayerPrefs.SetInt ("InAir2", 0);
	}
	
	void FixedUpdate()
	{	
		
		
		if( Physics2D.OverlapCircle(GroundCheck1.position, value, ground_layers) )
		{
			isGrounded = true;
			PlayerPrefs.SetInt ("InAir2", 0);
		}
		else
		{
			isGrounded = false;
			PlayerPrefs.SetInt ("InAir2", 1);
		}
	}
}
