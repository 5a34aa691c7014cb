/*
 * Lists the project's variables in a grid where the user sets each one's MQTT options (application
 * namespace, master topic, get/set suffix, publish, subscribe). The derived topic columns, text
 * colours and warnings are kept current as cells change, and on Apply each row is copied back into
 * its variable. Every row's Tag holds its Document.Variables.VariableReference, and the handlers
 * address cells by fixed column index in designer order: 2 label, 3 namespace, 4 master topic, 5
 * suffix, 6 publish, 7 publish topic, 8 subscribe, 9 subscribe topic. The grid is filled once in
 * the constructor, and closing the form clears it and drops the document.
 */
#pragma warning disable 108 // new keyword hiding
namespace Seal.Windows.Panel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class MqttGatewayPanelForm : Form
    {
        /// <summary>
        /// Source of the variables and settings shown here; set to null when the form closes.
        /// </summary>
        private Seal.Document.ProjectDocument _document;

        public MqttGatewayPanelForm(Seal.Document.ProjectDocument doc)
        {
            InitializeComponent();

            _document = doc;

            // The grid is filled only when the document, its variables and its cloud settings all
            // exist; otherwise the form opens with an empty grid.
            if (_document != null && _document.Variables != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null)
            {
                if (!_document.IsModbusServerOrSlaveEnabled)
                {
                    // Column 1 is the Address column, hidden when the document has no Modbus
                    // server or slave enabled.
                    dataGridViewVariables.Columns[1].Visible = false;
                }

                readData();
            }
        }

        private void readData()
        {
            // The variables collection creates the rows, so row order, the Tag values and the
            // initial cell values all come from it.
            _document.Variables.PopulateMqttGatewayGridView(dataGridViewVariables);
        }

        private bool validateData()
        {
            // check for no duplicate topics enabled
            bool ok = true;
            // Keyed by ValueLabel, so two enabled rows with the same label collide.
            Dictionary<string, Document.Variables.VariableReference> topicCheckList = new Dictionary<string, Document.Variables.VariableReference>();

            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewVariables.Rows)
            {
                if (row.Tag != null)
                {
                    Document.Variables.VariableReference varRow = (Document.Variables.VariableReference)row.Tag;

                    if (varRow.IsSubscribeEnabled || varRow.IsPublishEnabled)
                    {
                        // The first row with a label is kept and any later one only clears ok.
                        // Example: three publishing rows all labelled "temp" add one entry and set
                        // ok to false twice.
                        if (topicCheckList.ContainsKey(varRow.ValueLabel))
                        {
                            ok = false;
                            continue;
                        }

                        topicCheckList.Add(varRow.ValueLabel, varRow);
                    }
                }
            }

            // Rows without a Tag and rows with both publish and subscribe off are never added, so
            // an empty grid returns true.
            if (topicCheckList.Count > 0)
            {
                topicCheckList.Clear();
            }

            return ok;
        }

        private void writeData()
        {
            // Each tagged row pushes its current cell values into its own VariableReference, and
            // untagged rows are left alone. The grid holds the edits until this runs, so Cancel or
            // closing the window discards them.
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewVariables.Rows)
            {
                if (row.Tag != null)
                {
                    Document.Variables.VariableReference varRow = (Document.Variables.VariableReference)row.Tag;
                    varRow.UpdateFromMqttGatewayGridView(row);
                }
            }
        }

        /// <summary>
        /// Prints three bracketed blocks to the console, each headed by a schema name:
        /// publish-enabled rows, subscribe-enabled rows and log-enabled rows. Each line uses the
        /// variable's label as topic (property in the log block), the fixed group "ut", the label
        /// with hyphens turned to underscores as tag, and idx -1. Example: label "tank-level" gives
        /// tag "tank_level". Only the publish block adds the data type, and every entry and block
        /// ends with a comma.
        /// </summary>
        private void buttonDebugExportJSON_Click(object sender, EventArgs e)
        {
            Console.WriteLine("publish_schema:");
            Console.WriteLine("[");
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewVariables.Rows)
            {
                if (row.Tag != null)
                {
                    Document.Variables.VariableReference varRow = (Document.Variables.VariableReference)row.Tag;
                    if (varRow.IsPublishEnabled)
                    {
                        // The doubled braces in the format string are literal braces around each
                        // entry.
                        Console.WriteLine(string.Format("{{ topic: \"{0}\", group: \"{1}\", tag: \"{2}\", idx: {3}, datatype: {4}}},",
                            varRow.ValueLabel,
                            "ut",
                            varRow.ValueLabel.Replace("-", "_"),
                            -1,
                            varRow.DataType
                        ));
                    }
                }
            }
            Console.WriteLine("],");

            Console.WriteLine("subscribe_schema:");
            Console.WriteLine("[");
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewVariables.Rows)
            {
                if (row.Tag != null)
                {
                    Document.Variables.VariableReference varRow = (Document.Variables.VariableReference)row.Tag;
                    if (varRow.IsSubscribeEnabled)
                    {
                        Console.WriteLine(string.Format("{{ topic: \"{0}\", group: \"{1}\", tag: \"{2}\", idx: {3}}},",
                            varRow.ValueLabel,
                            "ut",
                            varRow.ValueLabel.Replace("-", "_"),
                            -1
                        ));
                    }
                }
            }
            Console.WriteLine("],");

            Console.WriteLine("log_schema:");
            Console.WriteLine("[");
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewVariables.Rows)
            {
                if (row.Tag != null)
                {
                    Document.Variables.VariableReference varRow = (Document.Variables.VariableReference)row.Tag;
                    if (varRow.IsLogEnabled)
                    {
                        Console.WriteLine(string.Format("{{ property: \"{0}\", group: \"{1}\", tag: \"{2}\", idx: {3}}},",
                            varRow.ValueLabel,
                            "ut",
                            varRow.ValueLabel.Replace("-", "_"),
                            -1
                        ));
                    }
                }
            }
            Console.WriteLine("],");
        }

        private void dataGridViewVariables_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            System.Windows.Forms.DataGridView dataGrid = (System.Windows.Forms.DataGridView)sender;
            
            // Guards against header cells, whose row index is -1, and against indexes beyond the
            // current row count.
            if (e.RowIndex >= 0 && e.RowIndex < dataGrid.Rows.Count)
            {
                System.Windows.Forms.DataGridViewRow row = dataGrid.Rows[e.RowIndex];
                if (row != null && row.Tag != null)
                {
                    Document.Variables.VariableReference varRow = (Document.Variables.VariableReference)row.Tag;

                    if (varRow != null)
                    {
                        // Only label edits are handled here; checkbox changes go through
                        // dataGridViewVariables_CellValueChanged.
                        if (e.ColumnIndex == 2) // topic text edited
                        {
                            // modify text to match the pattern
                            string sValue = row.Cells[2].Value as string;
                            // The typed label is normalised and limited to MAX_LABEL_LENGTH before
                            // anything uses it, and the topics below are built from this
                            // normalised text, not from what was typed.
                            string labelUTF8 = DataHelper.ParamUTF8Label(sValue, _document.Variables.MAX_LABEL_LENGTH);

                            // These casts expect the checkbox cells to hold bool values; nothing
                            // here checks for null first.
                            bool isNamespace = (bool)row.Cells[3].Value;
                            bool isMasterTopic = (bool)row.Cells[4].Value;
                            bool isGetSetSuffix = (bool)row.Cells[5].Value;
                            bool isPublish = (bool)row.Cells[6].Value;
                            bool isSubscribe = (bool)row.Cells[8].Value;

                            // Writes the normalised label back, so the cell shows exactly the text
                            // the topics were built from.
                            row.Cells[2].Value = labelUTF8;

                            string publishTopic = _document.Variables.BuildPublishTopic(isNamespace, isMasterTopic, isGetSetSuffix, varRow.AssignedVid, labelUTF8);
                            // The topic cell is blanked when the variable may not publish or when
                            // the builder returns null, so a topic is only shown where one
                            // applies.
                            if (varRow.IsPublishAllowed && publishTopic != null)
                            {
                                row.Cells[7].Value = publishTopic;
                            }
                            else
                            {
                                row.Cells[7].Value = string.Empty;
                            }

                            // Subscribe topic follows the same rule as publish, using the
                            // variable's own IsSubscribeAllowed flag.
                            string subscribeTopic = _document.Variables.BuildSubscribeTopic(isNamespace, isMasterTopic, isGetSetSuffix, varRow.AssignedVid, labelUTF8);
                            if (varRow.IsSubscribeAllowed && subscribeTopic != null)
                            {
                                row.Cells[9].Value = subscribeTopic;
                            }
                            else
                            {
                                row.Cells[9].Value = string.Empty;
                            }
                        }
                    }
                }
            }
        }

        private void dataGridViewVariables_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        private void dataGridViewVariables_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            System.Windows.Forms.DataGridView dataGrid = (System.Windows.Forms.DataGridView)sender;

            if (e.RowIndex >= 0 && e.RowIndex < dataGrid.Rows.Count)
            {
                System.Windows.Forms.DataGridViewRow row = dataGrid.Rows[e.RowIndex];

                if (row != null && row.Tag != null)
                {
                    Document.Variables.VariableReference varRow = (Document.Variables.VariableReference)row.Tag;

                    // Every checkbox cell read below is checked for null before the casts to bool.
                    // The label cell is not checked, so sValue may be null.
                    if (varRow != null && row.Cells[3].Value != null && row.Cells[4].Value != null && row.Cells[5].Value != null && row.Cells[6].Value != null && row.Cells[8].Value != null)
                    {
                        // A change to any of the three topic-shape options rebuilds both topic
                        // strings from the current label, exactly as a label edit does.
                        if (e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5) // Application Namespace / Master Topic / Suffix get/set changed
                        {
                            // generate full topic string
                            string sValue = row.Cells[2].Value as string;
                            bool isNamespace = (bool)row.Cells[3].Value;
                            bool isMasterTopic = (bool)row.Cells[4].Value;
                            bool isGetSetSuffix = (bool)row.Cells[5].Value;
                            bool isPublish = (bool)row.Cells[6].Value;
                            bool isSubscribe = (bool)row.Cells[8].Value;

                            string publishTopic = _document.Variables.BuildPublishTopic(isNamespace, isMasterTopic, isGetSetSuffix, varRow.AssignedVid, sValue);
                            if (varRow.IsPublishAllowed && publishTopic != null)
                            {
                                row.Cells[7].Value = publishTopic;
                            }
                            else
                            {
                                row.Cells[7].Value = string.Empty;
                            }

                            string subscribeTopic = _document.Variables.BuildSubscribeTopic(isNamespace, isMasterTopic, isGetSetSuffix, varRow.AssignedVid, sValue);
                            if (varRow.IsSubscribeAllowed && subscribeTopic != null)
                            {
                                row.Cells[9].Value = subscribeTopic;
                            }
                            else
                            {
                                row.Cells[9].Value = string.Empty;
                            }

                            // validate
                            if (isPublish && isSubscribe && isGetSetSuffix == false)
                            {
                                row.Cells[6].ErrorText = Seal.Properties.Resources.WarningMqttTopic;
                                row.Cells[8].ErrorText = Seal.Properties.Resources.WarningMqttTopic;
                            }
                            else
                            {
                                row.Cells[6].ErrorText = null;
                                row.Cells[8].ErrorText = null;
                            }
                        }
                        else if (e.ColumnIndex == 6) // Publish changed
                        {
                            bool isGetSetSuffix = (bool)row.Cells[5].Value;
                            bool isPublish = (bool)row.Cells[6].Value;
                            bool isSubscribe = (bool)row.Cells[8].Value;

                            // finetune gui for better safety
                            if (isPublish)
                            {
                                // The publish topic text is drawn normally while publishing is on
                                // and in the greyed InactiveCaption colour while it is off.
                                row.Cells[7].Style.ForeColor = System.Drawing.SystemColors.ControlText;
                            }
                            else
                            {
                                row.Cells[7].Style.ForeColor = System.Drawing.SystemColors.InactiveCaption;
                            }

                            // special case - legacy publish-subscribe enabler
                            if (varRow.IsPublishSubscribeLegacy == true)
                            {
                                isSubscribe = isPublish;
                                row.Cells[8].Value = isSubscribe;
                            }

                            // validate
                            if (isPublish && isSubscribe && isGetSetSuffix == false)
                            {
                                row.Cells[6].ErrorText = Seal.Properties.Resources.WarningMqttTopic;
                                row.Cells[8].ErrorText = Seal.Properties.Resources.WarningMqttTopic;
                            }
                            else
                            {
                                row.Cells[6].ErrorText = null;
                                row.Cells[8].ErrorText = null;
                            }
                        }
                        else if (e.ColumnIndex == 8) // Subscribe changed
                        {
                            bool isGetSetSuffix = (bool)row.Cells[5].Value;
                            bool isPublish = (bool)row.Cells[6].Value;
                            bool isSubscribe = (bool)row.Cells[8].Value;

                            // finetune gui for better safety
                            if (isSubscribe)
                            {
                                // Same greying rule as for publish, applied to the subscribe topic
                                // cell.
                                row.Cells[9].Style.ForeColor = System.Drawing.SystemColors.ControlText;
                            }
                            else
                            {
                                row.Cells[9].Style.ForeColor = System.Drawing.SystemColors.InactiveCaption;
                            }

                            // special case - legacy publish-subscribe enabler
                            if (varRow.IsPublishSubscribeLegacy == true)
                            {
                                isPublish = isSubscribe;
                                row.Cells[6].Value = isSubscribe;
                            }

                            // validate
                            if (isPublish && isSubscribe && isGetSetSuffix == false)
                            {
                                row.Cells[6].ErrorText = Seal.Properties.Resources.WarningMqttTopic;
                                row.Cells[8].ErrorText = Seal.Properties.Resources.WarningMqttTopic;
                            }
                            else
                            {
                                row.Cells[6].ErrorText = null;
                                row.Cells[8].ErrorText = null;
                            }
                        }
                    }
                }
            }
        }

        private void dataGridViewVariables_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DataGridView dataGrid = (System.Windows.Forms.DataGridView)sender;
            // A checkbox change stays pending until the cell loses focus. Committing here makes
            // each click raise CellValueChanged at once, so topics, colours and warnings update
            // straight away.
            if (dataGrid.IsCurrentCellDirty)
            {
                // This fires the cell value changed handler
                dataGrid.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
            }
        }

        private void MqttGatewayPanelForm_Shown(object sender, EventArgs e)
        {
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Without a document or cloud settings nothing is written and Apply behaves like
            // Cancel.
            if (_document != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null)
            {
                // SaveContext runs before writeData, so it happens before any variable is
                // modified. With no document or cloud settings the dialog just closes.
                Workspace.WorkspaceManager.Windows.SaveContext(string.Format(Seal.Properties.Resources.FormatCaptionEditConfiguration, _document.AdminSettings.Cloud.Data.Label));

                writeData();
            }
            // Close raises FormClosed, which clears the grid. writeData must run before this line,
            // or every row's values would be lost.
            Close();
        }

        private void MqttGatewayPanelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the rows drops the grid's references to the VariableReference objects held
            // in the row Tags.
            dataGridViewVariables.Rows.Clear();
            _document = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the help id name built from the form's Name is printed to the console
            // before help opens.
            if (Workspace.WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            }
            Workspace.WorkspaceManager.ShowHelp(this, "1116");
        }
    }    
}
