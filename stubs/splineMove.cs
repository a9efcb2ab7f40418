// Library replacement for Simple Waypoint System's splineMove (SWS), an asset library that no
// registry serves: it moves its object along its waypoints at speed units a second, straight
// from point to point and facing the way it goes, with a tween of the DOTween replacement. The
// tween is dropped when the end is reached.
using DG.Tweening;
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		/// <summary>The path, as the inspector gives it.</summary>
		public Vector3[] waypoints;
		public float speed = 5f;
		public Tweener tween;

		public void StartMove ()
		{
			float length = 0f;
			for (int i = 1; i < waypoints.Length; i++)
				length += (waypoints [i] - waypoints [i - 1]).magnitude;
			tween = new Tweener (gameObject, length / speed, MoveTo);
			tween.onComplete = () => tween = null;
			MoveTo (0f);
		}

		void MoveTo (float time)
		{
			float left = time * speed;
			for (int i = 1; i < waypoints.Length; i++) {
				Vector3 step = waypoints [i] - waypoints [i - 1];
				if (left <= step.magnitude || i == waypoints.Length - 1) {
					float flat = (float)System.Math.Sqrt (step.x * step.x + step.z * step.z);
					transform.position = waypoints [i - 1] + step * (step.magnitude > 0f ? Mathf.Clamp (left / step.magnitude, 0f, 1f) : 0f);
					transform.rotation = Quaternion.Euler ((float)(-System.Math.Atan2 (step.y, flat) * 180.0 / System.Math.PI), (float)(System.Math.Atan2 (step.x, step.z) * 180.0 / System.Math.PI), 0f);
					return;
				}
				left -= step.magnitude;
			}
		}

		/// <summary>Holds the tween until Resume.</summary>
		public void Pause (float seconds)
		{
			tween.playing = false;
		}

		public void Resume ()
		{
			if (tween != null)
				tween.playing = true;
		}
	}
}
