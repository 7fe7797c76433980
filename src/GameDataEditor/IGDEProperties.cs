namespace GameDataEditor
{
    // Shared properties, so one scroller or view can serve every record type that has them.
    public interface IGDEPropertyIsunlock
    {
        bool isunlock { get; }
    }
    public interface IGDEPropertyIcon
    {
        string icon { get; }
    }
    public interface IGDEPropertyUnLockItem
    {
        GDEUnLockItemData unLockItem { get; }
    }
    public interface IGDEPropertyTypeName
    {
        string TypeName { get; }
    }
}
