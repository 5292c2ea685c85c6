// Replaces the DOTween tween library (DG.Tweening): the callback type of OnComplete/OnUpdate.
namespace DG.Tweening
{
    public delegate void TweenCallback();
}
