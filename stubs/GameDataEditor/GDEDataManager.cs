// Stand-in for the Game Data Editor runtime (outside code): holds the game data read from a JSON text
// resource and keeps the player's changes in PlayerPrefs under entry key + "_" + field name.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
    public static class GDEDataManager
    {
        /// <summary>
        /// Entry key -> field dict, in the file's order.
        /// </summary>
        public static Dictionary<string, object> DataDictionary { get; private set; }

        /// <summary>
        /// Loads (or reloads, replacing the old data) the named TextAsset from Resources.
        /// </summary>
        public static void Init(string resourceName)
        {
            DataDictionary = (Dictionary<string, object>)Parse(JsonDocument.Parse(Resources.Load<TextAsset>(resourceName).text).RootElement);
        }

        // Objects become Dictionary<string, object>, arrays List<object>, whole numbers long, others double.
        static object Parse(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Parse(p.Value));
                case JsonValueKind.Array: return e.EnumerateArray().Select(Parse).ToList();
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt64(out long n) ? n : (object)e.GetDouble();
                default: return e.ValueKind == JsonValueKind.True;
            }
        }

        public static bool Get(string key, out Dictionary<string, object> data)
        {
            object entry;
            DataDictionary.TryGetValue(key, out entry);
            data = entry as Dictionary<string, object>;
            return data != null;
        }

        /// <summary>
        /// Keys of the entries whose "_gdeSchema" is schema, in the file's order.
        /// </summary>
        public static List<string> GetKeysBySchema(string schema)
        {
            string s;
            return DataDictionary.Where(e => ((Dictionary<string, object>)e.Value).TryGetString("_gdeSchema", out s) && s == schema)
                .Select(e => e.Key).ToList();
        }

        /// <summary>
        /// Drops the saved value of one field, so the game data value applies again.
        /// </summary>
        public static void ResetToDefault(string key, string field)
        {
            PlayerPrefs.DeleteKey(key + "_" + field);
        }

        // Saved values: each getter returns defaultVal when nothing is saved under key.
        public static string GetString(string key, string defaultVal) { return PlayerPrefs.GetString(key, defaultVal); }
        public static void SetString(string key, string val) { PlayerPrefs.SetString(key, val); }
        public static int GetInt(string key, int defaultVal) { return PlayerPrefs.GetInt(key, defaultVal); }
        public static void SetInt(string key, int val) { PlayerPrefs.SetInt(key, val); }
        public static bool GetBool(string key, bool defaultVal) { return PlayerPrefs.GetInt(key, defaultVal ? 1 : 0) == 1; }
        public static void SetBool(string key, bool val) { PlayerPrefs.SetInt(key, val ? 1 : 0); }

        public static Color GetColor(string key, Color defaultVal)
        {
            if (!PlayerPrefs.HasKey(key + "_r"))
                return defaultVal;
            return new Color(PlayerPrefs.GetFloat(key + "_r"), PlayerPrefs.GetFloat(key + "_g"), PlayerPrefs.GetFloat(key + "_b"), PlayerPrefs.GetFloat(key + "_a"));
        }
        public static void SetColor(string key, Color val)
        {
            PlayerPrefs.SetFloat(key + "_r", val.r);
            PlayerPrefs.SetFloat(key + "_g", val.g);
            PlayerPrefs.SetFloat(key + "_b", val.b);
            PlayerPrefs.SetFloat(key + "_a", val.a);
        }

        /// <summary>
        /// A custom reference is saved as the referenced entry's key and read back as a new record.
        /// </summary>
        public static T GetCustom<T>(string key, T defaultVal) where T : IGDEData, new()
        {
            T data;
            string dataKey = PlayerPrefs.GetString(key, null);
            return dataKey != null && DataDictionary.TryGetCustom(dataKey, out data) ? data : defaultVal;
        }
        public static void SetCustom<T>(string key, T val) where T : IGDEData
        {
            PlayerPrefs.SetString(key, val.Key);
        }
    }
}
