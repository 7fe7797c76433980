// Stand-in for the Game Data Editor runtime (outside code): the base of every generated record.
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// One entry of the game data, known by its key.
    /// </summary>
    public abstract class IGDEData
    {
        protected string _key;
        public string Key { get { return _key; } }

        /// <summary>
        /// Reads the entry's fields from dict (null when the entry is missing), then any saved values.
        /// </summary>
        public abstract void LoadFromDict(string dataKey, Dictionary<string, object> dict);
        public abstract void LoadFromSavedData(string dataKey);
    }
}
