// Stand-in for the DOTween asset (DG.Tweening): the tweens the program starts, moved on by a
// hidden object once a frame, linearly; a tween whose target is destroyed is dropped.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        public TweenCallback onComplete;

        internal bool playing = true;
        internal Object target;

        /// <summary>Moves the tween on; false once it is done.</summary>
        internal abstract bool Step(float deltaTime);
    }

    public class Tweener : Tween
    {
        private readonly System.Action<float> mApply;
        private readonly float mDuration;
        private float mElapsed;

        internal Tweener(Object target, System.Action<float> apply, float duration)
        {
            this.target = target;
            mApply = apply;
            mDuration = duration;
            TweenRunner.Add(this);
        }

        internal override bool Step(float deltaTime)
        {
            mElapsed += deltaTime;
            float t = mDuration <= 0 ? 1 : Mathf.Clamp01(mElapsed / mDuration);
            mApply(t);
            if (t < 1)
            {
                return true;
            }
            onComplete?.Invoke();
            return false;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float start = target.localPosition.x;
            return new Tweener(target, t =>
            {
                var p = target.localPosition;
                float x = start + (endValue - start) * t;
                target.localPosition = new Vector3(snapping ? Mathf.Round(x) : x, p.y, p.z);
            }, duration);
        }
    }

    public static class TweenExtensions
    {
        public static T Pause<T>(this T tween) where T : Tween
        {
            tween.playing = false;
            return tween;
        }

        public static T Play<T>(this T tween) where T : Tween
        {
            tween.playing = true;
            return tween;
        }

        /// <summary>Stops the tween for good: it moves no more and never completes.</summary>
        public static void Kill(this Tween tween)
        {
            TweenRunner.Remove(tween);
        }
    }

    /// <summary>The hidden object that moves the playing tweens on each frame.</summary>
    internal class TweenRunner : MonoBehaviour
    {
        private static TweenRunner sRunner;
        private static readonly List<Tween> sTweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (sRunner == null)
            {
                sRunner = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            }
            sTweens.Add(tween);
        }

        internal static void Remove(Tween tween)
        {
            sTweens.Remove(tween);
        }

        private void Update()
        {
            foreach (var tween in sTweens.ToArray())
            {
                if (tween.target == null || (tween.playing && !tween.Step(Time.deltaTime)))
                {
                    sTweens.Remove(tween);
                }
            }
        }
    }
}
