/*
 * Holds one car's game data together with its saved progress. LoadFromDict fills every field from
 * the game data dictionary and then calls LoadFromSavedData, which replaces only the changeable
 * fields, so saved progress wins over the dictionary. Each backing field pairs with a static key
 * name that is the dictionary key and, after the car key and an underscore, the save key. Writable
 * properties save through GDEDataManager as they change, while stats, price, icon, unlock items
 * and item lists are read-only.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// One car: lock state, stats, upgrade level, its paints and wheels and the items that unlock and
    /// upgrade it. A value saved under the key, underscore, field name overrides the game data.
    /// </summary>
    [System.Serializable]
    public class GDECarData : IGDEData, IGDEPropertyIsunlock, IGDEPropertyIcon, IGDEPropertyUnLockItem
    {
        [SerializeField] private bool _isunlock;
        private static string isunlockKey = "isunlock";
        [SerializeField] private bool _isSchoolBus;
        private static string isSchoolBusKey = "isSchoolBus";
        [SerializeField] private bool _showNewCarFlag;
        private static string showNewCarFlagKey = "showNewCarFlag";
        [SerializeField] private string _toshow;
        private static string toshowKey = "toshow";
        [SerializeField] private string _icon;
        private static string iconKey = "icon";
        [SerializeField] private int _money;
        private static string moneyKey = "money";
        [SerializeField] private float _speed;
        private static string speedKey = "speed";
        [SerializeField] private float _speedAdd;
        private static string speedAddKey = "speedAdd";
        [SerializeField] private float _handl;
        private static string handlKey = "handl";
        [SerializeField] private float _handlAdd;
        private static string handlAddKey = "handlAdd";
        [SerializeField] private int _nowLevel;
        private static string nowLevelKey = "nowLevel";
        [SerializeField] private int _maxLevel;
        private static string maxLevelKey = "maxLevel";
        [SerializeField] private GDEItemData _nowpaint;
        private static string nowpaintKey = "nowpaint";
        [SerializeField] private GDEItemData _temppaint;
        private static string temppaintKey = "temppaint";
        [SerializeField] private GDEItemData _nowwheel;
        private static string nowwheelKey = "nowwheel";
        [SerializeField] private GDEItemData _tempwheel;
        private static string tempwheelKey = "tempwheel";
        [SerializeField] private GDEUnLockItemData _unLockItem;
        private static string unLockItemKey = "unLockItem";
        [SerializeField] private GDEUnLockItemData _upgradeItem;
        private static string upgradeItemKey = "upgradeItem";
        [SerializeField] private List<GDEItemData> _paint_list;
        private static string paint_listKey = "paint_list";
        [SerializeField] private List<GDEItemData> _wheel_list;
        private static string wheel_listKey = "wheel_list";

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            // _key is set first, because the saved-data load and every setter build their keys
            // from it.
            _key = dataKey;
            // A null dictionary skips the game data and leaves the fields as they were, but saved
            // values are still read below.
            if (dict != null)
            {
                // Each value goes through an out argument, so the field takes whatever the TryGet
                // call assigns.
                dict.TryGetBool(isunlockKey, out _isunlock);
                dict.TryGetBool(isSchoolBusKey, out _isSchoolBus);
                dict.TryGetBool(showNewCarFlagKey, out _showNewCarFlag);
                dict.TryGetString(toshowKey, out _toshow);
                dict.TryGetString(iconKey, out _icon);
                dict.TryGetInt(moneyKey, out _money);
                dict.TryGetFloat(speedKey, out _speed);
                dict.TryGetFloat(speedAddKey, out _speedAdd);
                dict.TryGetFloat(handlKey, out _handl);
                dict.TryGetFloat(handlAddKey, out _handlAdd);
                dict.TryGetInt(nowLevelKey, out _nowLevel);
                dict.TryGetInt(maxLevelKey, out _maxLevel);
                // Paints, wheels and the two unlock items are read as custom GDE objects, and the
                // two lists as lists of GDEItemData.
                dict.TryGetCustom(nowpaintKey, out _nowpaint);
                dict.TryGetCustom(temppaintKey, out _temppaint);
                dict.TryGetCustom(nowwheelKey, out _nowwheel);
                dict.TryGetCustom(tempwheelKey, out _tempwheel);
                dict.TryGetCustom(unLockItemKey, out _unLockItem);
                dict.TryGetCustom(upgradeItemKey, out _upgradeItem);
                dict.TryGetCustomList(paint_listKey, out _paint_list);
                dict.TryGetCustomList(wheel_listKey, out _wheel_list);
            }
            // Runs last so that saved values replace the ones just read.
            LoadFromSavedData(dataKey);
        }

        // Only the fields the game changes are saved, so only those are read back.
        public override void LoadFromSavedData(string dataKey)
        {
            // Keys are the car key, an underscore and the field name: with dataKey "car1" the lock
            // state is read from "car1_isunlock". Each read passes the field's current value as
            // its second argument.
            _key = dataKey;
            _isunlock = GDEDataManager.GetBool(_key + "_" + isunlockKey, _isunlock);
            _showNewCarFlag = GDEDataManager.GetBool(_key + "_" + showNewCarFlagKey, _showNewCarFlag);
            _nowLevel = GDEDataManager.GetInt(_key + "_" + nowLevelKey, _nowLevel);
            _nowpaint = GDEDataManager.GetCustom(_key + "_" + nowpaintKey, _nowpaint);
            _temppaint = GDEDataManager.GetCustom(_key + "_" + temppaintKey, _temppaint);
            _nowwheel = GDEDataManager.GetCustom(_key + "_" + nowwheelKey, _nowwheel);
            _tempwheel = GDEDataManager.GetCustom(_key + "_" + tempwheelKey, _tempwheel);
        }

        // Properties; a setter saves only when the value changes.
        public bool isunlock
        {
            get { return _isunlock; }
            // This and the other setters save under whatever _key holds at that moment, so a
            // change made before either load method runs is saved without this car's key.
            set { if (_isunlock != value) { _isunlock = value; GDEDataManager.SetBool(_key + "_" + isunlockKey, value); } }
        }
        /// <summary>
        /// isSchoolBus, toshow, icon, money, the stats and maxLevel have no setter and are not read
        /// back from saved data, so they come only from the dictionary.
        /// </summary>
        public bool isSchoolBus { get { return _isSchoolBus; } }
        public bool showNewCarFlag
        {
            get { return _showNewCarFlag; }
            set { if (_showNewCarFlag != value) { _showNewCarFlag = value; GDEDataManager.SetBool(_key + "_" + showNewCarFlagKey, value); } }
        }
        public string toshow { get { return _toshow; } }
        public string icon { get { return _icon; } }
        /// <summary>
        /// Price shown in the item shop list.
        /// </summary>
        public int money { get { return _money; } }
        public float speed { get { return _speed; } }
        public float speedAdd { get { return _speedAdd; } }
        public float handl { get { return _handl; } }
        public float handlAdd { get { return _handlAdd; } }
        public int nowLevel
        {
            get { return _nowLevel; }
            // Any int is stored and saved as given; nothing in this class ties it to maxLevel.
            set { if (_nowLevel != value) { _nowLevel = value; GDEDataManager.SetInt(_key + "_" + nowLevelKey, value); } }
        }
        public int maxLevel { get { return _maxLevel; } }
        /// <summary>
        /// The paint on the car, which may be a locked one shown as a preview.
        /// </summary>
        public GDEItemData nowpaint
        {
            get { return _nowpaint; }
            set { if (_nowpaint != value) { _nowpaint = value; GDEDataManager.SetCustom(_key + "_" + nowpaintKey, value); } }
        }
        /// <summary>
        /// The last unlocked paint chosen, restored when a locked preview is left.
        /// </summary>
        public GDEItemData temppaint
        {
            get { return _temppaint; }
            set { if (_temppaint != value) { _temppaint = value; GDEDataManager.SetCustom(_key + "_" + temppaintKey, value); } }
        }
        public GDEItemData nowwheel
        {
            // The wheel pair is saved the same way as the paint pair, under the nowwheel and
            // tempwheel keys.
            get { return _nowwheel; }
            set { if (_nowwheel != value) { _nowwheel = value; GDEDataManager.SetCustom(_key + "_" + nowwheelKey, value); } }
        }
        public GDEItemData tempwheel
        {
            get { return _tempwheel; }
            set { if (_tempwheel != value) { _tempwheel = value; GDEDataManager.SetCustom(_key + "_" + tempwheelKey, value); } }
        }
        /// <summary>
        /// unLockItem and upgradeItem come only from the game data; this class never saves them.
        /// </summary>
        public GDEUnLockItemData unLockItem { get { return _unLockItem; } }
        public GDEUnLockItemData upgradeItem { get { return _upgradeItem; } }
        /// <summary>
        /// The list object itself is returned, so changes to it alter this car's data in memory,
        /// but neither list has a setter or a save key.
        /// </summary>
        public List<GDEItemData> paint_list { get { return _paint_list; } }
        public List<GDEItemData> wheel_list { get { return _wheel_list; } }
    }
}
