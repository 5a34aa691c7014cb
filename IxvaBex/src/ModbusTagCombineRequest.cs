/*
 * Merges adjacent tag requests into one block of a single entity table, start address and
 * quantity, so they can be served by one Modbus transaction. A request joins only if it matches
 * the read-only flag and table, starts exactly where the block ends, and keeps the total within
 * ModbusHelper.MAX_WRITE_QTY. Buffer operations walk the member requests in the order they were
 * added. Each member returns how many words it handled, which advances the offset, and a return of
 * 0 stops the walk. Update and monitor flags accumulate from members, and the address queries test
 * containment or overlap of the block's half-open range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxvaBex
{
    /// <summary>
    /// Members are kept in ascending, gap-free address order. The buffer offsets depend on that
    /// order.
    /// </summary>
    public class ModbusTagCombineRequest : IModbusQueueItem
    {
        /// <summary>
        /// -1 marks an empty block, as set by the constructors.
        /// </summary>
        public int RequestAddress { get; set; }
        public ModbusEntityTable RequestEntity { get; set; }

        public bool IsToMonitor { get; set; }
        public bool IsReadOnly { get; set; }

        public bool IsToUpdate { get; set; }
        public bool IsChanged { get; set; }

        /// <summary>
        /// Recomputed on every read from the current table and start address, so it follows
        /// RequestAddress as the block changes.
        /// </summary>
        public int ModiconEntityNumber
        {
            get
            {
                return ModbusHelper.GetModiconEntityNumber(RequestEntity, RequestAddress);
            }
        }

        public int ExtendedEntityNumber
        {
            get
            {
                return ModbusHelper.GetExtendedEntityNumber(RequestEntity, RequestAddress);
            }
        }

        public int SortOrder
        {
            get
            {
                return ModbusHelper.GetSortOrder(RequestEntity, RequestAddress);
            }
        }

        /// <summary>
        /// Total word count of all members, grown by AddRequest.
        /// </summary>
        public int RequestQuantity { get; set; }

        /// <summary>
        /// Used only as the prefix in ToString.
        /// </summary>
        public string Name;

        /// <summary>
        /// Raised only through OnPublish.
        /// </summary>
        public event ModbusRequestEventHandler Subscribe;

        List<ModbusTagRequest> _requests;

        /// <summary>
        /// Creates an empty block. The first accepted AddRequest takes over that request's table,
        /// address and quantity.
        /// </summary>
        public ModbusTagCombineRequest()
        {
            Name = null;
            IsToMonitor = false;
            IsReadOnly = false;
            IsToUpdate = false;
            IsChanged = false;
            RequestEntity = ModbusEntityTable.HoldingRegister;
            RequestAddress = -1;
            RequestQuantity = 0;
            _requests = new List<ModbusTagRequest>();
        }

        /// <summary>
        /// An invalid request (null, negative address or zero quantity) leaves the same empty block
        /// as the default constructor.
        /// </summary>
        public ModbusTagCombineRequest(ModbusTagRequest request)
        {
            _requests = new List<ModbusTagRequest>();
            if (request != null && request.RequestAddress >= 0 && request.RequestQuantity > 0)
            {
                RequestEntity = request.RequestEntity;
                this.IsReadOnly = request.IsReadOnly;
                RequestAddress = request.RequestAddress;
                RequestQuantity = request.RequestQuantity;
                if (request.IsToUpdate)
                {
                    IsToUpdate = true;
                }
                if (request.IsToMonitor)
                {
                    IsToMonitor = true;
                }
                _requests.Add(request);
            }
            else
            {
                RequestEntity = ModbusEntityTable.HoldingRegister;
                RequestAddress = -1;
                RequestQuantity = 0;
                Name = null;
                IsToMonitor = false;
                IsReadOnly = false;
                IsToUpdate = false;
                IsChanged = false;
            }
        }

        /// <summary>
        /// Passes this block as the sender to every subscriber. Nothing happens when there are
        /// none.
        /// </summary>
        protected virtual void OnPublish(EventArgs e)
        {
            if (Subscribe != null)
            {
                Subscribe(this, e);
            }
        }

        /// <summary>
        /// Worked example: with block 100, quantity 4, a request at 104 of quantity 2 is accepted
        /// and the quantity becomes 6. Requests at 103 or 106 are rejected. A request already in
        /// the list returns true without change.
        /// </summary>
        public bool AddRequest(ModbusTagRequest request)
        {
            if (request != null && request.RequestAddress >= 0 && request.RequestQuantity > 0)
            {
                if (_requests.Contains(request))
                {
                    //already include
                    return true;
                }
                // The first member defines the block, including IsReadOnly, even after the default
                // constructor.
                if (_requests.Count == 0)
                {
                    //first request
                    RequestEntity = request.RequestEntity;
                    RequestAddress = request.RequestAddress;
                    RequestQuantity = request.RequestQuantity;
                    this.IsReadOnly = request.IsReadOnly;
                    if (request.IsToUpdate)
                    {
                        IsToUpdate = true;
                    }
                    if (request.IsToMonitor)
                    {
                        IsToMonitor = true;
                    }
                    _requests.Add(request);
                    Console.WriteLine(string.Format("--- {0}:{1}", ModiconEntityNumber, RequestQuantity));
                    return true;
                }
                else if (IsReadOnly == request.IsReadOnly &&
                    RequestEntity == request.RequestEntity &&
                    RequestAddress + RequestQuantity == request.RequestAddress &&
                    RequestQuantity + request.RequestQuantity <= ModbusHelper.MAX_WRITE_QTY)
                {
                    Console.WriteLine(string.Format("ADD {0}:{1}", request.ModiconEntityNumber, request.RequestQuantity));
                    Console.WriteLine(string.Format("--- {0}:{1}", ModiconEntityNumber, RequestQuantity));
                    RequestQuantity += request.RequestQuantity;
                    if (request.IsToUpdate)
                    {
                        IsToUpdate = true;
                    }
                    if (request.IsToMonitor)
                    {
                        IsToMonitor = true;
                    }
                    _requests.Add(request);
                    return true;
                }
            }
            // Rejection returns false, and the caller must place the request in another block.
            if (request != null)
            {
                Console.WriteLine(string.Format("OUT {0}:{1}", request.ModiconEntityNumber, request.RequestQuantity));
            }
            return false;
        }

        /// <summary>
        /// Forwards to each member in order. The block's own flags are left unchanged.
        /// </summary>
        public void NotifyUpdate()
        {
            if (_requests != null)
            {
                foreach (ModbusTagRequest itm in _requests)
                {
                    itm.NotifyUpdate();
                }
            }

        }

        /// <summary>
        /// Half-open test. Block 100, quantity 4 owns 100 to 103. An empty block with quantity 0
        /// owns nothing.
        /// </summary>
        public bool OwnAddress(ModbusEntityTable table, int addr)
        {
            if (table == this.RequestEntity)
            {
                if (addr >= this.RequestAddress && addr < this.RequestAddress + this.RequestQuantity)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Overlap test of the half-open span addr..addr + qty. A span that ends exactly at
        /// RequestAddress does not count; with block 100 and quantity 4, addr 98 with qty 2 returns
        /// false.
        /// </summary>
        public bool OwnAddress(ModbusEntityTable table, int addr, int qty)
        {
            if (table == this.RequestEntity)
            {
                if (addr >= this.RequestAddress + this.RequestQuantity ||
                   (addr + qty) <= this.RequestAddress)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the position within the block, for example 102 in block 100 gives 2, or -1 when
        /// the address is outside the block or in another table.
        /// </summary>
        public int GetOffsetOfAddress(ModbusEntityTable table, int addr)
        {
            if (table == this.RequestEntity)
            {
                if (addr >= this.RequestAddress && addr < this.RequestAddress + this.RequestQuantity)
                {
                    return addr - this.RequestAddress;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same containment test against the Modicon number, with no table check.
        /// </summary>
        public bool OwnModiconEntityNumber(int modiconnum)
        {
            if (modiconnum >= this.ModiconEntityNumber &&
                    modiconnum < this.ModiconEntityNumber + this.RequestQuantity)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Half-open overlap against the Modicon range. A span ending exactly at the block start
        /// does not overlap.
        /// </summary>
        public bool OwnModiconEntityNumber(int modiconnum, int qty)
        {
            if (modiconnum >= this.ModiconEntityNumber + this.RequestQuantity ||
                (modiconnum + qty) <= this.ModiconEntityNumber)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the position of the Modicon number within the block, or -1 when it is outside.
        /// </summary>
        public int GetOffsetOfModiconEntityNumber(int modiconnum)
        {
            if (modiconnum >= this.ModiconEntityNumber && modiconnum < this.ModiconEntityNumber + this.RequestQuantity)
            {
                return modiconnum - this.ModiconEntityNumber;
            }
            return -1;
        }

        /// <summary>
        /// Clears every member and marks the block both for update and as changed.
        /// </summary>
        public void Clear()
        {
            if (_requests != null)
            {
                foreach (ModbusTagRequest itm in _requests)
                {
                    itm.Clear();
                }
                this.IsToUpdate = true;
                this.IsChanged = true;
            }
        }

        /// <summary>
        /// Hands the buffer from offset to each member in turn, and returns the total words taken.
        /// Members of 4 and 2 at offset 10 read 10–13 and 14–15, and the method returns 6.
        /// IsChanged becomes the prior IsToUpdate or any member change, then IsToUpdate takes the
        /// update argument.
        /// </summary>
        public int SetReadBuffer(ref int[] buffer, int offset = 0, bool update = false)
        {
            int roffset = offset;
            if (_requests != null)
            {
                bool changed = this.IsToUpdate;
                foreach (ModbusTagRequest itm in _requests)
                {
                    int val = itm.SetReadBuffer(ref buffer, offset, update);
                    if (val == 0)
                    {
                        break;
                    }
                    else
                    {
                        //Combined change
                        if (itm.IsChanged)
                        {
                            changed = true;
                        }
                        offset += val;
                    }
                }
                this.IsChanged = changed;
                this.IsToUpdate = update;
            }
            return offset - roffset;
        }

        /// <summary>
        /// Builds an array of RequestQuantity words filled by members from offset 0. Slots after a
        /// member that returns 0 stay 0.
        /// </summary>
        public int[] GetReadBuffer()
        {
            int[] buffer = new int[this.RequestQuantity];
            buffer.Initialize();
            if (_requests != null)
            {
                int offset = 0;
                foreach (ModbusTagRequest itm in _requests)
                {
                    int val = itm.GetReadBuffer(ref buffer, offset);
                    if (val == 0)
                    {
                        break;
                    }
                    else
                    {
                        offset += val;
                    }
                }
            }
            return buffer;
        }

        /// <summary>
        /// Fills a caller-supplied buffer starting at offset, and returns the word count written.
        /// </summary>
        public int GetReadBuffer(ref int[] buffer, int offset)
        {
            int roffset = offset;
            if (_requests != null)
            {
                foreach (ModbusTagRequest itm in _requests)
                {
                    int val = itm.GetReadBuffer(ref buffer, offset);
                    if (val == 0)
                    {
                        break;
                    }
                    else
                    {
                        offset += val;
                    }
                }
            }
            return offset - roffset;
        }

        /// <summary>
        /// Collects the members' values to write into one array in block order, for a single
        /// multiple-register write.
        /// </summary>
        public int[] GetWriteBuffer()
        {
            int[] buffer = new int[this.RequestQuantity];
            buffer.Initialize();
            if (_requests != null)
            {
                int offset = 0;
                foreach (ModbusTagRequest itm in _requests)
                {
                    int val = itm.GetWriteBuffer(ref buffer, offset);
                    if (val == 0)
                    {
                        break;
                    }
                    else
                    {
                        offset += val;
                    }
                }
            }
            return buffer;
        }

        /// <summary>
        /// Same collection into the caller's buffer at offset, returning the number of words
        /// placed.
        /// </summary>
        public int GetWriteBuffer(ref int[] buffer, int offset)
        {
            int roffset = offset;
            if (_requests != null)
            {
                foreach (ModbusTagRequest itm in _requests)
                {
                    int val = itm.GetWriteBuffer(ref buffer, offset);
                    if (val == 0)
                    {
                        break;
                    }
                    else
                    {
                        offset += val;
                    }
                }
            }
            return offset - roffset;
        }

        /// <summary>
        /// Concatenates Name and each member's text with no separator.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strbld = new StringBuilder(this.Name + " =");
            foreach (ModbusTagRequest itm in _requests)
            {
                strbld.Append(itm.ToString());
            }
            return strbld.ToString();
        }

        /// <summary>
        /// Drops all members and the list itself. The null-guarded methods then do nothing, and the
        /// block keeps its address and quantity.
        /// </summary>
        public void Remove()
        {
            this.Name = null;
            if (_requests != null)
            {
                _requests.Clear();
                _requests = null;
            }
        }
    }
}
