/*
 * Moves a physics enemy only after Activate; from then on it sets horizontal velocity from
 * velocity.x and leaves y to physics. Die untags it and launches it upward at 3, after which each
 * physics step lowers its y speed by 0.125 and adds spin until no camera renders it and it is
 * destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class enemy : UnityEngine.MonoBehaviour
{
	public Vector2 velocity;
	private bool pause = true;
	private string state = "pause";

	public void Start()
	{
		
	}

	public void FixedUpdate()
	{
		string currentState = state;
		if (currentState == "active")
		{
			Vector2 bodyVelocity = rigidbody2D.velocity;
			bodyVelocity.x = velocity.x;
			rigidbody2D.velocity = bodyVelocity;
		}
		else if (currentState == "death")
		{
			Vector2 bodyVelocity = rigidbody2D.velocity;
			bodyVelocity.y = rigidbody2D.velocity.y - 0.125f;
			rigidbody2D.velocity = bodyVelocity;
			rigidbody2D.angularVelocity = rigidbody2D.angularVelocity + 40;
			if (!renderer.isVisible) UnityEngine.Object.Destroy(gameObject);
		}
	}

	public void Activate()
	{
		state = "active";
	}

	public void Die()
	{
		state = "death";
		Vector2 bodyVelocity = rigidbody2D.velocity;
		bodyVelocity.y = 3;
		rigidbody2D.velocity = bodyVelocity;
		transform.tag = "Untagged";
	}

}
