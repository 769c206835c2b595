using UnityEngine;

/// <summary>
/// Spins continuously at rotationRate degrees per second.
/// </summary>
public class RotateBalls : MonoBehaviour {
	public float rotationRate;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		gameObject.transform.Rotate(Vector3.forward*Time.deltaTime*rotationRate);
	}
}
