/*
 * Drives the car from the on-screen touch controls. Each physics step it pushes sideways with
 * Speed times the held direction. It jumps when up is held and a downward raycast hits the Floor
 * layer, and it damps horizontal velocity while down is held. Move returns true only when a
 * direction is held, so jumping and braking alone use no fuel.
 */
using UnityEngine;

public class NormalCarMovement : CarMovment {

	private enum JumpKeyState {
		Pressing,
		Holding,
		NotPressing
	}
	
	[SerializeField]
	private float jumpHeight;
	[SerializeField]
	private float breakSpeed;
	
	private GUIMovementControls androidControl;
	
	
	private JumpKeyState jumpKeyState = JumpKeyState.NotPressing;
	
	//===============
	protected override void OnAwake() {
		// Runs before the base caches components; creating the controls needs none of them.
		androidControl = new GUIMovementControls ();
	}

	protected override bool Move (){			
		#region Mobile ways to controle
		float axis = androidControl.Horizontal;
		Rigidbody.AddForce(new Vector2(axis * Speed, 0));
		
		if(androidControl.IsPressingUp && IsGrounded()) {
			Jump();
		}
		if(androidControl.IsPressingDown) {
			Brake();
		}
		
		if (axis == 0)
			return false;
		else
			return true;
		
		#endregion
		

	}
	protected bool IsGrounded() {
		// With radius 0.5 and x scale 2 the ray is 1.3 long, reaching 0.3 below the collider; only
		// the x scale is used.
		return Physics2D.Raycast(Transform.position, -Vector2.up, CircleCollider.radius * Transform.localScale.x + 0.3f, 1 << LayerMask.NameToLayer("Floor"));
	}
	
	protected void Jump() {
		Rigidbody.velocity = new Vector2(Rigidbody.velocity.x, jumpHeight);
	}
	
	protected void Brake() {
		// Each step moves the x velocity a deltaTime * breakSpeed fraction toward zero and leaves
		// y unchanged.
		Rigidbody.velocity = Vector2.Lerp(Rigidbody.velocity, new Vector2(0, Rigidbody.velocity.y),Time.deltaTime * breakSpeed);
	}
}
