/*
 * Summarises the cloud configuration from the admin model into WinForms labels, one enabled/detail
 * label pair per service. Enabled gates every service. Settings then combines Enabled with each
 * service's own client flags and passes the result to isServiceEnabled. Only when that call
 * returns true does Settings write the detail label. The device name falls back to "[NONAME]", and
 * the HTTP detail text falls back to a fixed placeholder when no server address is set.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Admins;

namespace BraroVan.Easy.Project.Data {
	public class EasyDataCLOUD : EasyDataWrap {

		public EasyDataCLOUD(ProjectManager ProjectManager, EasyDocument EasyDocument) :
		base(ProjectManager, EasyDocument) {
		}

		public bool Enabled {
			get {
				// Depends only on the admin-level Ethernet or GSM APN switches, not on the cloud's
				// own Eth/Gsm flags checked in Settings.
				return (_ProjectManager.AdminModel.Eth.IsEnabled || _ProjectManager.AdminModel.Gsm.IsAPNEnabled) ? true : false;
			}
		}

		public void ShowEdit() {
			_ProjectManager.AdminModel.Cloud.Data.ShowEditForm();
		}

		/// <summary>
		/// The parameter order differs between the two groups: the enabled labels run CLOUD, SMTP,
		/// FTP, HTTP, while the detail labels run CLOUD, SMTP, HTTP, FTP.
		/// </summary>
		public void Settings(Label labelCLOUDEnabled, Label labelCLOUDSMTPEnabled, Label labelCLOUDFTPEnabled, Label labelCLOUDHTTPEnabled,
		                     Label labelCLOUDAdditional, Label labelCLOUDSMTPAdditional, Label labelCLOUDHTTPAdditional, Label labelCLOUDFTPAdditional) {

			// CLOUD SERVICE
			if (isServiceEnabled(labelCLOUDEnabled, Enabled, labelCLOUDAdditional)) {
				// update
				labelCLOUDAdditional.Text = "RTU " + ((_ProjectManager.AdminModel.Cloud.DeviceName != "" && _ProjectManager.AdminModel.Cloud.DeviceName != null) ? _ProjectManager.AdminModel.Cloud.DeviceName : "[NONAME]");
				// With neither link selected for the cloud, the hint is appended. Otherwise
				// exactly one of the three suffixes below matches, for example "RTU [NONAME], ETH
				// only".
				if (!_ProjectManager.AdminModel.Cloud.IsEthEnabled && !_ProjectManager.AdminModel.Cloud.IsGsmEnabled) {
					labelCLOUDAdditional.Text += ", No connection (Click Edit to Enable)";
				}
				else {
					
					if (_ProjectManager.AdminModel.Cloud.IsEthEnabled && !_ProjectManager.AdminModel.Cloud.IsGsmEnabled) {
						labelCLOUDAdditional.Text += ", ETH only";
					}
					if (!_ProjectManager.AdminModel.Cloud.IsEthEnabled && _ProjectManager.AdminModel.Cloud.IsGsmEnabled) {
						labelCLOUDAdditional.Text += ", GSM only";
					}
					if (_ProjectManager.AdminModel.Cloud.IsEthEnabled && _ProjectManager.AdminModel.Cloud.IsGsmEnabled) {
						labelCLOUDAdditional.Text += ", ETH + GSM Backup";
					}
					
				}
			}
			// CLOUD SERVICE END

			// SMTP SERVICE
			if (isServiceEnabled(labelCLOUDSMTPEnabled,
			                     Enabled
			                     && (_ProjectManager.AdminModel.Cloud.IsSMTPClientRemoteEnabled || _ProjectManager.AdminModel.Cloud.IsSMTPClientMobileEnabled),
			                     labelCLOUDSMTPAdditional)) {
				// update
				labelCLOUDSMTPAdditional.Text = "TO " + _ProjectManager.AdminModel.Cloud.Sender;
			}
			// SMTP SERVICE END

			// FTP SERVICE
			if (isServiceEnabled(labelCLOUDFTPEnabled,
			                     Enabled
			                     && (_ProjectManager.AdminModel.Cloud.IsFTPClientEnabled || _ProjectManager.AdminModel.Cloud.IsFTPClientDownloadEnabled),
			                     labelCLOUDFTPAdditional)) {
				// update
				if (_ProjectManager.AdminModel.Cloud.IsFTPClientEnabled && !_ProjectManager.AdminModel.Cloud.IsFTPClientDownloadEnabled) {
					// Each of the three checks covers one combination of upload and download. If
					// neither flag is set, none of them writes, and the label keeps its earlier
					// text.
					labelCLOUDFTPAdditional.Text = "UPLOAD";
				}
				if (!_ProjectManager.AdminModel.Cloud.IsFTPClientEnabled && _ProjectManager.AdminModel.Cloud.IsFTPClientDownloadEnabled) {
					labelCLOUDFTPAdditional.Text = "DOWNLOAD";
				}
				if (_ProjectManager.AdminModel.Cloud.IsFTPClientEnabled && _ProjectManager.AdminModel.Cloud.IsFTPClientDownloadEnabled) {
					labelCLOUDFTPAdditional.Text = "UPLOAD/DOWNLOAD";
				}
			}
			// FTP SERVICE END


			// HTTP SERVICE
			if (isServiceEnabled(labelCLOUDHTTPEnabled, Enabled && _ProjectManager.AdminModel.Cloud.IsHTTPClientPostEnabled, labelCLOUDHTTPAdditional)) {
				// update
				labelCLOUDHTTPAdditional.Text = (_ProjectManager.AdminModel.Cloud.HTTPClientRemoteServerAddress != "" && _ProjectManager.AdminModel.Cloud.HTTPClientRemoteServerAddress != null) ?
					string.Format("{0}:{1}", _ProjectManager.AdminModel.Cloud.HTTPClientRemoteServerAddress, _ProjectManager.AdminModel.Cloud.HTTPClientRemoteServerPort) : "<<DRATEFEN CLOUD>>";
			}
			// HTTP SERVICE END
			
		}

	}

}
