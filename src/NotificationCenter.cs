using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named messages: posting calls the method of that name on each live observer registered for it,
/// passing the Notification when the method takes one.
/// </summary>
public class NotificationCenter {
    public class Notification {
        public Component sender;
    }

    private static NotificationCenter defaultCenter;
    public static NotificationCenter DefaultCenter {
        get { return defaultCenter ?? (defaultCenter = new NotificationCenter()); }
    }

    private Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    /// <summary>
    /// Adding the same observer twice for a name keeps one entry.
    /// </summary>
    public void AddObserver(Component observer, string name) {
        List<Component> list;
        if (!observers.TryGetValue(name, out list)) {
            observers[name] = list = new List<Component>();
        }
        if (!list.Contains(observer)) {
            list.Add(observer);
        }
    }

    /// <summary>
    /// Destroyed observers are dropped; observers without the method are skipped.
    /// </summary>
    public void PostNotification(Component sender, string name) {
        List<Component> list;
        if (!observers.TryGetValue(name, out list)) {
            return;
        }
        list.RemoveAll(o => o == null);
        var note = new Notification { sender = sender };
        foreach (var o in list.ToArray()) {
            o.SendMessage(name, note, SendMessageOptions.DontRequireReceiver);
        }
    }
}
