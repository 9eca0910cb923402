/*
 * Turns a swipe into a hit direction for PlayerController, using touch on Android and the mouse in
 * the Windows editor. Pressing sets the start point, and the end point is tracked until the drag
 * passes hitDistance. The longer axis then picks the direction, and the shared doHitNumber,
 * hitTime and hitCompleted fields are written once per gesture. Releasing clears pandaHit and
 * hitIsOver so the next swipe can register.
 */
using UnityEngine;

public class FingerController : MonoBehaviour {
	Camera cam;

	Vector2 startPoint;
	Vector2 endPoint;
	bool pandaHit;
	bool hitIsOver;
	/// <summary>
	/// Drag length in world units, set to 0.5, that a swipe must exceed to count.
	/// </summary>
	float hitDistance;
	//================================
	void Start() {
		if (cam == null) {
			cam = Camera.main;
		}

		hitDistance = 0.5f;
	}
	//================================
	void Update() {
		if (Application.platform==RuntimePlatform.Android && Input.touchCount > 0) {
			// While doHitNumber is 5, which PlayerController shows as the skill pose, a new touch
			// does not move the start point.
			if (Input.GetTouch(0).phase == TouchPhase.Began && PlayerController.doHitNumber!=5) {
				Vector3 p = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
				startPoint = new Vector2(p.x, p.y);
			}
			// The end point follows the finger only until the drag first passes hitDistance, and
			// then stays fixed for the rest of the gesture.
			if (Input.GetTouch(0).phase == TouchPhase.Moved && !pandaHit) {
				Vector3 p = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
				endPoint = new Vector2(p.x, p.y);
				if (Vector2.Distance(startPoint, endPoint) > hitDistance) {
					pandaHit = true;
				}
			}
			if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				pandaHit = false;
				hitIsOver = false;
			}
		} 
		//======== редактор
		if (Application.platform==RuntimePlatform.WindowsEditor) { 
			if (Input.GetMouseButtonDown(0)) {
				Vector3 p = cam.ScreenToWorldPoint(Input.mousePosition);
				startPoint = new Vector2(p.x, p.y);
			}
			
			if (Input.GetMouseButton(0) && !pandaHit) {
				Vector3 p = cam.ScreenToWorldPoint(Input.mousePosition);
				endPoint = new Vector2(p.x, p.y);
				if (Vector2.Distance(startPoint, endPoint) > hitDistance) {
					pandaHit = true;
				}
			}
			
			if (Input.GetMouseButtonUp(0)) {
				pandaHit = false;
				hitIsOver = false;
			}
		}

		// hitIsOver lets this run only once per gesture. Example: start (0,0), end (-0.6,0.2): the
		// distance 0.63 passes 0.5, |dx| 0.6 beats |dy| 0.2 and is at least 0.25, and start x is
		// greater, so doHitNumber becomes 1 (left).
		if (pandaHit && !hitIsOver) {
			if (Mathf.Abs (startPoint.x-endPoint.x) > Mathf.Abs (startPoint.y-endPoint.y)) {
				if ( Mathf.Abs (startPoint.x-endPoint.x) >= hitDistance/2) {
					if (startPoint.x > endPoint.x) {
						PlayerController.doHitNumber = 1;
					} else {
						PlayerController.doHitNumber = 2;
					}
					hitIsOver = true;
					// PlayerController gets 0.3 s before it resets doHitNumber to 0, and clearing
					// hitCompleted lets HitEnemy resolve this hit once.
					PlayerController.hitTime = 0.3f;
					PlayerController.hitCompleted = false;
				}
			} else {
				if ( Mathf.Abs (startPoint.y-endPoint.y) >= hitDistance/2) {
					if (startPoint.y > endPoint.y) {
						// A downward swipe maps to 4 and an upward one to 3, which match the down
						// and up sprites in PlayerController.
						PlayerController.doHitNumber = 4;
					} else {
						PlayerController.doHitNumber = 3;
					}
					hitIsOver = true;
					PlayerController.hitTime = 0.3f;
					PlayerController.hitCompleted = false;
				}
			}
		}
	}
	//--------------------------------
}
