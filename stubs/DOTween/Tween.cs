// Replaces the DOTween tween library (DG.Tweening): a running tween (timing, ease, loops, callbacks, kill).
using System;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal bool autoKill = true;
        internal TweenCallback onComplete;
        internal TweenCallback onUpdate;
        internal float elapsed;
        internal bool started;
        internal bool finished;
        internal bool killed;

        internal Tween(object target, float duration)
        {
            this.target = target;
            this.duration = duration;
            TweenManager.Add(this);
        }

        // Reads the target's start value; called on the first step.
        internal abstract void Startup();

        // Sets the target for an eased progress; whole parts count finished Incremental loops.
        internal abstract void Apply(float position);

        public void Kill(bool complete = false)
        {
            if (killed)
            {
                return;
            }
            if (complete && !finished)
            {
                if (!started)
                {
                    Startup();
                    started = true;
                }
                Apply(Position(LastLoop(), 1f));
                finished = true;
                if (onComplete != null)
                {
                    onComplete();
                }
            }
            killed = true;
            TweenManager.Remove(this);
        }

        internal void Step(float deltaTime)
        {
            if (killed || finished)
            {
                return;
            }
            // A destroyed engine object compares equal to null: its tweens end silently.
            if (target is UnityEngine.Object unityTarget && unityTarget == null)
            {
                Kill(false);
                return;
            }
            if (!started)
            {
                Startup();
                started = true;
            }
            elapsed += deltaTime;
            if (loops >= 0 && elapsed >= duration * loops)
            {
                Apply(Position(LastLoop(), 1f));
                finished = true;
                if (onUpdate != null)
                {
                    onUpdate();
                }
                if (onComplete != null)
                {
                    onComplete();
                }
                if (autoKill)
                {
                    Kill(false);
                }
                return;
            }
            int loop = duration > 0f ? (int)(elapsed / duration) : 0;
            float t = duration > 0f ? (elapsed - loop * duration) / duration : 1f;
            Apply(Position(loop, t));
            if (onUpdate != null)
            {
                onUpdate();
            }
        }

        internal void Restart()
        {
            if (killed)
            {
                return;
            }
            elapsed = 0f;
            finished = false;
            if (started)
            {
                Apply(Position(0, 0f));
            }
        }

        int LastLoop()
        {
            if (loops > 0)
            {
                return loops - 1;
            }
            return duration > 0f ? (int)(elapsed / duration) : 0;
        }

        float Position(int loop, float t)
        {
            if (loopType == LoopType.Yoyo && loop % 2 == 1)
            {
                return EaseCurve.Evaluate(ease, 1f - t);
            }
            float p = EaseCurve.Evaluate(ease, t);
            if (loopType == LoopType.Incremental)
            {
                return loop + p;
            }
            return p;
        }
    }

    public abstract class Tweener : Tween
    {
        internal Tweener(object target, float duration)
            : base(target, duration)
        {
        }

        // From(): the target jumps to the given value and tweens back to the one it had.
        internal abstract void SwapFrom();
    }
}
