/*
 * Orbits a camera around a target at 5 units, turning 30 degrees per second from a -45 degree
 * start, while easing its world height toward 1.25 and aiming at the point under the target.
 */
using UnityEngine;

[System.Serializable]
public class CarCamAround : MonoBehaviour {
	
	public Transform target;
	private float distance = 5.0f;
	private float heightDamping = 2.0f;
	private float rotationDamping = 3.0f;
	private Vector3 lastPos = Vector3.zero;
	private Vector3 currentVelocity = Vector3.zero;
	private float wantedRotationAngle = 0;
	public float rot=0.0f;
	public virtual void LateUpdate ()
	{
		if (!target)return;
		var deltaPos = (target.position - this.lastPos)/Time.deltaTime;
		deltaPos.y  = 0;
		lastPos = target.position;
		rot +=   Time.deltaTime;
		// After 1.5 seconds the angle is -90, so the rotated forward is -X and the camera heads
		// for target + (5, 0, 0).
		wantedRotationAngle = -45 -(rot* 30);
		var wantedHeightOffset = 1.25f;
		var currentHeightOffset = transform.position.y;
		currentHeightOffset =Mathf.Lerp(currentHeightOffset, wantedHeightOffset, heightDamping * Time.deltaTime);
		var currentRotationOffset = Quaternion.Euler(0, wantedRotationAngle, 0);
		var wantedPos = target.position;
		wantedPos -= currentRotationOffset * Vector3.forward * distance;
		wantedPos.y = currentHeightOffset;
		
		transform.position = Vector3.Lerp( transform.position, wantedPos, Time.deltaTime*10);

		var targetPos = target.position;
		targetPos.y = 0;
		transform.LookAt(targetPos);
	}
	
	public virtual void Main (){
		
	}
	
}
