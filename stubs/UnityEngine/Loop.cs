// Stand-in for the Unity engine (not rebuilt): UI components, events, scene loading and the frame loop that
// the host (example/ and the tests) drives in place of the engine.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase
    {
        protected List<Delegate> calls = new List<Delegate>();

        public void RemoveAllListeners() { calls.Clear(); }

        /// <summary>
        /// A copy whose listeners on copied components call the copies; a wired call with its own argument
        /// (a closure) gets its references into the hierarchy pointed at the copies too.
        /// </summary>
        internal UnityEventBase CloneFor(Dictionary<object, object> map)
        {
            var copy = (UnityEventBase)MemberwiseClone();
            copy.calls = new List<Delegate>();
            foreach (var d in calls)
            {
                object target = d.Target, copied;
                if (target is Object) { if (map.TryGetValue(target, out copied)) target = copied; }
                else if (target != null && target.GetType().IsDefined(typeof(CompilerGeneratedAttribute), false))
                    target = Object.CloneClosure(target, map);
                copy.calls.Add(target == d.Target ? d : Delegate.CreateDelegate(d.GetType(), target, d.Method));
            }
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void RemoveListener(UnityAction call) { calls.Remove(call); }
        public void Invoke() { foreach (UnityAction call in calls.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float fill = 1;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
        public void SetNativeSize() { if (sprite != null) rectTransform.sizeDelta = sprite.rect.size; }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The host's builder of a screen by name; it returns false for a scene it does not have.
        /// </summary>
        public static Func<string, bool> sceneBuilder;

        /// <summary>
        /// Ends the current scene's objects and hands the name to the host.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Debug.Log("Scene loaded: " + sceneName);
            EngineLoop.ClearScene();
            if (sceneBuilder == null || !sceneBuilder(sceneName)) Debug.Log("Scene " + sceneName + " is not in this build");
        }
    }
}

namespace UnityEngine
{
    /// <summary>
    /// The engine's frame loop, driven by the host: each step advances the time, runs pending Starts, then
    /// Updates, then the tweens' due delayed calls.
    /// </summary>
    public static class EngineLoop
    {
        public const float FrameTime = 1 / 30f;

        public static void Step(float dt = FrameTime)
        {
            Time.deltaTime = dt;
            Time.time += dt;
            var live = new List<MonoBehaviour>();
            foreach (var go in GameObject.scene.ToArray())
                if (go.activeInHierarchy) foreach (var c in go.components) if (c is MonoBehaviour) live.Add((MonoBehaviour)c);
            foreach (var mb in live)
                if (!mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) { mb.started = true; mb.Call("Start"); }
            foreach (var mb in live)
                if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) mb.Call("Update");
            DG.Tweening.DOTween.RunDue();
        }

        public static void Run(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end - 0.0001f) Step(Math.Min(FrameTime, end - Time.time));
        }

        internal static void ClearScene()
        {
            foreach (var go in GameObject.scene.ToArray()) if (go.transform.parent == null) Object.Destroy(go);
        }

        /// <summary>
        /// A fresh start: no objects, no saved settings, no pending calls, time at zero.
        /// </summary>
        public static void Reset()
        {
            ClearScene();
            PlayerPrefs.DeleteAll();
            DG.Tweening.DOTween.Kill(null);
            Time.time = 0;
        }
    }
}
