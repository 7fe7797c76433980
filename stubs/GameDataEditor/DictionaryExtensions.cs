// Stand-in for the Game Data Editor runtime (outside code): typed reads from an entry's field dict.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Each TryGet returns false and the type's default when the field is absent.
    /// </summary>
    public static class DictionaryExtensions
    {
        static bool TryGet<T>(Dictionary<string, object> dict, string key, out T value, Func<object, T> convert)
        {
            object o;
            value = dict.TryGetValue(key, out o) ? convert(o) : default(T);
            return o != null;
        }

        public static bool TryGetString(this Dictionary<string, object> dict, string key, out string value)
        {
            return TryGet(dict, key, out value, o => o as string);
        }
        public static bool TryGetInt(this Dictionary<string, object> dict, string key, out int value)
        {
            return TryGet(dict, key, out value, Convert.ToInt32);
        }
        public static bool TryGetFloat(this Dictionary<string, object> dict, string key, out float value)
        {
            return TryGet(dict, key, out value, Convert.ToSingle);
        }
        public static bool TryGetBool(this Dictionary<string, object> dict, string key, out bool value)
        {
            return TryGet(dict, key, out value, o => (bool)o);
        }

        /// <summary>
        /// A colour is stored as {"r","g","b","a"}.
        /// </summary>
        public static bool TryGetColor(this Dictionary<string, object> dict, string key, out Color value)
        {
            return TryGet(dict, key, out value, o =>
            {
                var c = (Dictionary<string, object>)o;
                return new Color(Convert.ToSingle(c["r"]), Convert.ToSingle(c["g"]), Convert.ToSingle(c["b"]), Convert.ToSingle(c["a"]));
            });
        }

        /// <summary>
        /// Loads a new record of type T. The value under key is either another entry's key (a custom
        /// reference field) or, in GDEDataManager.DataDictionary, the entry itself.
        /// </summary>
        public static bool TryGetCustom<TKey, TValue, T>(this Dictionary<TKey, TValue> dict, TKey key, out T data) where T : IGDEData, new()
        {
            TValue value;
            data = dict.TryGetValue(key, out value) ? Load<T>(value as string ?? key as string) : null;
            return data != null;
        }

        /// <summary>
        /// A list field holds entry keys; each becomes a new record.
        /// </summary>
        public static bool TryGetCustomList<T>(this Dictionary<string, object> dict, string key, out List<T> value) where T : IGDEData, new()
        {
            return TryGet(dict, key, out value, o => ((List<object>)o).Select(k => Load<T>((string)k)).ToList());
        }

        static T Load<T>(string dataKey) where T : IGDEData, new()
        {
            Dictionary<string, object> entry;
            GDEDataManager.Get(dataKey, out entry);
            T data = new T();
            data.LoadFromDict(dataKey, entry);
            return data;
        }
    }
}
