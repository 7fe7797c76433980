// Stand-in for EnhancedScroller's delegate interface (outside code; this project changed the scroller).
namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// Supplies the scroller's cells: their count, size and the view for a data index.
    /// </summary>
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }
}
