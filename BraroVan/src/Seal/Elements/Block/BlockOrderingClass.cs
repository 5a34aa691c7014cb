/*
 * Sorts block elements by OrderTopic and puts nulls first at both levels. A null element comes
 * before any non-null one, an element without a topic comes before one with a topic, and two nulls
 * compare equal.
 */
using System;
using System.Collections.Generic;

namespace Seal.Elements.Block
{
    public class BlockOrderingClass : IComparer<BlockElement>
    {
        public int Compare(BlockElement x, BlockElement y)
        {
            // The topic's own CompareTo decides only when both elements and both topics are
            // present.
            if (x != null && x.OrderTopic != null &&
                y != null && y.OrderTopic != null)
            {
                return x.OrderTopic.CompareTo(y.OrderTopic);
            }
            else
            {
                if (x != null && y != null)
                {
                    // At this point at least one topic is null. Returning 1 when only y's topic is
                    // missing puts y ahead of x.
                    if (x.OrderTopic == null && y.OrderTopic == null)
                    {
                        return 0;
                    }
                    else if (y.OrderTopic == null)
                    {
                        return 1;
                    }
                    else if (x.OrderTopic == null)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (x == null && y == null)
                {
                    return 0;
                }
                else if (y == null)
                {
                    return 1;
                }
                else if (x == null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }
    }

}
