// Replaces the DOTween tween library (DG.Tweening): the jump returned by DOLocalJump, an arc to the end position.
using UnityEngine;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        readonly Transform transform;
        readonly Vector3 end;
        readonly float jumpPower;
        readonly int numJumps;
        Vector3 start;

        internal Sequence(Transform transform, Vector3 endValue, float jumpPower, int numJumps, float duration)
            : base(transform, duration)
        {
            this.transform = transform;
            end = endValue;
            this.jumpPower = jumpPower;
            this.numJumps = numJumps < 1 ? 1 : numJumps;
            ease = Ease.Linear;
        }

        internal override void Startup()
        {
            start = transform.localPosition;
        }

        internal override void Apply(float position)
        {
            float p = position < 0f ? 0f : (position > 1f ? 1f : position);
            // Each jump is a parabola rising jumpPower above the straight line and landing on it.
            float q = p * numJumps;
            q -= (float)System.Math.Floor(q);
            if (p >= 1f)
            {
                q = 0f;
            }
            float arc = jumpPower * 4f * q * (1f - q);
            transform.localPosition = new Vector3(
                start.x + (end.x - start.x) * p,
                start.y + (end.y - start.y) * p + arc,
                start.z + (end.z - start.z) * p);
        }
    }
}
