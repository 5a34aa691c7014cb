/*
 * Lists the Modbus tags of the document in a grid and opens the editors for the bus configuration,
 * single registers and tag conditions. Each grid row keeps its dictionary key in Tag so a later
 * selection can be mapped back to the entry. Tags are rescanned before filling the grid and after
 * the bus editor closes, so IsModbusEnabled reflects the latest scan.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.DataForms;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Data;

namespace BraroVan.Easy.Project.Data
{
    public class EasyDataModbus : EasyDataWrap
    {
        public EasyDataModbus(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument)
		{ }

        public void PopulateGrid(DataGridView ModbusGrid)
        {
            ModbusGrid.Rows.Clear();
            // Rescans first so the rows match the current bus configuration rather than the last
            // scan.
            _EasyDocument.ScanModbusTags();
            foreach (string Key in _EasyDocument.Modbus.Keys)
            {
                int k = ModbusGrid.Rows.Add();
                ModbusGrid.Rows[k].Cells[0].Value = _EasyDocument.Modbus[Key].Name;
                ModbusGrid.Rows[k].Cells[1].Value = _EasyDocument.Modbus[Key].Description;
                // The key, not the entry, is stored so later lookups go through the dictionary
                // again.
                ModbusGrid.Rows[k].Tag = Key;
            }
        }

        public bool IsModbusEnabled()
        {
            // True as soon as the last scan found at least one tag.
            return (_EasyDocument.Modbus.Keys.Count > 0);
        }

        public void ShowEdit()
        {
            ShelfConfigBusData data = (ShelfConfigBusData)_ProjectManager.GetData("CFG.MBUS");
            // Rescanning after the dialog returns picks up any tags added or removed in it.
            data.ShowEditForm();
            _EasyDocument.ScanModbusTags();
        }

        public void ShowVarEdit(object Tag)
        {
            // Tag must be a BusMasterTag; anything else throws InvalidCastException.
            _ProjectManager.WindowManager.ShowModbusRegisterForm(_ProjectManager, (BusMasterTag)Tag);
        }

        public void ShowConditionEdit(RTUModbus Tag)
        {
            // Condition 0 opens the bit-test dialog; any other value opens the threshold dialog.
            // Both are modal and centred on their parent.
            if (Tag.Condition == 0)
            {
                new ProcessBitTestDataForm(_ProjectManager, Tag.ConditionData, Tag.Tag.VariableReference) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            }
            else
            {
                new ProcessThresholdForm(_ProjectManager, Tag.ConditionData, Tag.Tag.VariableReference) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            }
        }
    }
}
