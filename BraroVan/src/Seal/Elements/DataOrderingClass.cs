/*
 * Orders IElementData items for sorting by OrderTopic. When both items have a topic, their
 * CompareTo decides. A null item, or one with no topic, counts as smaller than any item that has a
 * topic, and two such items count as equal.
 */
using System;
using System.Collections.Generic;

namespace Seal.Elements
{
    public class DataOrderingClass: IComparer<IElementData>
    {
        public int Compare(IElementData x, IElementData y)
        {
            if (x != null && x.OrderTopic != null && y != null && y.OrderTopic != null)
            {
                return x.OrderTopic.CompareTo(y.OrderTopic);
            }
            else if (x != null && y != null)
            {
                if (x.OrderTopic != null) return 1;
                if (y.OrderTopic != null) return -1;
                return 0;
            }
            else if (y == null) return (x != null && x.OrderTopic != null) ? 1 : 0;
            else if (x == null) return y.OrderTopic != null ? -1 : 0;
            else return 0;
        }
    }
}
