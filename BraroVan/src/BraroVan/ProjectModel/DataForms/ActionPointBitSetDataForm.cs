using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.DataForms
{
    /// <summary>
    /// Edits a bit set or bit clear action: the block label and the bit (ACT.BIT) of the register
    /// of the Modbus control block wired to the action's output.
    /// </summary>
    public partial class ActionPointBitSetDataForm : Form
    {
        private ProjectManager _project;
        private GraphNodePointActionData _data;

        public ActionPointBitSetDataForm(ProjectManager project, GraphNodePointActionData data)
        {
            InitializeComponent();
            _project = project;
            _data = data;
            if (_data != null)
            {
                readData();
            }
        }

        private void readData()
        {
            textBoxLabel.Text = _data.Label;
            this.Text = _data.Label + " " + _data.ShortDescription;
            labelDescription.Text = (_data.Function == RtuActionPointFunction.BIT_SET) ? "Bit Set" : "Bit Clear";

            // The output is the control block the action writes to. Its variable's type bounds the
            // bit number; types that report no bits keep the designer's range of 0..15.
            labelOutputVariable.Text = _data.GetOutputNodeLabel(0);
            PointVariable variable = _data.GetOutputNodeVariable(0);
            if (variable != null && variable.DataType != null && variable.DataType.GetBits() > 0)
            {
                numericUpDownBit.Maximum = variable.DataType.GetBits() - 1;
            }

            if (_data.Params.ContainsValue("ACT.BIT"))
            {
                int bit = _data.Params.GetValueS32("ACT.BIT");
                if (bit >= numericUpDownBit.Minimum && bit <= numericUpDownBit.Maximum)
                {
                    numericUpDownBit.Value = bit;
                }
            }
            updateFunctionLabel();
        }

        private void writeData()
        {
            _data.SetViewerLabel(textBoxLabel.Text);
            _data.Params.SetValueS32("ACT.BIT", (int)numericUpDownBit.Value);
            // The node shows the edited bit, for example "BIT 3 = 1" for a bit set.
            _data.SetViewerControlLine2(labelFunction.Text);
        }

        private void updateFunctionLabel()
        {
            labelFunction.Text = "BIT " + numericUpDownBit.Value.ToString() + " = " +
                ((_data != null && _data.Function == RtuActionPointFunction.BIT_SET) ? "1" : "0");
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing _data before closing means nothing is written on cancel.
            _data = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // The command is recorded under the node's current label before writeData may
                // rename it.
                _project.IsModified = true;
                _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);

                writeData();
                // Cleared so a second Apply cannot write again.
                _data = null;
            }
            Close();
        }

        private void ActionPointBitSetDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _project = null;
            _data = null;
        }

        private void numericUpDownBit_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionLabel();
        }

        /// <summary>
        /// The label is converted with SafeXMLString. If the result is already used by another data
        /// item, the node's current label is restored instead.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string validLabel = DataHelper.SafeXMLString(tb.Text);

            if (_data != null && _project.IsNotAssignedDataLabel(validLabel) == false)
            {
                tb.Text = _data.Label;
            }
            else
            {
                tb.Text = validLabel;
            }
        }
    }
}
