// Stand-in for the DOTween plugin (DG.Tweening): the Transform shortcuts the scripts call, run by the LeanTween
// stand-in's tween loop (from where the value is to the target, on scaled time, eased); Kill stops a target's tweens.
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { InQuad, OutQuad, InOutQuad, InBack, OutBack, OutElastic, OutBounce }

	public class Tweener
	{
		internal LTDescr tween;
		public Tweener SetEase(Ease ease)
		{
			tween.setEase(ease == Ease.InQuad ? LeanTweenType.easeInQuad : ease == Ease.OutQuad ? LeanTweenType.easeOutQuad
				: ease == Ease.InOutQuad ? LeanTweenType.easeInOutQuad : ease == Ease.InBack ? LeanTweenType.easeInBack
				: ease == Ease.OutBack ? LeanTweenType.easeOutBack : ease == Ease.OutElastic ? LeanTweenType.easeOutElastic
				: LeanTweenType.easeOutBounce);
			return this;
		}
	}

	public static class DOTween
	{
		/// <summary>
		/// Ignores complete and always returns 0; DOTween completes the tweens first when it is
		/// true and returns how many it killed.
		/// </summary>
		public static int Kill(object target, bool complete)
		{
			LeanTween.Stop(target);
			return 0;
		}

		internal static Tweener Add(Transform t, float duration, System.Func<System.Action<float>> begin)
		{
			var tweener = new Tweener { tween = LeanTween.Add(t, t.gameObject, duration, begin) };
			return tweener.SetEase(Ease.OutQuad);
		}
	}

	public static class ShortcutExtensions
	{
		static Tweener Vector(Transform t, System.Func<Vector3> from, System.Action<Vector3> set, Vector3 to, float duration)
		{
			return DOTween.Add(t, duration, () => { Vector3 start = from(); return r => set(Vector3.LerpUnclamped(start, to, r)); });
		}
		public static Tweener DOMove(this Transform t, Vector3 to, float duration)
		{
			return Vector(t, () => t.position, v => t.position = v, to, duration);
		}
		public static Tweener DOLocalMove(this Transform t, Vector3 to, float duration)
		{
			return Vector(t, () => t.localPosition, v => t.localPosition = v, to, duration);
		}
		public static Tweener DOLocalRotate(this Transform t, Vector3 to, float duration)
		{
			return DOTween.Add(t, duration, () =>
			{
				Vector3 start = t.localEulerAngles, end = LeanTween.Closest(start, to);
				return r => t.localEulerAngles = Vector3.LerpUnclamped(start, end, r);
			});
		}
		public static Tweener DOScale(this Transform t, Vector3 to, float duration)
		{
			return Vector(t, () => t.localScale, v => t.localScale = v, to, duration);
		}
		public static Tweener DOScale(this Transform t, float to, float duration)
		{
			return t.DOScale(new Vector3(to, to, to), duration);
		}
		// Shakes the position by up to the strength, fading out, and ends where it began.
		public static Tweener DOShakePosition(this Transform t, float duration, Vector3 strength, int vibrato, float randomness)
		{
			// Vibrato and randomness are unused and each frame draws a fresh offset; DOTween uses
			// them for the shake count and spread.
			return DOTween.Add(t, duration, () =>
			{
				Vector3 start = t.position;
				return r =>
				{
					float fade = 1 - r;
					t.position = r >= 1 ? start : start + new Vector3(Random.Range(-1f, 1f) * strength.x, Random.Range(-1f, 1f) * strength.y, Random.Range(-1f, 1f) * strength.z) * fade;
				};
			});
		}
	}
}
