/*
 * Counts how many instances of a block exist against a maximum, hands out sequential ids for them,
 * and keeps the block elements whose instantiation state follows that count. Increment and
 * Decrement change the count and then send each element either an enable or disable switch, when
 * the limit is reached or left, or just the new count. Reset and Remove return the counters to
 * their start, and Remove also drops the elements.
 */
using System;
using System.Collections.Generic;

namespace Seal.Elements.Block
{
    public class BlockCreatorInstance
    {
        private List<BlockElement> _elements;
        public int Count;
        public int MaxCount;
        public int LastId;

        /// <summary>
        /// Only the first added element is exposed. The getter returns null when nothing has been
        /// added, and the setter does nothing for a null value or before any AddElement.
        /// </summary>
        public BlockElement Element
        { 
            get
            {
                if (_elements != null && _elements.Count > 0)
                {
                    return _elements[0];
                }
                return null;
            }
            set
            {
                if (_elements != null && _elements.Count > 0 && value != null)
                {
                    _elements[0] = value;
                }
            }
        }

        public int NextId = 1;

        public BlockCreatorInstance()
        {

        }

        public BlockCreatorInstance(int max)
        {
            MaxCount = max;
        }

        public void AddElement(BlockElement element)
        {
            if (element != null)
            {
                if (_elements == null)
                {
                    _elements = new List<BlockElement>();
                }
                element.Index = _elements.Count;
                _elements.Add(element);
            }
        }

        public void SetId(int id)
        {
            LastId = id;
            // Takes an id chosen elsewhere and keeps NextId one above the highest seen: with
            // NextId 3, SetId(7) makes it 8, while SetId(2) leaves it at 3. GetId then returns 8,
            // 9 and so on.
            if (id >= NextId)
            {
                NextId = id + 1;
            }
        }

        public int GetId()
        {
            LastId = NextId++;
            return LastId;
        }

        public void Increment()
        {
            Count++;
            if (_elements != null)
            {
                // With MaxCount 3, the third Increment disables every element, while the first two
                // only pass counts 1 and 2.
                if (Count >= MaxCount)
                {
                    //Disable all forms
                    foreach (BlockElement element in _elements)
                    {
                        element.SetEnableInstantiation(false, Count);
                    }
                }
                else
                {
                    foreach (BlockElement element in _elements)
                    {
                        element.SetInstanceCounter(Count);
                    }
                }
            }
        }

        public void Decrement()
        {
            if (Count > 0)
            {
                Count--;
                if (Count == 0)
                {
                    NextId = 1;
                    LastId = 0;
                }
                if (_elements != null)
                {
                    // Only the step that leaves the limit re-enables the elements, such as going
                    // from 3 to 2 with MaxCount 3. Other decrements just pass the count.
                    if (Count == MaxCount - 1)
                    {
                        //Enable all forms
                        foreach (BlockElement element in _elements)
                        {
                            element.SetEnableInstantiation(true, Count);
                        }
                    }
                    else
                    {
                        foreach (BlockElement element in _elements)
                        {
                            element.SetInstanceCounter(Count);
                        }
                    }
                }
            }
        }

        public void Reset()
        {
            Count = 0;
            NextId = 1;
            LastId = 0;
            if (_elements != null)
            {
                foreach (BlockElement element in _elements)
                {
                    element.SetEnableInstantiation(true);
                }
            }
        }

        /// <summary>
        /// With the list gone, later Increment or Decrement calls change only the counters until
        /// AddElement creates a new list.
        /// </summary>
        public void Remove()
        {
            Count = 0;
            NextId = 1;
            LastId = 0;
            if (_elements != null)
            {
                _elements.Clear();
                _elements = null;
            }
        }

    }
}
