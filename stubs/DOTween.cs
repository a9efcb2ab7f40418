// Library replacement for DOTween (DG.Tweening), an asset library that no registry serves: the
// tween calls that RotationHelper, CameraInputDemo and PathInputDemo make, advanced by the engine
// stand-in's frames in scaled time. Only linear easing exists here.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum RotateMode
	{
		LocalAxisAdd
	}

	public enum Ease
	{
		Linear
	}

	public class Tween
	{
		internal static readonly List<Tween> running = new List<Tween> ();
		readonly GameObject target;
		readonly float duration;
		readonly Action<float> apply;
		internal Action onComplete;
		internal int loops = 1;
		internal bool playing = true;
		float position;

		/// <summary>apply moves the target to a time position, from 0 up to duration times the loops.</summary>
		internal Tween (GameObject target, float duration, Action<float> apply)
		{
			this.target = target;
			this.duration = duration;
			this.apply = apply;
			running.Add (this);
		}

		public bool IsPlaying () { return playing && running.Contains (this); }

		/// <summary>The whole length, loops included: endless for endless loops.</summary>
		public float Duration () { return loops < 0 ? float.PositiveInfinity : duration * loops; }

		/// <summary>Setting it moves the target there without playing.</summary>
		public float fullPosition {
			get { return position; }
			set {
				position = Math.Max (0f, Math.Min (value, Duration ()));
				apply (position);
			}
		}

		/// <summary>Advances the playing tweens; one reaching its end is killed, one whose target is gone too.</summary>
		internal static void Step (float dt)
		{
			foreach (Tween t in running.ToArray ()) {
				if (!t.target) {
					running.Remove (t);
				} else if (t.playing) {
					t.fullPosition = t.position + dt;
					if (t.position >= t.Duration ()) {
						running.Remove (t);
						if (t.onComplete != null)
							t.onComplete ();
					}
				}
			}
		}
	}

	public class Tweener : Tween
	{
		internal Tweener (GameObject target, float duration, Action<float> apply) : base (target, duration, apply) { }
	}

	public static class ShortcutExtensions
	{
		/// <summary>LocalAxisAdd: turns by endValue degrees about the local axes over each duration.</summary>
		public static Tweener DORotate (this Transform target, Vector3 endValue, float duration, RotateMode mode)
		{
			float done = 0f;
			return new Tweener (target.gameObject, duration, t => {
				target.localRotation = target.localRotation * Quaternion.Euler (endValue * ((t - done) / duration));
				done = t;
			});
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T> (this T t, Ease ease) where T : Tween { return t; }

		/// <summary>-1 loops forever.</summary>
		public static T SetLoops<T> (this T t, int loops) where T : Tween
		{
			t.loops = loops;
			return t;
		}
	}
}
