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

        // The game scene saves a level's opening and stars; these menus only read them back.
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
            _isunlock = GDEDataManager.GetBool(_key + "_" + isunlockKey, _isunlock);
            _nowStars = GDEDataManager.GetInt(_key + "_" + nowStarsKey, _nowStars);
        }

        public bool isunlock { get { return _isunlock; } }
        public int nowStars { get { return _nowStars; } }
    }
}
