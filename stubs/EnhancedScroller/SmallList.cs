// Stand-in for EnhancedScroller's SmallList (outside code; this project changed the scroller): a plain list.
using System.Collections.Generic;

namespace EnhancedUI
{
    public class SmallList<T> : List<T>
    {
    }
}
