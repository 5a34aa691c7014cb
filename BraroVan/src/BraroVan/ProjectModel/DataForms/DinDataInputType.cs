/*
 * Edits the NPN/PNP input type of a DIN. The setting is stored as the "IO.FLG.NPN" flag on the
 * shared "CFG.SYS" shelf, so it applies to every digital input.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class DinDataInputType : DataSnippet, IDataSnippet
    {
        /// <summary>
        /// Starts true, so Checked changes fired while the form is being built do not write.
        /// ReadData sets it around its own update so its changes are not written back.
        /// </summary>
        private bool _loading = true;

        public DinDataInputType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only NPN is set from the flag. Radio buttons in the same group box uncheck each other.
        /// </summary>
        public void ReadData()
        {
            _loading = true;
            ShelfConfigDinData din = (ShelfConfigDinData)_Data;
            ShelfConfigSysData sys = (ShelfConfigSysData)_ProjectManager.ConfigShelfModel.GetItem("CFG.SYS").Data;
            radioButtonNPN.Checked = sys.Params.GetValueBoolean("IO.FLG.NPN");
            _loading = false;
        }

        public void WriteData()
        {
            if (_loading)
            {
                return;
            }
            ShelfConfigDinData din = (ShelfConfigDinData)_Data;
            ShelfConfigSysData sys = (ShelfConfigSysData)_ProjectManager.ConfigShelfModel.GetItem("CFG.SYS").Data;
            sys.Params.SetValueBoolean("IO.FLG.NPN", radioButtonNPN.Checked);
        }

        private void radioButtonPNP_CheckedChanged(object sender, EventArgs e)
        {
            WriteData();
        }

        private void radioButtonNPN_CheckedChanged(object sender, EventArgs e)
        {
            WriteData();
        }
    }
}
