/*
 * Keeps a labelled collection of ControlCommand objects under a class name and a name, and can
 * list them in a WinForms combo box. Commands are added and removed one at a time. The group
 * counts as visible only while it holds at least one command. Remove asks the document to drop the
 * dynamic block group keyed by this group's name, then nulls every field. After that, AddCommand,
 * RemoveCommand and AppendCommandsCombo find a null list and do nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Seal.Document.Application
{
    //Group of commands defined
    public class ControlCommandGroup
    {
        ApplicationModel _mngr;

        //References the list of fast commands defined
        List<ControlCommand> _commands;

        //references the data topic class and index
        string _classname;
        string _name;
        string _label;

        /// <summary>
        /// Visibility means the group is not empty: a group with zero commands reports false.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return (_commands.Count > 0);
            }
        }

        //Class Name
        public string ClassName { get { return _classname; } }

        //Name
        public string Name { get { return _name; } }

        //Label
        public string Label { set { _label = value; } get { return _label; } }

        //Description
        public string Description { get { return _label; } }


        //---
        //Constructors
        public ControlCommandGroup(ApplicationModel mngr, string classname, string name, string label)
        {
            _mngr = mngr;
            _classname = classname;
            _name = name;
            _label = label;

            // The list is created here so that AddCommand and RemoveCommand always have a target;
            // only Remove sets it back to null.
            _commands = new List<ControlCommand>();
        }

        //---
        //Append all commands to the combo box
        public void AppendCommandsCombo(ComboBox ctrl)
        {
            // Existing combo items are not cleared first, so calling this twice on the same box
            // lists every command twice. Commands appear in the order they were added.
            if (_commands != null && _commands.Count > 0)
            {
                foreach (ControlCommand command in _commands)
                {
                    ctrl.Items.Add(command);
                }
            }
        }

        //---
        //Add command
        public void AddCommand(ControlCommand command)
        {
            // Null commands are ignored. Duplicates are not checked, so the same command can be
            // added more than once.
            if (_commands != null && command != null)
            {
                _commands.Add(command);
            }
        }

        //---
        //Remove command
        public void RemoveCommand(ControlCommand command)
        {
            if (_commands != null && command != null)
            {
                // List.Remove drops only the first matching entry; a command that is not in the
                // list is ignored.
                _commands.Remove(command);
            }
        }

        public override string ToString()
        {
            // Falls back to "UNDEF" when there is no label, for example after Remove.
            return ( _label != null ? _label : "UNDEF");
        }

        //---
        //Remove
        public void Remove()
        {
            // The block group key is built from the "BLK.ACT.GRP" prefix and the group name. The
            // guard means a second Remove, once name and manager are null, no longer calls the
            // document.
            if (_mngr != null && _name != null) _mngr.Document.RemoveDynamicBlockGroup(DataHelper.StringElementName( "BLK.ACT.GRP", _name));
            _mngr = null;
            _classname = null;
            _name = null;
            _label = null;
            if( _commands != null)
            {
                _commands.Clear();
                _commands = null;
            }
        }
    }
}
