using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
    /// <summary>
    /// Opens widgets from their Resources prefab by name and keeps them on a stack.
    /// </summary>
    public class WidgetManager
    {
        private static WidgetManager instance;
        public static WidgetManager Instance
        {
            get { return instance ?? (instance = new WidgetManager()); }
        }

        private List<GameObject> stack = new List<GameObject>();

        /// <summary>
        /// Open widgets; ones destroyed by a scene load no longer count.
        /// </summary>
        public int nowStackSize
        {
            get
            {
                stack.RemoveAll(w => w == null);
                return stack.Count;
            }
        }

        /// <summary>
        /// The flags are the original manager's options; no screen here depends on them.
        /// </summary>
        public void Push(WidgetName name, bool flag1, bool flag2, bool flag3, bool flag4, bool flag5)
        {
            stack.Add((GameObject)Object.Instantiate(Resources.Load(name.ToString())));
            Debug.Log("Widget opened: " + name);
        }
    }
}
