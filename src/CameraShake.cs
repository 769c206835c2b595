using UnityEngine;

/// <summary>
/// Shakes the camera it sits on. destroyBike sets shake (seconds) and shakeAmount (units) on a crash.
/// </summary>
public class CameraShake : MonoBehaviour {

	public float shake;
	public float shakeAmount;

	void Update () {
		// Each frame moves the camera by a random offset of up to shakeAmount until shake runs out.
		if (shake > 0) {
			transform.position = transform.position + (Vector3)(Random.insideUnitCircle * shakeAmount);
			shake -= Time.deltaTime;
		}
	}
}
