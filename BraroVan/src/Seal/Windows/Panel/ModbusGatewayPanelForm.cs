/*
 * Lets the user switch the project's Modbus gateway map on or off and step each mapped variable's
 * address and VID in a grid, with the label cell checked and its topic cells rebuilt after an
 * edit. The constructor hides the topic columns when the MQTT client is off, subscribes to the
 * extended variables' MapUpdateEvent and loads the enabled state. The grid is filled only from
 * map_UpdateEvent, so rows appear whenever that event is raised. Apply saves a workspace context,
 * then writes the checkbox and every tagged row back. Closing unsubscribes and drops the grid rows
 * and references.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Seal.Properties;
using Seal.Document;
using Seal.Workspace;
using Seal.Document.ExtendedVariables;
using Seal.Document.Variables;

namespace Seal.Windows.Panel
{
    public partial class ModbusGatewayPanelForm : Form
    {
        private ProjectDocument _document = null;
        /// <summary>
        /// Tag of the row last clicked; passed to the grid fill so the same variable can be
        /// selected again after a refresh.
        /// </summary>
        private XVarTag _selectTag = null;
        /// <summary>
        /// Set just before readData ticks the checkbox from code, so the CheckedChanged handler
        /// skips that one call instead of calling EnableGatewayMap on a map that is already
        /// enabled.
        /// </summary>
        private bool _ignoreEnable = false;

        public ModbusGatewayPanelForm(ProjectDocument doc)
        {
            InitializeComponent();
            _document = doc;

            //Hide MQTT column if not needed
            if (_document != null && _document.ExtendedVariables != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null)
            {

                if (!_document.IsMqttClientEnabled)
                {
                    dataGridViewVariables.Columns[ColumnPublishTopic.Index].Visible = false;
                    dataGridViewVariables.Columns[ColumnSubscribeTopic.Index].Visible = false;
                }

                // Subscribing before readData means a MapUpdateEvent raised during
                // UpdateGatewayMap already reaches this grid.
                _document.ExtendedVariables.MapUpdateEvent += new XVarsMapUpdateEventHandler(map_UpdateEvent);
                readData();
            }
        }

        private void readData()
        {
            // Only an enabled map is refreshed and reflected in the checkbox; a disabled one
            // leaves the box unticked and the handler untouched.
            if (_document.ExtendedVariables.IsModbusGatewayMapEnabled)
            {
                _document.ExtendedVariables.UpdateGatewayMap();
                _ignoreEnable = true;
                checkBoxEnableGTWY.Checked = true;
            }
        }

        private void writeData()
        {
            // The checkbox state is stored first, then each row carrying an XVarTag copies its
            // cells into that tag; rows with no tag are skipped.
            _document.ExtendedVariables.IsModbusGatewayMapEnabled = checkBoxEnableGTWY.Checked;

            foreach (DataGridViewRow row in dataGridViewVariables.Rows)
            {
                if (row.Tag != null)
                {
                    XVarTag xvr = (XVarTag)row.Tag;
                    xvr.UpdateFromModbusGatewayGridView(row);
                }
            }
        }

        void map_UpdateEvent(object sender, EventArgs e)
        {
            // Returns the index of the row for _selectTag, or -1 when it is absent, so the user's
            // row stays highlighted after a move rebuilds the grid.
            int rowSelectedIndex = _document.ExtendedVariables.PopulateModbusGatewayGridView(dataGridViewVariables, _selectTag);
            if (rowSelectedIndex != -1) dataGridViewVariables.Rows[rowSelectedIndex].Selected = true;
        }

        private void dataGridViewVariables_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gridView = (DataGridView)sender;

            //Row selected
            if (e.RowIndex >= 0 && e.RowIndex < gridView.Rows.Count)
            {
                DataGridViewRow row = gridView.Rows[e.RowIndex];

                if (row != null && row.Tag != null)
                {
                    // The clicked tag is remembered even when the click was not on one of the four
                    // step buttons.
                    _selectTag = (XVarTag)row.Tag;

                    //VID and address move +-
                    if (e.ColumnIndex == ColumnVidMinus.Index)
                    {
                        // Minus buttons pass false and plus buttons pass true to the matching move
                        // method.
                        _document.ExtendedVariables.MoveGatewayMapId(_selectTag, false);
                    }
                    else if (e.ColumnIndex == ColumnVidPlus.Index)
                    {
                        _document.ExtendedVariables.MoveGatewayMapId(_selectTag, true);
                    }
                    else if (e.ColumnIndex == ColumnAddressMinus.Index)
                    {
                        _document.ExtendedVariables.MoveGatewayMapControlIndex(_selectTag, false);
                    }
                    else if (e.ColumnIndex == ColumnAddressPlus.Index)
                    {
                        _document.ExtendedVariables.MoveGatewayMapControlIndex(_selectTag, true);
                    }
                }
            }
        }

        private void dataGridViewVariables_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            DataGridView gridView = (DataGridView)sender;

            //Row selected
            if (e.RowIndex >= 0 && e.RowIndex < gridView.Rows.Count)
            {
                DataGridViewRow row = gridView.Rows[e.RowIndex];

                if (row != null && row.Tag != null)
                {
                    XVarTag xvr = (XVarTag)row.Tag;
                    VariableReference xvrReference = xvr.VariableReference;

                    //MQTT Topics update
                    if (xvrReference != null && e.ColumnIndex == ColumnLabel.Index)
                    {
                        // The typed label is passed through ParamUTF8Label with the variables'
                        // maximum label length, and the result replaces both the cell text and the
                        // reference's label.
                        string vString = DataHelper.ParamUTF8Label((string)row.Cells[ColumnLabel.Index].Value, _document.Variables.MAX_LABEL_LENGTH);
                        row.Cells[ColumnLabel.Index].Value = vString;
                        xvrReference.ValueLabel = vString;

                        string publish = _document.ExtendedVariables.BuildPublishTopic(xvrReference.IsApplicationNamespace, xvrReference.IsMasterTopic, xvrReference.IsGetSetSuffix, xvrReference.AssignedVid, vString);

                        // A topic cell is emptied when that direction is disabled for the variable
                        // or the builder returns null.
                        if (xvrReference.IsPublishEnabled && publish != null)
                        {
                            row.Cells[ColumnPublishTopic.Index].Value = publish;
                        }
                        else
                        {
                            row.Cells[ColumnPublishTopic.Index].Value = string.Empty;
                        }

                        string subscribe = _document.ExtendedVariables.BuildSubscribeTopic(xvrReference.IsApplicationNamespace, xvrReference.IsMasterTopic, xvrReference.IsGetSetSuffix, xvrReference.AssignedVid, vString);
                        if (xvrReference.IsSubscribeEnabled && subscribe != null)
                        {
                            row.Cells[ColumnSubscribeTopic.Index].Value = subscribe;
                        }
                        else
                        {
                            row.Cells[ColumnSubscribeTopic.Index].Value = string.Empty;
                        }
                    }
                }
            }
        }

        private void ModbusGatewayPanelForm_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible, so the warning appears over it.
            if(!_document.ExtendedVariables.IsModbusGatewayMapEnabled)
            {
                MessageBox.Show(Properties.Resources.WarningEnableModbusGateway, Properties.Resources.CaptionModbusGateway, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_document != null)
            {
                // The context is saved, captioned with the cloud label, before writeData changes
                // the document.
                WorkspaceManager.Windows.SaveContext(string.Format(Seal.Properties.Resources.FormatCaptionEditConfiguration, _document.AdminSettings.Cloud.Data.Label));
                writeData();
            }
            this.Close();
        }

        private void checkBoxEnableGTWY_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is consumed by a single call, so later user clicks reach the enable and
            // disable calls.
            if (_ignoreEnable)
            {
                _ignoreEnable = false;
                return;
            }

            if (((CheckBox)sender).Checked)
            {
                _document.ExtendedVariables.EnableGatewayMap();
            }
            else
            {
                _document.ExtendedVariables.DisableGatewayMap();
            }
        }

        private void ModbusGatewayPanelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_document != null && _document.ExtendedVariables != null)
            {
                // Removing with a new delegate works because delegates match by target and method;
                // without it the document's event would keep calling this closed form.
                _document.ExtendedVariables.MapUpdateEvent -= new XVarsMapUpdateEventHandler(map_UpdateEvent);
            }
            dataGridViewVariables.Rows.Clear();
            _selectTag = null;
            _document = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                // In assert mode the help key derived from the form name is printed to the
                // console.
                System.Console.WriteLine("IDH_" + Name.ToUpper());
            }
            WorkspaceManager.ShowHelp(this, "1117");
        }


    }
}
