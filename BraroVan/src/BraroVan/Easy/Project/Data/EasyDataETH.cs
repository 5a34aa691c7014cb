/*
 * Fills status labels for the Ethernet link and its web, FTP and Modbus servers from the project's
 * admin model, and opens the Ethernet edit form. Each Settings method passes an enable flag and
 * two labels to isServiceEnabled. Only when that returns true does it write a port or address
 * summary into the detail label. Values are read from _ProjectManager.AdminModel at call time and
 * copied into label text, so labels show stale values until these methods run again.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.DataForms;
using BraroVan;

namespace BraroVan.Easy.Project.Data
{
	public class EasyDataETH : EasyDataWrap
	{
		public EasyDataETH(ProjectManager ProjectManager, EasyDocument EasyDocument) : base(ProjectManager, EasyDocument) { }

		/// <summary>
		/// Read live from the admin model on every get; nothing is cached here.
		/// </summary>
		public Boolean Enabled { get { return _ProjectManager.AdminModel.Eth.IsEnabled; } }

		public void SettingsServices(
			System.Windows.Forms.Label labelWEBServerEnabled,
			System.Windows.Forms.Label labelFTPServerEnabled,
			System.Windows.Forms.Label labelModbusServerEnabled,
			System.Windows.Forms.Label labelWEBServerAdditional,
			System.Windows.Forms.Label labelFTPServerAdditional,
			System.Windows.Forms.Label labelModbusServerAdditional)
		{
			// Each label for additional details is set only when the service is enabled. Any other
			// text for it comes from isServiceEnabled.
			if (
				isServiceEnabled(labelWEBServerEnabled, _ProjectManager.AdminModel.Eth.IsWebServerEnabled, labelWEBServerAdditional)
			)
				labelWEBServerAdditional.Text = "PORT " + _ProjectManager.AdminModel.Eth.WebServerPort + (
					_ProjectManager.AdminModel.Eth.IsWebSDEnabled ? ", httpdocs on SD" : "");

			// Only the FTP control port is shown.
			if
			(
				isServiceEnabled(labelFTPServerEnabled, _ProjectManager.AdminModel.Eth.IsFTPServerEnabled, labelFTPServerAdditional)
			)
				labelFTPServerAdditional.Text = "PORT " + _ProjectManager.AdminModel.Eth.FTPServerCtrlPort;

			if
			(
				isServiceEnabled(labelModbusServerEnabled, _ProjectManager.AdminModel.Eth.IsModbusServerEnabled, labelModbusServerAdditional)
			)
				labelModbusServerAdditional.Text = "PORT " + _ProjectManager.AdminModel.Eth.ModbusServerPort;
		}

		/// <summary>
		/// The detail text is "IP" then either DHCP or address/mask, then "GW/FNS" with
		/// gateway/DNS. Gateway and DNS appear even when DHCP is on.
		/// </summary>
		public void SettingsETH(System.Windows.Forms.Label labelETHEnabled, System.Windows.Forms.Label labelETHAdditional)
		{
			if (
				isServiceEnabled(labelETHEnabled, _ProjectManager.AdminModel.Eth.IsEnabled, labelETHAdditional)
			)
				labelETHAdditional.Text =
					"IP " +
					(_ProjectManager.AdminModel.Eth.IsDHCPEnabled
						? " DHCP" 
						: _ProjectManager.AdminModel.Eth.ServerAddress + "/" + _ProjectManager.AdminModel.Eth.SubnetMask
						) +		
					" GW/FNS " +
					_ProjectManager.AdminModel.Eth.GatewayAddress + "/" +
					_ProjectManager.AdminModel.Eth.DnsAddress;
		}

		public void ShowEdit()
		{
			_ProjectManager.AdminModel.Eth.Data.ShowEditForm();
		}

		public void ShowWebServerEdit()
		{
			// Opens the same form as ShowEdit but passes 1 to ShowEditForm.
			_ProjectManager.AdminModel.Eth.Data.ShowEditForm(1);
		}

		public void Defaults()
		{
		}

		public Boolean IsEmailConfigured
		{
			get
			{
				// Email counts as configured only when remote SMTP is enabled and its server
				// address is not an empty string.
				return _ProjectManager.AdminModel.Cloud.IsSMTPClientRemoteEnabled
					&& _ProjectManager.AdminModel.Cloud.SMTPClientRemoteServerAddress != "";
			}
		}
	}
}
