/*
 * Lets the arrow keys scrub a paused path tween by hand. Start starts and then pauses the move,
 * and Update steps progress, clamps it to the tween's duration, writes it as the tween position
 * and sets the animator's Speed. LateUpdate turns the object 180 degrees while left is held.
 */
using UnityEngine;
using SWS;
using DG.Tweening;

public class PathInputDemo : MonoBehaviour
{
	public float progress;
	public float speedMultiplier = 10;

	private splineMove move;
	private Animator animator;

	private void Start()
	{
		animator = GetComponent<Animator>();
		move = GetComponent<splineMove>();
		move.StartMove();
		move.Pause(0);
		progress = 0;
	}
	
	private void Update()
	{
		//multiplies our movement speed
		float multiplyValue = speedMultiplier/100;
		//save tweens duration
		float duration = move.tween.Duration();

		//time-based movement in positive direction
		if(Input.GetKey("right"))
		{
			// With speedMultiplier 10, a key held for one second adds 10 × 0.1 = 1 second of tween
			// position.
			progress += (Time.deltaTime * 10) * multiplyValue;
			progress = Mathf.Clamp(progress, 0, duration);
			//move pawn
			move.tween.fullPosition = progress;
		}

		//time-based movement in negative direction
		if(Input.GetKey("left"))
		{
			progress -= (Time.deltaTime * 10) * multiplyValue;
			progress = Mathf.Clamp(progress, 0, duration);
			//move pawn
			move.tween.fullPosition = progress;
		}

		//animation
		if (Input.GetKey ("right") || Input.GetKey("left"))
		{
			if (progress != 0 && progress != duration)
			{
				animator.SetFloat("Speed", move.speed);
				return;
			}
		}
		animator.SetFloat("Speed", 0);
	}

	private void LateUpdate()
	{
		//look towards move direction
		if(Input.GetKey("left"))
		{
			Vector3 rotation = transform.localEulerAngles;
			rotation.y += 180;
			transform.localEulerAngles = rotation;
		}
	}
}
