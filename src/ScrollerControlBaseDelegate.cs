/// <summary>
/// Marks the scroller controllers; it has no members.
/// </summary>
public interface ScrollerControlBaseDelegate {
}
