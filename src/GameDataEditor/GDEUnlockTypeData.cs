using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// An unlock type (Coin, Dollar, WatchAd, their combinations, Gift); only its key matters.
    /// </summary>
    [System.Serializable]
    public class GDEUnlockTypeData : IGDEData
    {
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            LoadFromSavedData(dataKey);
        }
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
        }
    }
}
