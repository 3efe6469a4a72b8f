/*
 * Each physics step, eases this camera toward a target's x and y while keeping its own starting z;
 * it does nothing until Initialize supplies the target, which Car does on Awake.
 */
using UnityEngine;


public class CameraFollow : MonoBehaviour {
	
	[SerializeField]
	private float speed;
	
	private Transform t;
	private Transform target;
	
	private float z;

	public void Initialize(Transform target) {
		this.target = target;
		t = transform;

		z = t.position.z;
	}

	void FixedUpdate() {
		if(!target)
			return;
		
		var position = target.position;

		position.z = z;

		// The Lerp fraction is speed times the step time, so with speed 5 and 0.02 s steps the
		// camera closes 10% of the remaining gap each step.
		t.position = Vector3.Lerp(t.position, position, speed * Time.deltaTime);
	}

}
