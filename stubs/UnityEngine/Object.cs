// Stand-in for the Unity engine (not rebuilt): the objects, components and lifecycle that the scripts use, so
// they run on .NET. Objects live in one scene list; EngineLoop (Loop.cs) plays the engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        string objName;
        internal bool destroyed;

        public string name
        {
            get { var c = this as Component; return c != null ? c.gameObject.objName : objName; }
            set { var c = this as Component; if (c != null) c.gameObject.objName = value; else objName = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Gives the bare name, whereas Unity's ToString also adds the type in parentheses.
        /// </summary>
        public override string ToString() { return name; }

        public static Object Instantiate(Object original) { return Instantiate<Object>(original); }

        public static T Instantiate<T>(T original) where T : Object { return Instantiate(original, null); }

        /// <summary>
        /// Copies the whole hierarchy under parent: references into it point at the copies, lists and arrays are
        /// copied, and event listeners on components inside it are re-pointed, as Unity copies a prefab.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = GameObjectOf(original).CloneTree(map);
            foreach (var copy in new List<object>(map.Values)) Remap(copy, map);
            root.transform.parentT = parent;
            if (parent != null) parent.children.Add(root.transform);
            root.name = GameObjectOf(original).name + "(Clone)";
            if (root.activeInHierarchy) root.Activate(true);
            return (T)map[original];
        }

        static GameObject GameObjectOf(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

        internal object Clone() { var c = (Object)MemberwiseClone(); c.destroyed = false; return c; }

        internal static object CloneClosure(object closure, Dictionary<object, object> map)
        {
            object copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(closure, null);
            Remap(copy, map);
            return copy;
        }

        static void Remap(object target, Dictionary<object, object> map)
        {
            for (Type t = target.GetType(); t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(target);
                    if (v != null && !(v is string)) f.SetValue(target, RemapValue(v, map));
                }
            var mb = target as MonoBehaviour;
            if (mb != null) mb.awoken = mb.started = false;
        }

        static object RemapValue(object v, Dictionary<object, object> map)
        {
            object mapped;
            if (v is Object) return map.TryGetValue(v, out mapped) ? mapped : v;
            if (v is UnityEventBase) return ((UnityEventBase)v).CloneFor(map);
            if (v is Array)
            {
                var a = (Array)((Array)v).Clone();
                for (int i = 0; i < a.Length; i++) if (a.GetValue(i) is Object) a.SetValue(RemapValue(a.GetValue(i), map), i);
                return a;
            }
            if (v is IList && v.GetType().IsGenericType)
            {
                var list = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in (IList)v) list.Add(e is Object ? RemapValue(e, map) : e);
                return list;
            }
            return v;
        }

        /// <summary>
        /// Destruction happens at once here, whereas Unity defers it to the end of the frame; a
        /// destroyed component is only removed, with none of the OnDisable or OnDestroy calls Unity
        /// makes.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var go = obj as GameObject;
            if (go != null) { go.transform.SetParent(null); go.DestroyTree(); }
            else if (obj != null) { ((Component)obj).gameObject.components.Remove((Component)obj); obj.destroyed = true; }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            var all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (var go in GameObject.scene.ToArray())
                if (go.activeInHierarchy) foreach (var c in go.components) if (c is T) found.Add((T)(object)c);
            return found.ToArray();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        bool active = true;
        RectTransform rectTransform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            // Every object gets a RectTransform, whereas Unity gives a new GameObject a plain
            // Transform, so a cast to RectTransform that passes here fails in Unity.
            rectTransform = new RectTransform();
            Attach(rectTransform);
            if (inScene) scene.Add(this);
        }

        public Transform transform { get { return rectTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Activate(!was);
        }

        /// <summary>
        /// Awake and OnEnable (or OnDisable) down the hierarchy, parents first, skipping inactive branches.
        /// </summary>
        internal void Activate(bool on)
        {
            foreach (var c in components.ToArray())
            {
                var mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed) continue;
                if (on && !mb.awoken) { mb.awoken = true; mb.Call("Awake"); }
                if (mb.enabled && (on ? activeInHierarchy : !activeInHierarchy)) mb.Call(on ? "OnEnable" : "OnDisable");
            }
            foreach (var child in transform.children.ToArray())
                if (child.gameObject.active) child.gameObject.Activate(on);
        }

        internal GameObject CloneTree(Dictionary<object, object> map)
        {
            var copy = (GameObject)Clone();
            map[this] = copy;
            scene.Add(copy);
            foreach (var c in components) map[c] = c.Clone();
            foreach (var child in transform.children) child.gameObject.CloneTree(map);
            return copy;
        }

        internal void DestroyTree()
        {
            if (destroyed) return;
            if (activeInHierarchy)
                foreach (var c in components)
                    if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) ((MonoBehaviour)c).Call("OnDisable");
            // OnDestroy runs for every script, whereas Unity calls it only on objects that were
            // once active.
            foreach (var c in components) if (c is MonoBehaviour) ((MonoBehaviour)c).Call("OnDestroy");
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyTree();
            foreach (var c in components) c.destroyed = true;
            destroyed = true;
            scene.Remove(this);
        }

        void Attach(Component c) { c.gameObjectRef = this; components.Add(c); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            var mb = c as MonoBehaviour;
            if (mb != null && activeInHierarchy)
            {
                mb.awoken = true;
                mb.Call("Awake");
                mb.Call("OnEnable");
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T) return (T)(object)c;
            return default(T);
        }

        /// <summary>
        /// Calls the method of that name on every script of this object, passing value when it takes one.
        /// </summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var c in components.ToArray())
            {
                var mb = c as MonoBehaviour;
                if (mb != null && mb.Call(methodName, value)) received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectRef;
        public GameObject gameObject { get { return gameObjectRef; } }
        public Transform transform { get { return gameObjectRef.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObject.SendMessage(methodName, value, options);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                var mb = this as MonoBehaviour;
                if (mb != null && mb.awoken && gameObject.activeInHierarchy) mb.Call(value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Calls a method of this script by name, of any visibility, declared here or in a base class.
        /// </summary>
        internal bool Call(string methodName, object value = null)
        {
            MethodInfo m;
            var key = (GetType(), methodName);
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = GetType(); m == null && t != null; t = t.BaseType)
                    foreach (var c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (c.Name == methodName && c.GetParameters().Length <= 1 && !c.ContainsGenericParameters) { m = c; break; }
                methods[key] = m;
            }
            if (m == null) return false;
            try
            {
                m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                // Exceptions from the called method reach the caller, whereas Unity logs an
                // exception thrown in Awake, OnEnable and the like and carries on.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentT; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// worldPositionStays is ignored and local position and scale are kept, whereas Unity by
        /// default changes them to keep the world pose.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            bool was = gameObject.activeInHierarchy;
            if (parentT != null) parentT.children.Remove(this);
            parentT = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (was != gameObject.activeInHierarchy) gameObject.Activate(!was);
        }

        public void SetSiblingIndex(int index)
        {
            if (parentT == null) return;
            parentT.children.Remove(this);
            parentT.children.Insert(Mathf.Clamp(index, 0, parentT.children.Count), this);
        }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        /// <summary>
        /// Matches only a direct child's exact name, whereas Unity's Find also takes paths such as
        /// "a/b".
        /// </summary>
        public Transform Find(string childName)
        {
            foreach (var c in children) if (c.name == childName) return c;
            return null;
        }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta = new Vector2(100, 100);
        /// <summary>
        /// The rect starts at 0,0 with sizeDelta as its size; in Unity it follows anchors and
        /// pivot, so with the default centre pivot its corner is at minus half the size.
        /// </summary>
        public Rect rect { get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); } }
        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            if (axis == Axis.Horizontal) sizeDelta.x = size; else sizeDelta.y = size;
        }
    }
}
