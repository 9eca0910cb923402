/*
 * Jitters the camera around its enable-time local position while the static shake timer is
 * positive, then snaps back.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour {
	public Transform camTransform;
	Vector3 originalPos;
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;


	public static float shake = 0;
	

	void Awake(){
		shake = 0f;
		if (camTransform == null) {
			camTransform = GetComponent (typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable() {
		originalPos = camTransform.localPosition;
	}
	
	void Update() {
		if (shake > 0) {
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

			// With decreaseFactor 1, a shake of 0.5 lasts about half a second.
			shake -= Time.deltaTime * decreaseFactor;
		}
		else {
			shake = 0f;
			camTransform.localPosition = originalPos;
		}
	}
}
