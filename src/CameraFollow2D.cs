using UnityEngine;

public class CameraFollow2D : MonoBehaviour
{
	public Transform target;
	private Transform cam;
	
	// Use this for initialization
	void  Start ()
	{
		cam = transform;
		
	}
	
	// Update is called once per frame
	void  Update ()
	{
		// The camera keeps its own z so it stays at its depth, and its rotation is left alone.
		// target must be assigned, or this throws every frame.
		cam.position = new Vector3 (target.position.x, target.position.y, cam.position.z);
	}
}
