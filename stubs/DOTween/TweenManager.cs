// Replaces the DOTween tween library (DG.Tweening): the list of live tweens and the hidden runner that advances them each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static GameObject runner;

        internal static void Add(Tween tween)
        {
            tweens.Add(tween);
            if (runner == null)
            {
                runner = new GameObject("[DOTween]");
                runner.AddComponent<TweenRunner>();
                UnityEngine.Object.DontDestroyOnLoad(runner);
            }
        }

        internal static void Remove(Tween tween)
        {
            tweens.Remove(tween);
        }

        internal static void Update(float deltaTime)
        {
            // Tweens made during this step (from callbacks) start on the next one.
            foreach (Tween tween in tweens.ToArray())
            {
                Guard(tween, () => tween.Step(deltaTime));
            }
        }

        internal static void KillTarget(object target, bool complete)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (ReferenceEquals(tween.target, target))
                {
                    Guard(tween, () => tween.Kill(complete));
                }
            }
        }

        internal static void RestartTarget(object target)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (ReferenceEquals(tween.target, target))
                {
                    Guard(tween, () => tween.Restart());
                }
            }
        }

        // An exception from a target or callback is logged and ends only that tween.
        static void Guard(Tween tween, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
                tween.killed = true;
                Remove(tween);
            }
        }
    }

    internal sealed class TweenRunner : MonoBehaviour
    {
        void Update()
        {
            TweenManager.Update(Time.deltaTime);
        }
    }
}
