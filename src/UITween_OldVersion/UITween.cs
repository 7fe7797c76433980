using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

namespace UITween_OldVersion
{
    /// <summary>
    /// Named show/hide animation of a UI part. It never deactivates its object; state says where the
    /// part is, and a played tween reaches its state after duration.
    /// </summary>
    public class UITween : MonoBehaviour
    {
        public enum State { Hidden, Shown, Target }

        public string tweenName;
        public float duration = 0.3f;
        public UnityEvent OnOver = new UnityEvent();
        public State state;

        public static void ShowTween(string name)
        {
            ForEach(name, t => t.Show());
        }

        /// <summary>
        /// Runs act on every tween of that name, inactive ones included.
        /// </summary>
        protected static void ForEach(string name, System.Action<UITween> act)
        {
            foreach (var t in Resources.FindObjectsOfTypeAll<UITween>())
            {
                if (t.tweenName == name)
                {
                    act(t);
                }
            }
        }

        public void SetShow()
        {
            SetState(State.Shown);
        }

        public void Show()
        {
            Play(State.Shown, null);
        }

        /// <summary>
        /// OnOver is raised when the hide ends.
        /// </summary>
        public void Hide()
        {
            Play(State.Hidden, OnOver.Invoke);
        }

        /// <summary>
        /// Puts the tween at once in that state, dropping a pending play.
        /// </summary>
        internal void SetState(State s)
        {
            DOTween.Kill(this);
            state = s;
        }

        private void Play(State s, TweenCallback over)
        {
            DOTween.Kill(this);
            DOVirtual.DelayedCall(duration, () =>
            {
                state = s;
                over?.Invoke();
            }).SetId(this);
        }

        void OnDestroy()
        {
            DOTween.Kill(this);
        }
    }
}
