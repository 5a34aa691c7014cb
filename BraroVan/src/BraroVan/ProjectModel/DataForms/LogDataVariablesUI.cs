/*
 * Shows the project's point variables in a grid where the user edits each variable's name and unit
 * and ticks which ones to log. ReadData reads the LOG.FLG.ENABLE parameter, enables or disables
 * the grid and both buttons to match, and fills the rows only when it is enabled. WriteData walks
 * the rows and has each PointVariable stored in a row's Tag update itself from that row. Every
 * finished cell edit trims the text and calls WriteData at once, so the model follows the grid
 * without a separate save.
 */
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class LogDataVariables : DataSnippet, IDataSnippet
    {
        /// <summary>
        /// True from construction until the first ReadData completes, and WriteData does nothing
        /// while it is set. It is never set back to true, so later reloads do not suppress writes.
        /// </summary>
        private bool _loading = true;
        public LogDataVariables()
            : base()
        {
            this.InitializeComponent();
        }

        #region IDataSnippet Members

        public void ReadData()
        {
            // _Data must be a ShelfConfigLogData, or this cast throws.
            ShelfConfigLogData Data = (ShelfConfigLogData)_Data;
            //set datalogger enabled depending on datalogger status
            dataGridViewVariables.Enabled = Data.Params.GetValueBoolean("LOG.FLG.ENABLE");
            //reset datagridview
            dataGridViewVariables.Rows.Clear();
            // The rows are cleared before this check, so a disabled data logger shows an empty,
            // greyed-out grid rather than stale rows.
            if (dataGridViewVariables.Enabled)
            {
                //populate datagridview
                _ProjectManager.PointModel.PopulateVariablesGridView(dataGridViewVariables);
            }
            //set buttons enabled property
            buttonSelectAllvars.Enabled = dataGridViewVariables.Enabled;
            buttonSelectNoneVars.Enabled = dataGridViewVariables.Enabled;
            _loading = false;
        }

        public void WriteData()
        {
            if (_loading)
                return;
            ShelfConfigLogData Data = (ShelfConfigLogData)_Data;
            //check all points in gridview log status and set in model
            foreach (DataGridViewRow row in dataGridViewVariables.Rows)
            {
                // Rows without a Tag are skipped. Only rows whose Tag holds a PointVariable push
                // values back into the model.
                if (row.Tag != null)
                {
                    PointVariable v = (PointVariable)row.Tag;
                    v.UpdateFromGridView(row);
                }
            }
        }

        #endregion IDataSnippet Members

        #region Eventi

        private void dataGridViewVariables_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
            {
                //name limit if string
                if (e.ColumnIndex == 3)
                {
                    string label = (string)grid.Rows[e.RowIndex].Cells[3].Value;
                    if (label != null && label.Length > PointVariable.MAX_LABEL_LENGHT)
                    {
                        grid.Rows[e.RowIndex].Cells[3].Value = label.Substring(0, PointVariable.MAX_LABEL_LENGHT);
                    }
                }
                // Column 4 is ColumnUnit, trimmed to MAX_UNIT_LENGHT the same way as the label.
                if (e.ColumnIndex == 4)
                {
                    string unit = (string)grid.Rows[e.RowIndex].Cells[4].Value;
                    if (unit != null && unit.Length > PointVariable.MAX_UNIT_LENGHT)
                    {
                        grid.Rows[e.RowIndex].Cells[4].Value = unit.Substring(0, PointVariable.MAX_UNIT_LENGHT);
                    }
                }
            }
            // Runs after every finished edit, in any column, so the trimmed text is written to the
            // model.
            WriteData();
        }

        /// <summary>
        /// Column 5 is the Log checkbox column, so the cast relies on that column order. Setting
        /// Value from code does not go through CellEndEdit, so the model picks up these ticks on
        /// the next WriteData call.
        /// </summary>
        private void buttonSelectAllvars_Click(object sender, EventArgs e)
        {
            DataGridView grid = dataGridViewVariables;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)grid.Rows[i].Cells[5];
                c.Value = true;
            }
        }

        private void buttonSelectNoneVars_Click(object sender, EventArgs e)
        {
            DataGridView grid = dataGridViewVariables;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)grid.Rows[i].Cells[5];
                c.Value = false;
            }
        }

        #endregion Eventi

        #region Grafic functions

        /// <summary>
        /// Hides both selection buttons plus the Unit and Log columns. Type is already hidden,
        /// which leaves only the #, Variable and Variable name columns.
        /// </summary>
        public void SetSmpleGridMode()
        {
            buttonSelectAllvars.Visible = false;
            buttonSelectNoneVars.Visible = false;
            dataGridViewVariables.Columns[4].Visible = false;
            dataGridViewVariables.Columns[5].Visible = false;
        }

        #endregion Grafic functions
    }
}
