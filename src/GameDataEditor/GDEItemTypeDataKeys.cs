namespace GameDataEditor
{
    /// <summary>
    /// Item type keys compared in code; ToString() gives the ItemType entry's key.
    /// </summary>
    public enum GDEItemTypeDataKeys
    {
        CashPack,
        Vehicle,
        RemoveAd
    }
}
