/*
 * A dialog that edits one process node testing two inputs by mask and value. The constructor
 * copies the node's label, inputs and four stored parameters into the controls through readData.
 * Apply records a command and calls writeData, which writes the label and enable flag and, only
 * when both inputs are connected, the masks and values. Cancel clears the data reference so
 * nothing is written. The connection state found by readData decides which branch writeData takes.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using BraroVan.Properties;

namespace BraroVan.ProjectModel.DataForms
{
    /// <summary>
    /// Edits a state bits AND: each of the two inputs is masked and compared with a value (mask 1
    /// and value 1 in PROCESS.PRM.VAL.0 and .1, mask 2 and value 2 in .2 and .3), and the
    /// condition is true when both tests hold. The RTU always reads the inputs as U16 here.
    /// </summary>
    public partial class ProcessBitAndDataForm : Form
    {
        private ProjectManager _project;
        private GraphNodeProcessControlData _data;
        private PointVariable _variable1;
        private PointVariable _variable2;
        /// <summary>
        /// Starts true and is cleared as soon as either input is connected, so it stays true only
        /// when both are missing.
        /// </summary>
        private bool _inputUndef = true;
        /// <summary>
        /// Set when either input is missing, so a single connected input gives the error state
        /// rather than the undefined one.
        /// </summary>
        private bool _inputError = false;

        private string _operator;
        private string _helpTopic;

        public ProcessBitAndDataForm(ProjectManager project, GraphNodeProcessControlData data)
            : this(project, data, "AND", "1401")
        {
        }

        /// <summary>
        /// The OR form shares this form and only names another operator and help topic.
        /// </summary>
        protected ProcessBitAndDataForm(ProjectManager project, GraphNodeProcessControlData data, string op, string helptopic)
        {
            InitializeComponent();
            _project = project;
            _data = data;
            _operator = op;
            _helpTopic = helptopic;
            labelOperator.Text = op;
            labelDescription.Text = "State Bits " + op;
            groupBoxValue.Text = "Bit " + op + " Function";
            if (_data != null)
            {
                readData();
            }
        }

        private void readData()
        {
            textBoxLabel.Text = _data.Label;
            this.Text = _data.Label + " " + _data.ShortDescription;

            // Without a node, both variables stay null, which leads to the undefined state.
            if (_data.Node != null)
            {
                _variable1 = _data.Node.GetInputNodeVariable(0);
                _variable2 = _data.Node.GetInputNodeVariable(1);
            }

            // One connected input clears the undefined state; a missing one marks an error.
            if (_variable1 != null)
            {
                _inputUndef = false;
                labelFunctionVariable1.Text = _variable1.Label;
            }
            else
            {
                _inputError = true;
            }
            if (_variable2 != null)
            {
                _inputUndef = false;
                labelFunctionVariable2.Text = _variable2.Label;
            }
            else
            {
                _inputError = true;
            }
            // The masks stay editable with one input connected, but writeData then takes its error
            // branch and does not store them.
            groupBoxValue.Enabled = !_inputUndef;

            // Stored values beyond 16 bits are cut to 0xFFFF.
            numericUpDownMask1.Value = Math.Min(numericUpDownMask1.Maximum, _data.Params.GetValueU32("PROCESS.PRM.VAL", 0));
            numericUpDownValue1.Value = Math.Min(numericUpDownValue1.Maximum, _data.Params.GetValueU32("PROCESS.PRM.VAL", 1));
            numericUpDownMask2.Value = Math.Min(numericUpDownMask2.Maximum, _data.Params.GetValueU32("PROCESS.PRM.VAL", 2));
            numericUpDownValue2.Value = Math.Min(numericUpDownValue2.Maximum, _data.Params.GetValueU32("PROCESS.PRM.VAL", 3));

            // Called after the four values are loaded so the summary shows the stored masks.
            updateFunctionLabel();
        }

        /// <summary>
        /// An undefined state takes precedence over an error. In both cases the node is disabled
        /// and the stored masks and values are left as they were.
        /// </summary>
        private void writeData()
        {
            // The label is written in every state, even when the node is disabled.
            _data.SetViewerLabel(textBoxLabel.Text);

            if (_inputUndef)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
            }
            else if (_inputError)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("ERROR");
            }
            else
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                // The viewer line shows both tests in hex, for example "&3=1 AND &1=1".
                _data.SetViewerControlLine2(test(numericUpDownMask1, numericUpDownValue1) + " " + _operator + " " + test(numericUpDownMask2, numericUpDownValue2));

                // The masks and values are stored only in the enabled branch.
                _data.Params.SetValueU32Hex("PROCESS.PRM.VAL", 0, (uint)numericUpDownMask1.Value);
                _data.Params.SetValueU32Hex("PROCESS.PRM.VAL", 1, (uint)numericUpDownValue1.Value);
                _data.Params.SetValueU32Hex("PROCESS.PRM.VAL", 2, (uint)numericUpDownMask2.Value);
                _data.Params.SetValueU32Hex("PROCESS.PRM.VAL", 3, (uint)numericUpDownValue2.Value);
            }
        }

        private static string test(NumericUpDown mask, NumericUpDown value)
        {
            // Uses uppercase hex with no leading zeros, so mask 0x00F0 and value 0x10 give
            // "&F0=10".
            return "&" + ((uint)mask.Value).ToString("X") + "=" + ((uint)value.Value).ToString("X");
        }

        private void updateFunctionLabel()
        {
            // A missing input appears as UNDEF, for example "(UNDEF & 0x3 == 0x1) AND (IN2 & 0x1
            // == 0x1)".
            string name1 = (_variable1 != null) ? _variable1.Label : "UNDEF";
            string name2 = (_variable2 != null) ? _variable2.Label : "UNDEF";
            labelFunction.Text = "(" + name1 + " & 0x" + ((uint)numericUpDownMask1.Value).ToString("X") + " == 0x" + ((uint)numericUpDownValue1.Value).ToString("X") + ") " +
                _operator + " (" + name2 + " & 0x" + ((uint)numericUpDownMask2.Value).ToString("X") + " == 0x" + ((uint)numericUpDownValue2.Value).ToString("X") + ")";
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing the reference means a later Apply on this instance writes nothing.
            _data = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // The command is issued before writeData, so it runs while the parameters still
                // hold their old values.
                _project.IsModified = true;
                _project.DoCommand(Resources.EditConfiguration + " " + _data.Label);

                writeData();
                // Clearing the reference ensures the data is written at most once.
                _data = null;
            }
            Close();
        }

        private void ProcessBitAndDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops every reference to the project and node once the dialog is closed.
            _project = null;
            _data = null;
            _variable1 = null;
            _variable2 = null;
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionLabel();
        }

        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string validLabel = DataHelper.SafeXMLString(tb.Text);

            // When the cleaned label is already assigned, the node's current label is restored.
            // Once the data reference has been cleared, the cleaned text is kept without this
            // check.
            if (_data != null && _project.IsNotAssignedDataLabel(validLabel) == false)
            {
                tb.Text = _data.Label;
            }
            else
            {
                tb.Text = validLabel;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help opens only when the project has a help file path, and it uses the topic id
            // passed to the constructor: 1401 for AND and 1402 for OR.
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, _helpTopic);
            }
        }
    }
}
