/*
 * Wraps one numbered fast-command slot that may point at a ControlCommand. The alias lives on the
 * referenced command, not on the slot. With no command linked, the alias reads null and writes to
 * it are dropped.
 */
using System;
using Seal.Document.Data;

namespace Seal.Document.Application
{
    public class FastCommand
    {
        //Header reference - use only for remove()
        ApplicationModel _mngr;

        /// <summary>
        /// -1 marks a slot without an index; Remove puts it back to -1.
        /// </summary>
        int _idx = -1;

        ControlCommand _command;

        //Fast Command index
        public int Index
        {
            get { return _idx; }
        }

        public string Alias
        {
            set { if (_command != null) _command.Alias = value; }
            get { return (_command == null ? null : _command.Alias); }
        }

        public ControlCommand Command
        {
            set { _command = value; }
            get { return _command; }
        }

        //---
        //Constructors
        public FastCommand(ApplicationModel mngr, int idx)
        {
            _idx = idx;
            _mngr = mngr;
        }

        public void ApplyChanges()
        {
        }

        public string GetCodeValue()
        {
            // Code is produced only when the linked command is flagged as fast-assigned; otherwise
            // the result is null.
            return (_command != null && _command.IsFastAssigned ? _command.GetCodeValue() : null);
        }

        /// <summary>
        /// Only unlinks the command; the slot keeps its index and manager.
        /// </summary>
        public void ResetDefaults()
        {
            _command = null;
        }

        //---
        //Remove
        public void Remove()
        {
            _idx = -1;
            _command = null;
            _mngr = null;
        }
    }
}
