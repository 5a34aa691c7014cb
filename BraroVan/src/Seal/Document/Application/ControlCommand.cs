/*
 * Models one command whose fast-panel slot, code and alias live in the named parameters of an
 * optional element data object, and which may be tied to an action wrapper, a command group and a
 * block creator in the manager's document. The constructors build the parameter names, take an id
 * from the manager's counter and register the command with its group and, when asked, with the
 * document. ReadFastParam loads the fast state from the parameters and WriteFastParam stores it
 * back. CompareTo orders commands for the fast list, AddToFastCommandGridView draws one grid row,
 * and Remove undoes the constructor's registrations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using IxvaBex;
using Seal.Elements.Block;
using Seal.Elements.Block.Factory;

namespace Seal.Document.Application
{
    public class ControlCommand : IComparable<ControlCommand>
    {
        ApplicationModel _mngr;
        BlockActionCreator _elementCreator;
        Seal.Document.RtuWrappers.BaseActionWrapper _wrapper;
        Seal.Elements.IElementData _data;
        ControlCommandGroup _group;
        bool _isStatic;
        bool _isVisible;
        bool _isBlockVisible;
        bool _isFastVisible;
        bool _isAssignedToFast;
        string _name;
        string _label;
        string _alias;
        string _fastParam;
        string _codeParam;
        string _aliasParam;
        /// <summary>
        /// -1 marks a command with no fast slot. ReadFastParam can also store other negative values
        /// read from the parameter.
        /// </summary>
        int _fastIdx = -1;

        #region Properties

        /// <summary>
        /// Passes straight through to the manager's counter; the command keeps no copy of it.
        /// </summary>
        public int NotifyFlagsNextId
        {
            get { return _mngr.NotifyFlagsNextId; }
            set { _mngr.NotifyFlagsNextId = value; }
        }

        public bool IsStatic
        {
            get { return _isStatic; }
        }

        /// <summary>
        /// Set once in the constructor from the manager's counter. CompareTo uses it to order
        /// commands that have no fast slot to sort by.
        /// </summary>
        int _id = -1;

        public int Id
        {
            get { return _id; }
        }

        public int FastIdx
        {
            get { return _fastIdx; }
            set
            {
                _fastIdx = value;
            }
        }

        public string ClassName
        {
            get
            {
                return _group == null ? "UNDEF" : _group.ClassName;
            }
        }

        public string GroupName
        {
            get
            {
                return _group == null ? "UNDEF" : _group.Name;
            }
        }

        public string GroupLabel
        {
            get
            {
                return _group == null ? "UNDEF" : _group.Label;
            }
        }

        public string GroupDescription
        {
            get
            {
                return _group == null ? "UNDEF" : _group.Description;
            }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Label
        {
            get { return _label; }
        }

        public string Alias
        {
            get { return _alias; }
            set
            {
                _alias = value;
            }
        }

        /// <summary>
        /// When a wrapper is attached, its visibility wins and the stored flag set here is ignored.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                if (_wrapper != null)
                {
                    return _wrapper.IsVisible;
                }
                else
                {
                    return _isVisible;
                }
            }
            set
            {
                _isVisible = value;
            }
        }

        /// <summary>
        /// Always false for a command without a block creator, whatever flag was stored. Otherwise
        /// the wrapper's visibility overrides the stored flag, as in IsVisible.
        /// </summary>
        public bool IsBlockVisible
        {
            get
            {
                if (_elementCreator == null) return false;

                if (_wrapper != null)
                {
                    return _wrapper.IsVisible;
                }

                return _isBlockVisible;
            }
            set
            {
                _isBlockVisible = value;
            }
        }

        /// <summary>
        /// True only when a fast parameter name was given at construction. Remove clears that name,
        /// so afterwards this reads false.
        /// </summary>
        public bool IsFastAllowed
        {
            get
            {
                return _fastParam != null;
            }
        }

        /// <summary>
        /// With a wrapper, the command counts as fast-visible only while the wrapper is visible as
        /// well.
        /// </summary>
        public bool IsFastVisible
        {
            get
            {
                if (_wrapper != null)
                {
                    return _wrapper.IsVisible && _isFastVisible;
                }
                else
                {
                    return _isFastVisible;
                }
            }
            // While the wrapper is hidden, the new value is dropped. Hiding a command that holds a
            // fast slot also asks the manager to disable it. The grid is refreshed in every case,
            // including when the value was dropped.
            set
            {
                if (_wrapper != null)
				{
					if (_wrapper.IsVisible)
					{
						if (value)
						{
							_isFastVisible = true;
						}
						else
						{
							_isFastVisible = false;
							if (_isAssignedToFast)
							{
								_mngr.FastCommandDisable(this);
							}
						}
					}
				}
				else
				{
					if (value)
					{
						_isFastVisible = true;
					}
					else
					{
						_isFastVisible = false;
						if (_isAssignedToFast)
						{
							_mngr.FastCommandDisable(this);
						}
					}
				}

				_mngr.UpdateFastCommandsDataGrid();
            }
        }

        public bool IsFastAssigned
        {
            get { return _isAssignedToFast; }
            set
            {
                _isAssignedToFast = value;
            }
        }

        public ApplicationModel Manager
        {
            get { return _mngr; }
        }

        public Seal.Elements.IElementData Data
        {
            get { return _data; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The action must not be null, because its fields are read without a check. The
        /// post-increment gives this command the counter's current value and moves the counter on
        /// for the next command.
        /// </summary>
        public ControlCommand(ApplicationModel mngr, ControlCommandGroup group, Seal.Document.RtuWrappers.BaseActionWrapper action, Seal.Elements.IElementData data, string fastparam, string codeparam, string aliasparam, int idxparam)
        {
            _wrapper = action;
            _isStatic = action.IsStatic;
            _mngr = mngr;
            _id = _mngr.ControlCommandNextId++;
            if (group != null)
            {
                _group = group;
                _group.AddCommand(this);
            }
            _data = data;
            // The data name is joined to the action name only if the action name does not already
            // contain it. For example, data "Pump1" with action "Pump1Start" keeps "Pump1Start"
            // unchanged.
            if (data != null && data.Name != null && action.Name != null && !action.Name.Contains(data.Name))
            {
                _name = DataHelper.StringElementName(data.Name, action.Name);
            }
            else
            {
                _name = action.Name;
            }
            _label = action.Label;

            // Only a non-null fast parameter gets a built name, and that name is what makes
            // IsFastAllowed true. The code and alias names are always built from idxparam.
            if (fastparam != null)
            {
                _fastParam = DataHelper.StringParamName(fastparam, idxparam);
            }
            _codeParam = DataHelper.StringParamName(codeparam, idxparam);
            _aliasParam = DataHelper.StringParamName(aliasparam, idxparam);

            // An enabled action gets a block creator, registered with the document, and starts
            // with the block visible.
            if (action.IsEnabled)
            {
                _isBlockVisible = true;
                _elementCreator = new BlockActionCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementCreator);
            }
        }

        /// <summary>
        /// Works like the wrapper constructor, except that the static flag, name, label and block
        /// creation come from the arguments. No wrapper is attached, so the visibility properties
        /// use only the stored flags.
        /// </summary>
        public ControlCommand(ApplicationModel mngr, ControlCommandGroup group, bool isstatic, bool createblock, string name, string label, Seal.Elements.IElementData data, string fastparam, string codeparam, string aliasparam, int idxparam)
        {
            _isStatic = isstatic;
            _mngr = mngr;
            _id = _mngr.ControlCommandNextId++;
            if (group != null)
            {
                _group = group;
                _group.AddCommand(this);
            }
            _data = data;
            if (data != null && data.Name != null && name != null && !name.Contains(data.Name))
            {
                _name = DataHelper.StringElementName(data.Name, name);
            }
            else
            {
                _name = name;
            }
            _label = label;

            if (fastparam != null)
            {
                _fastParam = DataHelper.StringParamName(fastparam, idxparam);
            }
            _codeParam = DataHelper.StringParamName(codeparam, idxparam);
            _aliasParam = DataHelper.StringParamName(aliasparam, idxparam);

            if (createblock)
            {
                _isBlockVisible = true;
                _elementCreator = new BlockActionCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementCreator);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sorts fast-visible commands with an assigned slot first, ordered by slot, then
        /// fast-visible commands without a slot, ordered by id, then all others, ordered by id. For
        /// example, a visible command in slot 2 sorts before a visible unassigned command with id
        /// 5, and that one sorts before a hidden command with id 1.
        /// </summary>
        public int CompareTo(ControlCommand command)
        {
            if (IsFastVisible)
            {
                if (IsFastAssigned)
                {
                    if (command.IsFastVisible && command.IsFastAssigned)
                    {
                        return _fastIdx.CompareTo(command.FastIdx);
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (command.IsFastVisible && command.IsFastAssigned)
                    {
                        return +1;
                    }

                    if (command.IsFastVisible)
                    {
                        return _id.CompareTo(command.Id);
                    }

                    // The other command is not fast-visible, so this visible one comes first.
                    return -1;
                }
            }
            else
            {
                // A command that is not visible always sorts after any visible one.
                if (command.IsFastVisible)
                {
                    return +1;
                }

                return _id.CompareTo(command.Id);
            }
        }

        /// <summary>
        /// Expects a grid with at least six columns: slot, two state markers, alias, label and
        /// action text. Returns the index of the new row, whose Tag points back to this command.
        /// </summary>
        public int AddToFastCommandGridView(DataGridView gridview)
        {
            int e = gridview.Rows.Add();
            gridview.Rows[e].Tag = this;
            gridview.Rows[e].Selected = false;

            if (_fastIdx != -1)
            {
                gridview.Rows[e].Cells[0].Value = _fastIdx.ToString();       // fast idx
                gridview.Rows[e].Cells[0].ReadOnly = true;
            }
            else
            {
                gridview.Rows[e].Cells[0].Value = string.Empty;
                gridview.Rows[e].Cells[0].ReadOnly = true;
            }

            // Builds the same text as ToString, so the row label matches the command's string
            // form.
            if (_label != null)
            {
                if (_group != null && _group.Label != null)
                {
                    gridview.Rows[e].Cells[4].Value = string.Format("{0} {1}", (object)_group.Label, (object)_label);   //label
                }
                else
                {
                    gridview.Rows[e].Cells[4].Value = _label;
                }
            }
            else
            {
                gridview.Rows[e].Cells[4].Value = "UNDEF";
            }

            // An assigned row is orange and offers "Disable". Its alias cell can be edited only
            // when the RTU's alias option is on.
            if (_isAssignedToFast)
            {
                gridview.Rows[e].DefaultCellStyle.BackColor = Color.Orange;

                gridview.Rows[e].Cells[1].Value = "-";                        // state "-" or "+"
                gridview.Rows[e].Cells[2].Value = "+";

                if (_mngr.Rtu.OPTION_ALIAS)
                {
                    gridview.Rows[e].Cells[3].Value = this.Alias;                 // alias
                    gridview.Rows[e].Cells[3].ReadOnly = false;
                }
                else
                {
                    gridview.Rows[e].Cells[3].Value = null;
                    gridview.Rows[e].Cells[3].ReadOnly = true;
                }

                gridview.Rows[e].Cells[5].Value = "Disable";
            }
            else
            {
                // An unassigned row is white, shows no markers or alias, and offers "Enable".
                gridview.Rows[e].DefaultCellStyle.BackColor = Color.White;

                gridview.Rows[e].Cells[1].Value = string.Empty;
                gridview.Rows[e].Cells[2].Value = string.Empty;
                gridview.Rows[e].Cells[3].Value = null;
                gridview.Rows[e].Cells[3].ReadOnly = true;
                gridview.Rows[e].Cells[5].Value = "Enable";
            }

            return e;
        }

        /// <summary>
        /// Returns 0 when there is no data, no code parameter name or no stored value, so a missing
        /// code cannot be told apart from a stored zero.
        /// </summary>
        public uint GetCode()
        {
            if (_data != null && _codeParam != null && _data.Params.ContainsValue(_codeParam))
            {
                return _data.Params.GetValueU32(_codeParam);
            }

            return 0;
        }

        /// <summary>
        /// Returns the raw stored text, or null in the same cases where GetCode returns 0.
        /// </summary>
        public string GetCodeValue()
        {
            if (_data != null && _codeParam != null && _data.Params.ContainsValue(_codeParam))
            {
                return _data.Params.GetValue(_codeParam);
            }

            return null;
        }

        /// <summary>
        /// Guarded by Contains rather than the ContainsValue check the readers use. Without data or
        /// a code parameter, the call does nothing.
        /// </summary>
        public void SetCode(uint code)
        {
            if ((_data != null) && (_codeParam != null) && (_data.Params.Contains(_codeParam)))
            {
                _data.Params.SetValueU32Hex(_codeParam, code);
            }
        }

        /// <summary>
        /// Does nothing unless data, a fast parameter and an alias parameter are all present, and
        /// then the earlier state stays as it was. A stored 3 gives a visible command in slot 3. A
        /// negative value gives a visible command without a slot, and the negative index is kept.
        /// No stored value hides and unassigns the command.
        /// </summary>
        public void ReadFastParam()
        {
            if (_data != null && _fastParam != null && _aliasParam != null)
            {
                if (_data.Params.ContainsValue(_fastParam))
                {
                    int val = _data.Params.GetValueS32(_fastParam);

                    if (val >= 0)
                    {
                        _isFastVisible = true;
                        _isAssignedToFast = true;
                        _fastIdx = val;
                    }
                    else
                    {
                        _isFastVisible = true;
                        _isAssignedToFast = false;
                        _fastIdx = val;
                    }

                }
                else
                {
                    _isFastVisible = false;
                    _isAssignedToFast = false;
                    _fastIdx = -1;
                }
                // The alias is reloaded whenever the guard passes, including when the command is
                // hidden.
                _alias = _data.Params.GetValue(_aliasParam);
            }
        }

        /// <summary>
        /// Reverses ReadFastParam under the same guard. An assigned slot of 0 or more is written as
        /// that number. A visible command without a slot is written as -1. A hidden command gets a
        /// null value.
        /// </summary>
        public void WriteFastParam()
        {
            if (_data != null && _fastParam != null && _aliasParam != null)
            {
                if (_isFastVisible)
                {
                    if (_isAssignedToFast && _fastIdx >= 0)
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
                    _data.Params.SetValue(_fastParam, (string)null);
                }

                // The alias is written only if its parameter is already defined on the data.
                if (_data.Params.Contains(_aliasParam))
                {
                    _data.Params.SetValue(_aliasParam, _alias);
                }
            }
        }

        /// <summary>
        /// Clears the slot and the alias but leaves fast visibility unchanged. Nothing is written
        /// to the data until WriteFastParam is called.
        /// </summary>
        public void ResetDefaults()
        {
            _isAssignedToFast = false;
            _fastIdx = -1;
            _alias = null;
        }

        public override string ToString()
        {
            if (_label != null)
            {
                if (_group != null && _group.Label != null)
                {
                    return string.Format("{0} {1}", _group.Label, _label);
                }
                return _label;
            }

            return "UNDEF";
        }

        /// <summary>
        /// Removes the created block element before its creator is removed from the document, and
        /// then lets the creator clean itself up. The manager reference is cleared, so members that
        /// reach the manager, such as NotifyFlagsNextId or the IsFastVisible setter, will throw a
        /// NullReferenceException once this has run.
        /// </summary>
        public void Remove()
        {
            if (_elementCreator != null)
            {
                _mngr.Document.RemoveDynamicBlockElement(_elementCreator.CreatedElement);
                _mngr.Document.RemoveBlockCreator(_elementCreator);
                _elementCreator.Remove();
                _elementCreator = null;
            }

            _mngr = null;
            _data = null;
            _wrapper = null;
            _fastParam = null;
            _codeParam = null;
            _aliasParam = null;
            _name = null;
            _label = null;
            _alias = null;

            // Removing the command from its group comes last; after that, ClassName and the other
            // group properties return "UNDEF".
            if (_group != null)
            {
                _group.RemoveCommand(this);
                _group = null;
            }
        }

        #endregion
    }
}
