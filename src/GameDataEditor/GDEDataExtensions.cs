using System.Collections.Generic;
using GameDataEditor;

/// <summary>
/// Shortcuts over the game data: keys and records of one schema, a record by key, and a record's
/// place in a list, always matched by Key since every load makes new objects.
/// </summary>
public static class GDEDataExtensions
{
    /// <summary>
    /// The schema is the record class name between "GDE" and "Data", e.g. GDECarData -> "Car".
    /// </summary>
    public static List<string> GetKeysList<T>() where T : IGDEData
    {
        return GetKeysList(typeof(T).Name[3..^4]);
    }

    /// <summary>
    /// Keys of one schema in the data file's order.
    /// </summary>
    public static List<string> GetKeysList(string schema)
    {
        return GDEDataManager.GetKeysBySchema(schema);
    }

    /// <summary>
    /// A new list of newly loaded records of the schema, in file order.
    /// </summary>
    public static List<T> GetDataList<T>() where T : IGDEData, new()
    {
        return GetKeysList<T>().ConvertAll(TryGetCustom<T>);
    }

    /// <summary>
    /// A newly loaded record, or null when no entry has the key.
    /// </summary>
    public static T TryGetCustom<T>(string key) where T : IGDEData, new()
    {
        T data;
        key.TryGetCustom(out data);
        return data;
    }

    public static bool TryGetCustom<T>(this string key, out T data) where T : IGDEData, new()
    {
        return GDEDataManager.DataDictionary.TryGetCustom(key, out data);
    }

    public static bool IsNullOrEmpty<T>(T data) where T : IGDEData
    {
        return data == null || string.IsNullOrEmpty(data.Key);
    }

    /// <summary>
    /// Index of the first record with data's Key, or -1.
    /// </summary>
    public static int GetElementIndex<T>(this List<T> list, T data) where T : IGDEData
    {
        return list.FindIndex(e => e.Key == data.Key);
    }
}
