using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.ProjectModel.Application;

namespace BraroVan.ProjectModel.DataForms.DataControls
{
    /// <summary>
    /// Edits one program state command of the application: whether it is offered as a fast
    /// command, the program to select, the state of the two outputs and the run groups to set or
    /// clear. Every change is written straight into the command; the application form stores the
    /// commands' parameters on Apply.
    /// </summary>
    public partial class ApplicationStateCommandControl : UserControl
    {
        private ApplicationProgramStateCommand _command;
        private List<Button> _runGroupButtons;

        /// <summary>
        /// True while the controls are filled from the command, so their events write nothing.
        /// </summary>
        private bool _isLoading;

        public ApplicationStateCommandControl()
        {
            InitializeComponent();

            // Button n edits bit n-1 of the run group set and clear masks.
            _runGroupButtons = new List<Button>();
            _runGroupButtons.Add(buttonRunGroup1);
            _runGroupButtons.Add(buttonRunGroup2);
            _runGroupButtons.Add(buttonRunGroup3);
            _runGroupButtons.Add(buttonRunGroup4);
            _runGroupButtons.Add(buttonRunGroup5);
            _runGroupButtons.Add(buttonRunGroup6);
            _runGroupButtons.Add(buttonRunGroup7);
            _runGroupButtons.Add(buttonRunGroup8);
        }

        /// <summary>
        /// Shows the command. The icons are the project's data icons: IGNORE leaves an output or a
        /// run group as it is, TRUE sets it and FALSE resets or clears it.
        /// </summary>
        public void SetCommand(ImageList icons, ApplicationProgramStateCommand command)
        {
            _command = command;

            buttonDout1.ImageList = icons;
            buttonDout2.ImageList = icons;
            foreach (Button button in _runGroupButtons)
            {
                button.ImageList = icons;
            }

            _isLoading = true;
            if (_command != null)
            {
                checkBoxFast.Checked = _command.IsAssignedToFast;
                comboBoxProgram.SelectedIndex = (_command.PRGIndex >= 0 && _command.PRGIndex < comboBoxProgram.Items.Count) ? _command.PRGIndex : 0;
                buttonDout1.ImageKey = outIndexToKey(_command.DOUT1Index);
                buttonDout2.ImageKey = outIndexToKey(_command.DOUT2Index);
                for (int i = 0; i < _runGroupButtons.Count; i++)
                {
                    uint bit = 1u << i;
                    if ((_command.RunGroupSetFlags & bit) != 0)
                    {
                        _runGroupButtons[i].ImageKey = "TRUE";
                    }
                    else if ((_command.RunGroupClrFlags & bit) != 0)
                    {
                        _runGroupButtons[i].ImageKey = "FALSE";
                    }
                    else
                    {
                        _runGroupButtons[i].ImageKey = "IGNORE";
                    }
                }
            }
            _isLoading = false;

            Enabled = (_command != null);
        }

        /// <summary>
        /// Drops the command; later clicks change nothing.
        /// </summary>
        public void Remove()
        {
            _command = null;
        }

        /// <summary>
        /// Output index 0 leaves the output alone, 1 resets it and 2 sets it, as
        /// RtuActionFlagOutState NONE, RESET and SET.
        /// </summary>
        private static string outIndexToKey(int index)
        {
            if (index == 1) return "FALSE";
            if (index == 2) return "TRUE";
            return "IGNORE";
        }

        private static int outKeyToIndex(string key)
        {
            if (key == "FALSE") return 1;
            if (key == "TRUE") return 2;
            return 0;
        }

        /// <summary>
        /// Each click moves on one step: IGNORE, TRUE, FALSE and back to IGNORE.
        /// </summary>
        private static string nextKey(string key)
        {
            if (key == "IGNORE") return "TRUE";
            if (key == "TRUE") return "FALSE";
            return "IGNORE";
        }

        private void checkBoxFast_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isLoading && _command != null)
            {
                // The command's setter also refreshes the fast command list of the form.
                _command.IsAssignedToFast = checkBoxFast.Checked;
            }
        }

        private void comboBoxProgram_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isLoading && _command != null && comboBoxProgram.SelectedIndex >= 0)
            {
                _command.PRGIndex = comboBoxProgram.SelectedIndex;
            }
        }

        private void buttonDout_Click(object sender, EventArgs e)
        {
            if (_command != null)
            {
                Button button = (Button)sender;
                button.ImageKey = nextKey(button.ImageKey);

                if (button == buttonDout1)
                {
                    _command.DOUT1Index = outKeyToIndex(button.ImageKey);
                }
                else
                {
                    _command.DOUT2Index = outKeyToIndex(button.ImageKey);
                }
            }
        }

        private void buttonRunGroup_Click(object sender, EventArgs e)
        {
            if (_command != null)
            {
                Button button = (Button)sender;
                button.ImageKey = nextKey(button.ImageKey);

                // A group is never in both masks: TRUE puts it in the set mask only, FALSE in the
                // clear mask only, IGNORE in neither.
                uint bit = 1u << _runGroupButtons.IndexOf(button);
                _command.RunGroupSetFlags &= ~bit;
                _command.RunGroupClrFlags &= ~bit;
                if (button.ImageKey == "TRUE")
                {
                    _command.RunGroupSetFlags |= bit;
                }
                else if (button.ImageKey == "FALSE")
                {
                    _command.RunGroupClrFlags |= bit;
                }
            }
        }
    }
}
