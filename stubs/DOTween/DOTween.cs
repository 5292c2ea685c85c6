// Replaces the DOTween tween library (DG.Tweening): DOTween.To over a getter/setter pair, and the value interpolations.
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static TweenerCore<int> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return new TweenerCore<int>(null, getter, setter, endValue, duration, Lerp.Int);
        }

        public static TweenerCore<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float>(null, getter, setter, endValue, duration, Lerp.Float);
        }
    }

    // Unclamped interpolations: a position above 1 keeps adding the change (Incremental loops, overshooting eases).
    internal static class Lerp
    {
        internal static int Int(int a, int b, float p)
        {
            return (int)Math.Round(a + (b - a) * (double)p);
        }

        internal static float Float(float a, float b, float p)
        {
            return a + (b - a) * p;
        }

        internal static Vector3 Vector(Vector3 a, Vector3 b, float p)
        {
            return new Vector3(a.x + (b.x - a.x) * p, a.y + (b.y - a.y) * p, a.z + (b.z - a.z) * p);
        }

        internal static Color Color(Color a, Color b, float p)
        {
            return new Color(a.r + (b.r - a.r) * p, a.g + (b.g - a.g) * p, a.b + (b.b - a.b) * p, a.a + (b.a - a.a) * p);
        }

        // RotateMode.Fast: each angle turns the short way (at most 180 degrees).
        internal static Vector3 Angles(Vector3 a, Vector3 b, float p)
        {
            return new Vector3(a.x + Short(b.x - a.x) * p, a.y + Short(b.y - a.y) * p, a.z + Short(b.z - a.z) * p);
        }

        static float Short(float delta)
        {
            delta %= 360f;
            if (delta > 180f)
            {
                delta -= 360f;
            }
            else if (delta < -180f)
            {
                delta += 360f;
            }
            return delta;
        }
    }
}
