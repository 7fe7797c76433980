/*
 * Holds the player's single progress record: coins, the car key in use for each mode, the levels
 * reached and the third-mode flag. LoadFromDict reads starting values from game data and then
 * LoadFromSavedData replaces each with any value saved under the record's key; setters update
 * memory and save in the same step.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// The player's single record: coins, chosen cars (as car keys) and last levels. A value saved
    /// under the key, underscore, field name overrides the game data.
    /// </summary>
    [System.Serializable]
    public class GDEUserDataData : IGDEData
    {
        /// <summary>
        /// Cars are stored as their key strings rather than as GDECarData objects.
        /// </summary>
        [SerializeField] private string _nowcar;
        private static string nowcarKey = "nowcar";
        [SerializeField] private string _freeRunModeCar;
        private static string freeRunModeCarKey = "freeRunModeCar";
        [SerializeField] private string _thirdModeCar;
        private static string thirdModeCarKey = "thirdModeCar";
        [SerializeField] private string _normalModeCar;
        private static string normalModeCarKey = "normalModeCar";
        /// <summary>
        /// ThirdModeIsUlock has no setter, yet LoadFromSavedData reads it back, so only a value
        /// already saved under its key can change it from the game data.
        /// </summary>
        [SerializeField] private bool _ThirdModeIsUlock;
        private static string ThirdModeIsUlockKey = "ThirdModeIsUlock";
        [SerializeField] private int _money;
        private static string moneyKey = "money";
        [SerializeField] private int _nowlevel;
        private static string nowlevelKey = "nowlevel";
        [SerializeField] private int _schoolLevel;
        private static string schoolLevelKey = "schoolLevel";
        [SerializeField] private int _professionLevel;
        private static string professionLevelKey = "professionLevel";

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            // With a null dictionary the fields keep their current values and only saved data is
            // applied.
            if (dict != null)
            {
                dict.TryGetString(nowcarKey, out _nowcar);
                dict.TryGetString(freeRunModeCarKey, out _freeRunModeCar);
                dict.TryGetString(thirdModeCarKey, out _thirdModeCar);
                dict.TryGetString(normalModeCarKey, out _normalModeCar);
                dict.TryGetBool(ThirdModeIsUlockKey, out _ThirdModeIsUlock);
                dict.TryGetInt(moneyKey, out _money);
                dict.TryGetInt(nowlevelKey, out _nowlevel);
                dict.TryGetInt(schoolLevelKey, out _schoolLevel);
                dict.TryGetInt(professionLevelKey, out _professionLevel);
            }
            // Runs after the dictionary so saved progress takes precedence.
            LoadFromSavedData(dataKey);
        }

        // Only the fields the game changes are saved, so only those are read back.
        public override void LoadFromSavedData(string dataKey)
        {
            // Unlike GDECarData, every field is read back: with dataKey "u" the coins come from
            // "u_money" and the third-mode flag from "u_ThirdModeIsUlock".
            _key = dataKey;
            _nowcar = GDEDataManager.GetString(_key + "_" + nowcarKey, _nowcar);
            _freeRunModeCar = GDEDataManager.GetString(_key + "_" + freeRunModeCarKey, _freeRunModeCar);
            _thirdModeCar = GDEDataManager.GetString(_key + "_" + thirdModeCarKey, _thirdModeCar);
            _normalModeCar = GDEDataManager.GetString(_key + "_" + normalModeCarKey, _normalModeCar);
            _ThirdModeIsUlock = GDEDataManager.GetBool(_key + "_" + ThirdModeIsUlockKey, _ThirdModeIsUlock);
            _money = GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
            _nowlevel = GDEDataManager.GetInt(_key + "_" + nowlevelKey, _nowlevel);
            _schoolLevel = GDEDataManager.GetInt(_key + "_" + schoolLevelKey, _schoolLevel);
            _professionLevel = GDEDataManager.GetInt(_key + "_" + professionLevelKey, _professionLevel);
        }

        // Properties; a setter saves only when the value changes.
        public string nowcar
        {
            get { return _nowcar; }
            // String != compares text, so setting the same car key again writes nothing.
            set { if (_nowcar != value) { _nowcar = value; GDEDataManager.SetString(_key + "_" + nowcarKey, value); } }
        }
        public string freeRunModeCar
        {
            get { return _freeRunModeCar; }
            set { if (_freeRunModeCar != value) { _freeRunModeCar = value; GDEDataManager.SetString(_key + "_" + freeRunModeCarKey, value); } }
        }
        public string thirdModeCar
        {
            get { return _thirdModeCar; }
            set { if (_thirdModeCar != value) { _thirdModeCar = value; GDEDataManager.SetString(_key + "_" + thirdModeCarKey, value); } }
        }
        public string normalModeCar
        {
            get { return _normalModeCar; }
            set { if (_normalModeCar != value) { _normalModeCar = value; GDEDataManager.SetString(_key + "_" + normalModeCarKey, value); } }
        }
        public bool ThirdModeIsUlock { get { return _ThirdModeIsUlock; } }
        public int money
        {
            get { return _money; }
            // Any int, negative included, is stored and saved as given.
            set { if (_money != value) { _money = value; GDEDataManager.SetInt(_key + "_" + moneyKey, value); } }
        }
        public int nowlevel
        {
            get { return _nowlevel; }
            set { if (_nowlevel != value) { _nowlevel = value; GDEDataManager.SetInt(_key + "_" + nowlevelKey, value); } }
        }
        public int schoolLevel
        {
            get { return _schoolLevel; }
            set { if (_schoolLevel != value) { _schoolLevel = value; GDEDataManager.SetInt(_key + "_" + schoolLevelKey, value); } }
        }
        public int professionLevel
        {
            get { return _professionLevel; }
            set { if (_professionLevel != value) { _professionLevel = value; GDEDataManager.SetInt(_key + "_" + professionLevelKey, value); } }
        }
    }
}
