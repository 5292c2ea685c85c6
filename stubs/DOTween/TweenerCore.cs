// Replaces the DOTween tween library (DG.Tweening.Core): getter/setter delegates and the tweener of one value type.
using System;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T value);

    public class TweenerCore<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        // (start, end, position) -> value; position above 1 continues the change (Incremental loops).
        readonly Func<T, T, float, T> lerp;
        T start;
        T end;

        internal TweenerCore(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
            : base(target, duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.lerp = lerp;
            end = endValue;
        }

        internal override void Startup()
        {
            start = getter();
        }

        internal override void Apply(float position)
        {
            setter(lerp(start, end, position));
        }

        internal override void SwapFrom()
        {
            T from = end;
            end = getter();
            start = from;
            started = true;
            setter(from);
        }
    }
}
