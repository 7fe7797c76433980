// Stand-in for DOTween (outside code): only delayed calls, with ids and links, run by the engine stand-in's frame loop when due.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal float dueTime;
        internal TweenCallback callback;
        internal object id;
        internal GameObject link;
    }

    public static class TweenSettingsExtensions
    {
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        /// <summary>
        /// The tween dies with gameObject: once that is destroyed, its call never runs.
        /// </summary>
        public static T SetLink<T>(this T t, GameObject gameObject) where T : Tween { t.link = gameObject; return t; }
    }

    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback)
        {
            var t = new Tween { dueTime = Time.time + delay, callback = callback };
            DOTween.tweens.Add(t);
            return t;
        }
    }

    public static class DOTween
    {
        internal static List<Tween> tweens = new List<Tween>();

        /// <summary>
        /// Kills the tweens with this id; a null id kills them all.
        /// </summary>
        public static int Kill(object id) { return tweens.RemoveAll(t => id == null || Equals(t.id, id)); }

        internal static void RunDue()
        {
            Tween due;
            while ((due = tweens.Find(t => t.dueTime <= Time.time + 0.0001f)) != null)
            {
                tweens.Remove(due);
                if ((object)due.link == null || due.link != null) due.callback();
            }
        }
    }
}
