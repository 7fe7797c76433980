/*
 * Holds one TypeName string for the entry named by _key. It first takes a default from a
 * dictionary, then overrides it with any value saved in GDEDataManager. The TypeName setter
 * persists changes immediately under key + "_TypeName", e.g. "car1_TypeName" for key "car1". The
 * reset methods restore the default and reload it.
 */
using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

namespace GameDataEditor
{
    [System.Serializable]
    public class GDEItemTypeData : IGDEData, IGDEPropertyTypeName
    {
        #region GDE Members
        [SerializeField] private string _TypeName;
        private static string TypeNameKey = "TypeName";
        #endregion // GDE Members

        #region IGDEData Implementation
        public GDEItemTypeData()
        {
            _key = string.Empty;
        }
        public GDEItemTypeData( string key )
        {
            _key = key;
        }

        public override void LoadFromDict( string dataKey, Dictionary<string,object> dict )
        {
            _key = dataKey;
            // With a null dict, _TypeName keeps its prior value, and only saved data can replace
            // it.
            if( dict == null )
            {
                LoadFromSavedData( dataKey );
            }
            else
            {
                dict.TryGetString( TypeNameKey, out _TypeName );
                LoadFromSavedData( dataKey );
            }
        }
        public override void LoadFromSavedData( string dataKey )
        {
            _key = dataKey;
            // The current _TypeName is the fallback, so the dictionary default survives when
            // nothing was saved.
            _TypeName = GDEDataManager.GetString( _key + "_" + TypeNameKey, _TypeName );
        }
        #endregion // IGDEData Implementation

        // Properties
        public string TypeName
        {
            get
            {
                return _TypeName;
            }
            set
            {
                // Equal values skip the write to saved data.
                if (_TypeName != value)
                {
                    _TypeName = value;
                    GDEDataManager.SetString( _key + "_" + TypeNameKey, _TypeName );
                }
            }
        }

        // Resetters
        public void Reset_TypeName()
        {
            GDEDataManager.ResetToDefault( _key, TypeNameKey );
            Dictionary<string,object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( TypeNameKey, out _TypeName );
        }

        public void ResetAll()
        {
            GDEDataManager.ResetToDefault( _key, TypeNameKey );
            Dictionary<string,object> dict;
            GDEDataManager.Get( _key, out dict );
            // Unlike Reset_TypeName, which reads only the dictionary, this path also consults
            // saved data afterwards through LoadFromDict.
            LoadFromDict( _key, dict );
        }
    }
}
