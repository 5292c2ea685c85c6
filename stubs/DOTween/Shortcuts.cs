// Replaces the DOTween tween library (DG.Tweening): tweens started on a Transform, CanvasGroup, Image or Slider, and DOKill/DORestart by target.
using System;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class Shortcuts
    {
        // Transform

        public static TweenerCore<Vector3> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new TweenerCore<Vector3>(target, () => target.position, v => target.position = Snap(v, snapping), endValue, duration, Lerp.Vector);
        }

        public static TweenerCore<float> DOMoveY(this Transform target, float endValue, float duration)
        {
            return new TweenerCore<float>(target, () => target.position.y, y =>
            {
                Vector3 p = target.position;
                target.position = new Vector3(p.x, y, p.z);
            }, endValue, duration, Lerp.Float);
        }

        public static TweenerCore<float> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new TweenerCore<float>(target, () => target.localPosition.y, y =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(p.x, snapping ? (float)Math.Round(y) : y, p.z);
            }, endValue, duration, Lerp.Float);
        }

        public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
        {
            return new Sequence(target, endValue, jumpPower, numJumps, duration);
        }

        public static TweenerCore<Vector3> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new TweenerCore<Vector3>(target, () => target.localScale, v => target.localScale = v, endValue, duration, Lerp.Vector);
        }

        public static TweenerCore<Vector3> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            return new TweenerCore<Vector3>(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration, Lerp.Angles);
        }

        // Shakes the z angle (the one a flat UI element shows) and settles back on the start angles.
        public static TweenerCore<Vector3> DOShakeRotation(this Transform target, float duration, float strength, int vibrato, float randomness)
        {
            TweenerCore<Vector3> tween = new TweenerCore<Vector3>(target, () => target.localEulerAngles, v => target.localEulerAngles = v,
                new Vector3(0f, 0f, 0f), duration, Shake(new Vector3(0f, 0f, strength), vibrato, duration, randomness));
            return tween.SetEase(Ease.Linear);
        }

        public static TweenerCore<Vector3> DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool snapping)
        {
            TweenerCore<Vector3> tween = new TweenerCore<Vector3>(target, () => target.localPosition, v => target.localPosition = Snap(v, snapping),
                new Vector3(0f, 0f, 0f), duration, Shake(strength, vibrato, duration, randomness));
            return tween.SetEase(Ease.Linear);
        }

        public static void DOKill(this Transform target, bool complete = false)
        {
            TweenManager.KillTarget(target, complete);
        }

        // CanvasGroup

        public static TweenerCore<float> DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return new TweenerCore<float>(target, () => target.alpha, a => target.alpha = a, endValue, duration, Lerp.Float);
        }

        public static void DOKill(this CanvasGroup target, bool complete = false)
        {
            TweenManager.KillTarget(target, complete);
        }

        // Plays again from the start the tweens still kept for this CanvasGroup (SetAutoKill(false) or running).
        public static void DORestart(this CanvasGroup target, bool includeDelay)
        {
            TweenManager.RestartTarget(target);
        }

        // Image

        public static TweenerCore<Color> DOFade(this Image target, float endValue, float duration)
        {
            return new TweenerCore<Color>(target, () => target.color, c => target.color = c, new Color(0f, 0f, 0f, endValue), duration,
                (a, b, p) =>
                {
                    Color c = target.color;
                    return new Color(c.r, c.g, c.b, a.a + (b.a - a.a) * p);
                });
        }

        public static TweenerCore<Color> DOColor(this Image target, Color endValue, float duration)
        {
            return new TweenerCore<Color>(target, () => target.color, c => target.color = c, endValue, duration, Lerp.Color);
        }

        public static void DOKill(this Image target, bool complete = false)
        {
            TweenManager.KillTarget(target, complete);
        }

        // Slider

        public static TweenerCore<float> DOValue(this Slider target, float endValue, float duration, bool snapping)
        {
            return new TweenerCore<float>(target, () => target.value, v => target.value = snapping ? (float)Math.Round(v) : v, endValue, duration, Lerp.Float);
        }

        static Vector3 Snap(Vector3 v, bool snapping)
        {
            if (!snapping)
            {
                return v;
            }
            return new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
        }

        // Random offsets, alternating in sign and shrinking to nothing, between which the value moves in straight lines.
        static Func<Vector3, Vector3, float, Vector3> Shake(Vector3 strength, int vibrato, float duration, float randomness)
        {
            int count = Math.Max(2, (int)Math.Round(vibrato * duration));
            Vector3[] points = new Vector3[count + 1];
            System.Random random = new System.Random();
            float spread = Math.Min(Math.Max(randomness, 0f), 180f) / 180f;
            for (int i = 1; i < count; i++)
            {
                float decay = 1f - (float)i / count;
                float sign = i % 2 == 1 ? 1f : -1f;
                points[i] = new Vector3(
                    strength.x * decay * sign * (1f - spread * (float)random.NextDouble()),
                    strength.y * decay * sign * (1f - spread * (float)random.NextDouble()),
                    strength.z * decay * sign * (1f - spread * (float)random.NextDouble()));
            }
            return (start, unused, p) =>
            {
                if (p <= 0f || p >= 1f)
                {
                    return start;
                }
                float at = p * count;
                int i = (int)at;
                Vector3 offset = Lerp.Vector(points[i], points[i + 1], at - i);
                return new Vector3(start.x + offset.x, start.y + offset.y, start.z + offset.z);
            };
        }
    }
}
