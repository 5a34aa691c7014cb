/*
 * Represents one command of the application model, tied to a project data object whose parameters
 * hold the command's code and its fast slot. ReadFastParam turns the stored fast parameter into
 * three pieces of state (assigned, enabled and index), and WriteFastParam turns them back.
 * CompareTo orders commands for display, and AddToGridView renders one row whose Tag points back
 * to the command. Clearing the assignment goes through the manager, which disables the command and
 * refreshes the fast-command grid. Each instance takes a unique, increasing Id from a static
 * counter, and that Id breaks ties when sorting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BraroVan.ProjectModel.Application
    {
    //=============================================================================
    public class ApplicationCommand :
        IComparable<ApplicationCommand>
        {
        /// <summary>
        /// Shared by all instances and never reset here, so Ids keep increasing for the whole
        /// process and reflect creation order.
        /// </summary>
        private static int _nextId = 0;

        private ApplicationModelManager _mngr;

        private int _id = -1;
        /// <summary>
        /// Position in the fast list. It is -1 when unassigned, and for an assigned but disabled
        /// command it can hold a negative stored value.
        /// </summary>
        private int _fastIdx = -1;

        private bool _isFastAssigned;
        private bool _isFastEnabled;

        private string _label;
        /// <summary>
        /// Names of the entries in the data object's Params that hold the fast index and the
        /// command code.
        /// </summary>
        private string _fastParam;
        private string _codeParam;

        private IProjectData _data;

        //---------------------------------------------------------------------
        public ApplicationCommand(
            ApplicationModelManager mngr, 
            string label,
            IProjectData data,
            string idparam,
            string codeparam)
            {
            // Post-increment: the first command gets Id 0, the next 1, and so on.
            _id = _nextId++;
            _mngr = mngr;

            _label = label;
            _data = data;

            // The parameter names are used exactly as given; the other constructor appends an
            // index.
            _fastParam = idparam;
            _codeParam = codeparam;
            }

        //---------------------------------------------------------------------
        public ApplicationCommand(
            ApplicationModelManager mngr, 
            string label,
            IProjectData data,
            string fastparam,
            string codeparam,
            int idxparam)
            {
            _id = _nextId++;
            _mngr = mngr;

            _label = label;
            _data = data;

            // Both names get the index suffix. For example, fastparam "X" with idxparam 2 becomes
            // "X.2".
            _fastParam = fastparam + "." + idxparam.ToString();
            _codeParam = codeparam + "." + idxparam.ToString();
            }

        #region Properties

        //---------------------------------------------------------------------
        public int Id
            {
            get { return _id; }
            }	
        //---------------------------------------------------------------------
        public int FastIdx
            {
            get { return _fastIdx; }
            set { _fastIdx = value; }
            }	
        //---------------------------------------------------------------------
        public string Label
            {
            get { return _label; }
            }
        //---------------------------------------------------------------------
        public bool IsAssignedToFast
            {
            get 
                { 
                return _isFastAssigned; 
                }
            // Setting true only marks the command as assigned and does not enable it. Setting
            // false also asks the manager to disable the command if it was enabled. Either way,
            // the fast-command grid is refreshed.
            set
                { 
                if (value)
                    {
                    _isFastAssigned = true;
                    }
                else
                    {
                    _isFastAssigned = false;

                    // Disable

                    if (_isFastEnabled)
                        {
                        // The manager does the disabling; this setter does not clear
                        // _isFastEnabled itself.
                        _mngr.FastCommandDisable(this);
                        }
                    }
                _mngr.UpdateFastCommandsDataGrid();
                }
            }
        //---------------------------------------------------------------------
        public bool IsEnabledForFast
            {
            get 
                { 
                return _isFastEnabled; 
                }
            set
                { 
                // Unlike IsAssignedToFast, this setter neither notifies the manager nor refreshes
                // the grid.
                _isFastEnabled = value; 
                }
            }
        //---------------------------------------------------------------------
        public ApplicationModelManager Manager
            {
            get 
                { 
                return _mngr; 
                }
            }
        //---------------------------------------------------------------------
        public int NotifyFlagsNextId
            {
            // Not per command: it reads and writes the counter held by the manager, so all of that
            // manager's commands see one value.
            get { return _mngr.NotifyFlagsNextId; }
            set { _mngr.NotifyFlagsNextId = value; }
            }
        //---------------------------------------------------------------------
        public IProjectData Data
            {
            get 
                { 
                return _data;
                }
            }

        #endregion

        #region Interface IComparable

        //---------------------------------------------------------------------
        public int CompareTo(ApplicationCommand command)
            {
            // Sort order: assigned and enabled commands come first, by fast index; then assigned
            // but disabled ones, by Id; then unassigned ones, by Id. For example, A enabled at
            // index 2, B assigned and disabled with Id 5, and C unassigned with Id 1 sort as A, B,
            // C.
            if (IsAssignedToFast)
                {
                if (IsEnabledForFast)
                    {
                    if (command.IsEnabledForFast)
                        {
                        return _fastIdx.CompareTo(command.FastIdx);
                        }
                    // The other command is not enabled, so this one sorts before it whether or not
                    // it is assigned.
                    return -1;
                    }
                else
                    {
                    if (command.IsEnabledForFast)
                        {
                        return 1;
                        }
                    else if (command.IsAssignedToFast)
                        {
                        return _id.CompareTo(command.Id);
                        }
                    return -1;
                    }
                }
            else
                {
                // An unassigned command sorts after any command that is assigned or enabled.
                if (command.IsEnabledForFast || command.IsAssignedToFast)
                    {
                    return 1;
                    }

                return _id.CompareTo(command.Id);
                }
            }

        #endregion

        #region Methods

        //---------------------------------------------------------------------
        public int AddToGridView(DataGridView gridview)
            {
            // Column layout: 0 is the fast index, 1 and 2 are the "-" and "+" buttons, 3 is the
            // label and 4 is the Enable/Disable toggle. The grid needs at least five columns.
            int rowIdx = gridview.Rows.Add();
            // The Tag lets grid event handlers get back to the command that owns the row.
            gridview.Rows[rowIdx].Tag = this;
            gridview.Rows[rowIdx].Selected = false;

            // Any index other than -1 is shown and editable, including another negative value read
            // by ReadFastParam. An index of -1 gives a blank, read-only cell.
            if (_fastIdx != -1)
                {
                gridview.Rows[rowIdx].Cells[0].Value = _fastIdx.ToString();
                gridview.Rows[rowIdx].Cells[0].ReadOnly = false;
                }
            else
                {
                gridview.Rows[rowIdx].Cells[0].Value = string.Empty;
                gridview.Rows[rowIdx].Cells[0].ReadOnly = true;
                }

            if (_label != null)
                {
                // The data object's label prefixes the command label; for example, data label
                // "Room" and label "On" give "Room On". ToString builds the same text.
                if ((_data != null) && (_data.Label != null))
                    {
                    gridview.Rows[rowIdx].Cells[3].Value = _data.Label + " " + _label;
                    }
                else
                    {
                    gridview.Rows[rowIdx].Cells[3].Value = _label;
                    }
                }
            else
                {
                gridview.Rows[rowIdx].Cells[3].Value = "UNDEF";                    
                }

            // Enabled commands are highlighted orange and get the -/+ buttons. The toggle text
            // names the action a click would take.
            if (_isFastEnabled)
                {
                gridview.Rows[rowIdx].DefaultCellStyle.BackColor = Color.Orange;
                gridview.Rows[rowIdx].Cells[1].Value = "-";
                gridview.Rows[rowIdx].Cells[2].Value = "+";
                gridview.Rows[rowIdx].Cells[4].Value = "Disable";
                }
            else
                {
                gridview.Rows[rowIdx].DefaultCellStyle.BackColor = Color.White;
                gridview.Rows[rowIdx].Cells[1].Value = "";
                gridview.Rows[rowIdx].Cells[2].Value = "";
                gridview.Rows[rowIdx].Cells[4].Value = "Enable";
                }            
            return rowIdx;
            }

        //---------------------------------------------------------------------
        public bool CheckOverflow()
            {
            // Always reports no overflow.
            return false;
            }

        //---------------------------------------------------------------------
        public uint GetCode()
            {
            // Returns 0 when there is no data object, no code parameter name, or no value for the
            // parameter. A stored code of 0 therefore looks the same as a missing one.
            if ((_data != null) && 
                (_codeParam != null) &&
                (_data.Params.ContainsValue(_codeParam)))
                {
                return _data.Params.GetValueU32(_codeParam);
                }
            return 0;
            }
        //---------------------------------------------------------------------
        public string GetCodeValue()
            {
            // Same conditions as GetCode, but returns the raw stored string, or null.
            if ((_data != null) && 
                (_codeParam != null) &&
                (_data.Params.ContainsValue(_codeParam)))
                {
                return _data.Params.GetValue(_codeParam);
                }
            return null;
            }
        //---------------------------------------------------------------------
        public void SetCode(uint code)
            {
            // Checks Contains rather than ContainsValue, so it also writes to a parameter that
            // exists but has no value yet. The code is stored in hexadecimal form, and unknown
            // parameter names are ignored.
            if ((_data != null) && 
                (_codeParam != null) &&
                _data.Params.Contains(_codeParam))
                {
                _data.Params.SetValueU32Hex(_codeParam, code);
                }
            }
        //---------------------------------------------------------------------
        public void ReadFastParam()
            {
            // Decodes the stored fast parameter. No value means unassigned, with index -1. A value
            // of 0 or more means assigned and enabled at that index; for example, 3 gives index 3.
            // A negative value means assigned but disabled, and that negative value is kept as the
            // index.
            if ((_data != null) && 
                (_fastParam != null))
                {
                if (_data.Params.ContainsValue(_fastParam))
                    {
                    int idx = _data.Params.GetValueS32(_fastParam);
                    if (idx >= 0)
                        {
                        _isFastAssigned = true;
                        _isFastEnabled = true;
                        _fastIdx = idx;
                        }
                    else
                        {
                        _isFastAssigned = true;
                        _isFastEnabled = false;
                        _fastIdx = idx;
                        }
                    }
                else
                    {
                    _isFastAssigned = false;
                    _isFastEnabled = false;
                    _fastIdx = -1;
                    }
                }
            }
        //---------------------------------------------------------------------
        public void WriteFastParam()
            {
            // Inverse of ReadFastParam. An enabled command with a non-negative index writes that
            // index, any other assigned command writes -1, and an unassigned one sets the
            // parameter to null. So a round trip keeps the index only while the command is
            // enabled.
            if ((_data != null) && 
                (_fastParam != null))
                {
                if (_isFastAssigned)
                    {
                    if (_isFastEnabled && (_fastIdx >= 0))
                        {
                        _data.Params.SetValueS32(_fastParam, _fastIdx);
                        }
                    else
                        {
                        _data.Params.SetValueS32(_fastParam, -1);
                        }
                    }
                else
                    {
                    _data.Params.SetValue(_fastParam, null);
                    }
                }
            }

        //---------------------------------------------------------------------
        public void ResetDefaults()
            {
            // Resets only the in-memory fast state; the stored parameter changes only when
            // WriteFastParam runs.
            _isFastEnabled = false;
            _isFastAssigned = false;
            _fastIdx = -1;
            }
        //---------------------------------------------------------------------
        public void Remove()
            {
            // After this, GetCode, GetCodeValue, SetCode and the fast read/write return defaults
            // or do nothing, because their null checks fail.
            _mngr = null;
            _data = null;
            _fastParam = null;
            _codeParam = null;
            _label = null;
            }

        //---------------------------------------------------------------------
        public override string ToString()
            {
            // Same text as grid column 3, except that a null label gives null rather than "UNDEF".
            if ((_data != null) && (_data.Label != null))
                {
                return _data.Label + " " + _label;
                }
            return _label;
            }

        #endregion
        }
    }
