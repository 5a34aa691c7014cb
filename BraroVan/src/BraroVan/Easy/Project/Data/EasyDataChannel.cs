/*
 * Keeps the cloud channel choice and the three Ethernet, GSM and backup radio buttons consistent
 * with the interfaces enabled in the admin model. Change writes the chosen button into the cloud's
 * Ethernet and GSM flags. Status enables each button only when its interfaces are enabled, and
 * moves the selection off any choice that is no longer available.
 */
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel;
using System.Windows.Forms;

namespace BraroVan.Easy.Project.Data
{
    public class EasyDataChannel : EasyDataWrap
    {
        public EasyDataChannel(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument) { }


        /// <summary>
        /// ETH means Ethernet only and GSM means GSM only. Any other state, backup or nothing
        /// checked, enables both.
        /// </summary>
        public void Change(RadioButton radioButtonETH,RadioButton radioButtonGSM,RadioButton radioButtonBackup)
        {
            if (radioButtonETH.Checked)
            {
                _ProjectManager.AdminModel.Cloud.IsEthEnabled = true;
                _ProjectManager.AdminModel.Cloud.IsGsmEnabled = false;
            }
            else if (radioButtonGSM.Checked)
            {
                _ProjectManager.AdminModel.Cloud.IsEthEnabled = false;
                _ProjectManager.AdminModel.Cloud.IsGsmEnabled = true;
            }
            else
            {
                _ProjectManager.AdminModel.Cloud.IsEthEnabled = true;
                _ProjectManager.AdminModel.Cloud.IsGsmEnabled = true;
            }
        }

        /// <summary>
        /// The backup button needs both interfaces enabled. With neither enabled, ETH is forced as
        /// the choice.
        /// </summary>
        public void Status(RadioButton radioButtonETH,RadioButton radioButtonGSM,RadioButton radioButtonBackup)
        {
            radioButtonETH.Enabled = _ProjectManager.AdminModel.Eth.IsEnabled;
            radioButtonGSM.Enabled = _ProjectManager.AdminModel.Gsm.IsEnabled;
            radioButtonBackup.Enabled = (_ProjectManager.AdminModel.Gsm.IsEnabled &&_ProjectManager.AdminModel.Eth.IsEnabled);
            if (!(_ProjectManager.AdminModel.Gsm.IsEnabled || _ProjectManager.AdminModel.Eth.IsEnabled))
            {
                radioButtonGSM.Checked = false;
                radioButtonETH.Checked = true;
                radioButtonBackup.Checked = false;
            }
            else
            {
                // The four checks run in order, and each sees the changes made by the ones before
                // it. For example, backup checked with GSM disabled moves to ETH. Backup checked
                // with Ethernet disabled moves to GSM.
                if ((radioButtonGSM.Checked) && (!_ProjectManager.AdminModel.Gsm.IsEnabled))
                {
                    radioButtonGSM.Checked = false;
                    radioButtonETH.Checked = true;
                    radioButtonBackup.Checked = false;
                }
                if ((radioButtonETH.Checked) && (!_ProjectManager.AdminModel.Eth.IsEnabled))
                {
                    radioButtonGSM.Checked = true;
                    radioButtonETH.Checked = false;
                    radioButtonBackup.Checked = false;
                }
                if ((radioButtonBackup.Checked) && (!_ProjectManager.AdminModel.Gsm.IsEnabled))
                {
                    radioButtonGSM.Checked = false;
                    radioButtonETH.Checked = true;
                    radioButtonBackup.Checked = false;
                }
                if ((radioButtonBackup.Checked) && (!_ProjectManager.AdminModel.Eth.IsEnabled))
                {
                    radioButtonGSM.Checked = true;
                    radioButtonETH.Checked = false;
                    radioButtonBackup.Checked = false;
                }
            }
        }
    }
}
