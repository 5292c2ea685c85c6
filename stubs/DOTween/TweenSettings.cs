// Replaces the DOTween tween library (DG.Tweening): the chained settings (ease, loops, From, callbacks, auto kill).
using System;

namespace DG.Tweening
{
    public static class TweenSettings
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }

        // loops -1 repeats until killed.
        public static T SetLoops<T>(this T tween, int loops, LoopType loopType) where T : Tween
        {
            tween.loops = loops < 0 ? -1 : (loops == 0 ? 1 : loops);
            tween.loopType = loopType;
            return tween;
        }

        public static T From<T>(this T tween) where T : Tweener
        {
            tween.SwapFrom();
            return tween;
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }

        public static T OnUpdate<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onUpdate = action;
            return tween;
        }

        // false keeps the tween after it ends, so DORestart can play it again.
        public static T SetAutoKill<T>(this T tween, bool autoKill) where T : Tween
        {
            tween.autoKill = autoKill;
            return tween;
        }
    }
}
