using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// One level: whether it is open and the stars earned on it.
    /// </summary>
    [System.Serializable]
    public class GDELevelDataData : IGDEData
    {
        [SerializeField] private bool _isunlock;
        private static string isunlockKey = "isunlock";
        [SerializeField] private int _nowStars;
        private static string nowStarsKey = "nowStars";

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            if (dict != null)
            {
                dict.TryGetBool(isunlockKey, out _isunlock);
                dict.TryGetInt(nowStarsKey, out _nowStars);
            }
            LoadFromSavedData(dataKey);
        }

        // These menus change no level, so nothing is saved.
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
        }

        public bool isunlock { get { return _isunlock; } }
        public int nowStars { get { return _nowStars; } }
    }
}
