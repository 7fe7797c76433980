using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// One paint or wheel of a car (the item shop list also builds these from cars). A value saved
    /// under the key, underscore, field name overrides the game data.
    /// </summary>
    [System.Serializable]
    public class GDEItemData : IGDEData, IGDEPropertyIsunlock, IGDEPropertyIcon, IGDEPropertyUnLockItem
    {
        [SerializeField] private bool _isunlock;
        private static string isunlockKey = "isunlock";
        [SerializeField] private string _icon;
        private static string iconKey = "icon";
        [SerializeField] private int _money;
        private static string moneyKey = "money";
        [SerializeField] private Color _paintcolor;
        private static string paintcolorKey = "paintcolor";
        [SerializeField] private GDEUnLockItemData _unLockItem;
        private static string unLockItemKey = "unLockItem";

        public GDEItemData()
        {
            _key = string.Empty;
        }
        /// <summary>
        /// Takes the key without loading anything; values set afterwards are saved under it.
        /// </summary>
        public GDEItemData(string key)
        {
            _key = key;
        }

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            if (dict != null)
            {
                dict.TryGetBool(isunlockKey, out _isunlock);
                dict.TryGetString(iconKey, out _icon);
                dict.TryGetInt(moneyKey, out _money);
                dict.TryGetColor(paintcolorKey, out _paintcolor);
                dict.TryGetCustom(unLockItemKey, out _unLockItem);
            }
            LoadFromSavedData(dataKey);
        }

        // Only the fields the game changes are saved, so only those are read back.
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
            _isunlock = GDEDataManager.GetBool(_key + "_" + isunlockKey, _isunlock);
            _icon = GDEDataManager.GetString(_key + "_" + iconKey, _icon);
            _money = GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
            _paintcolor = GDEDataManager.GetColor(_key + "_" + paintcolorKey, _paintcolor);
        }

        // Properties; a setter saves only when the value changes.
        public bool isunlock
        {
            get { return _isunlock; }
            set { if (_isunlock != value) { _isunlock = value; GDEDataManager.SetBool(_key + "_" + isunlockKey, value); } }
        }
        public string icon
        {
            get { return _icon; }
            set { if (_icon != value) { _icon = value; GDEDataManager.SetString(_key + "_" + iconKey, value); } }
        }
        /// <summary>
        /// Coin price in the item shop list.
        /// </summary>
        public int money
        {
            get { return _money; }
            set { if (_money != value) { _money = value; GDEDataManager.SetInt(_key + "_" + moneyKey, value); } }
        }
        public Color paintcolor
        {
            get { return _paintcolor; }
            set { if (_paintcolor != value) { _paintcolor = value; GDEDataManager.SetColor(_key + "_" + paintcolorKey, value); } }
        }
        public GDEUnLockItemData unLockItem { get { return _unLockItem; } }
    }
}
