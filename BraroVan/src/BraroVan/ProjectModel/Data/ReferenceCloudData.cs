/*
 * Holds the cloud connection settings (FTP, remote and mobile SMTP, HTTP, transfer options) as
 * named build parameters and turns them into cfg.cloud tags during a project build. The
 * constructor declares each parameter key with a null value. The Start pass copies current
 * CloudOptions values into those keys, and the GenerateLevel1 pass reads them back and emits tags,
 * so Start must run first in a build. Flag booleans are folded into one bit mask per server by
 * OR-ing symbols looked up from the build, and missing options mark the build as failed, which
 * suppresses all tag output.
 */
using System;
using BraroVan.ProjectModel.Admins;
using BraroVan.ProjectModel.DataForms;

namespace BraroVan.ProjectModel.Data
{
	public class ReferenceCloudData : IProjectData
	{
		public const string ELEM_NAME				= "CFG.CLOUD";										// Internal Name
		public const string ELEM_LABEL 				= "CLOUD"; 											// Graph Display Name
		public const string ELEM_SHORT_DESCRIPTION = "Notify and Log Connections";							// Graph Short Description
		public const string ELEM_LONG_DESCRIPTION 	= "\nConfigure Cloud Connections";					// Graph Long Description

		/// <summary>
		/// Source of every value copied in runStart and the route to the project window manager for
		/// edit forms; runStart treats a null here as a build error.
		/// </summary>
		private CloudOptions		_options;
		private ProjectDataReferenceList _refs;
		private ProjectDataParamList 	 _params;
		/// <summary>
		/// Set by runStart, true when there are no options and false otherwise; runGenerate emits
		/// nothing while it is true.
		/// </summary>
		private bool 				_buildError;

		/// <summary>
		/// Declaring the keys up front gives the param list one entry per setting before any build;
		/// values stay null until runStart fills them, and every key runStart writes is declared
		/// below.
		/// </summary>
		public ReferenceCloudData(CloudOptions options)
		{
			this._options = options;
			this._refs    = new ProjectDataReferenceList();
			this._params  = new ProjectDataParamList();

			// FTP flag keys; runGenerate combines their booleans into the ftp_remote_server flags
			// mask.
			_params.AddBuild("CLOUD.FTP.FLG.GSM.UPLOAD", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.GSM.DOWNLOAD", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.ETH.UPLOAD", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.ETH.DOWNLOAD", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.UPLD.NAME", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.UPLD.MACID", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.UPLD.IMEI", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.DWLD.NAME", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.DWLD.MACID", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.DWLD.IMEI", 	null);
			_params.AddBuild("CLOUD.FTP.FLG.APPEND", 		null);
			_params.AddBuild("CLOUD.FTP.FLG.AUTH", 			null);
			_params.AddBuild("CLOUD.FTP.FLG.ENABLE", 		null);

			// Remote and mobile SMTP use the same five flag names; both sets map onto the same
			// SMTP_CFG_FLG symbols but go to separate server tags.
			_params.AddBuild("CLOUD.REMOTE.SMTP.FLG.MESSAGE",null);
			_params.AddBuild("CLOUD.REMOTE.SMTP.FLG.REPORT",null);
			_params.AddBuild("CLOUD.REMOTE.SMTP.FLG.SSL",null);
			_params.AddBuild("CLOUD.REMOTE.SMTP.FLG.AUTH",null);
			_params.AddBuild("CLOUD.REMOTE.SMTP.FLG.ENABLE",null);

			_params.AddBuild("CLOUD.MOBILE.SMTP.FLG.MESSAGE",null);
			_params.AddBuild("CLOUD.MOBILE.SMTP.FLG.REPORT",null);
			_params.AddBuild("CLOUD.MOBILE.SMTP.FLG.SSL",null);
			_params.AddBuild("CLOUD.MOBILE.SMTP.FLG.AUTH",null);
			_params.AddBuild("CLOUD.MOBILE.SMTP.FLG.ENABLE",null);

			_params.AddBuild("CLOUD.HTTP.FLG.GET",null);
			_params.AddBuild("CLOUD.HTTP.FLG.POST",null);
			_params.AddBuild("CLOUD.HTTP.FLG.SSL",null);	
			_params.AddBuild("CLOUD.HTTP.FLG.ENABLE",null);

			// Plain value keys that are emitted directly under cfg.cloud rather than under a
			// server group.
			_params.AddBuild("CLOUD.TRANSFER.SIZE",null);
			_params.AddBuild("CLOUD.TRANSFER.PATH",null);
			_params.AddBuild("CLOUD.ACCESS.ID",null);
			_params.AddBuild("CLOUD.DEVICE.NAME",null);
			_params.AddBuild("CLOUD.UPLOAD.PATH",null);	
			_params.AddBuild("CLOUD.DOWNLOAD.PATH",null);
			_params.AddBuild("CLOUD.SENDER",null);

			// Endpoint and credential keys, one group per server tag group written in runGenerate.
			_params.AddBuild("CLOUD.SMTP.REMOTE.SERVER.PORT",null);
			_params.AddBuild("CLOUD.SMTP.REMOTE.SERVER.ADDR",null);
			_params.AddBuild("CLOUD.SMTP.REMOTE.SERVER.USERNAME",null);
			_params.AddBuild("CLOUD.SMTP.REMOTE.SERVER.PASSWORD",null);

			_params.AddBuild("CLOUD.SMTP.MOBILE.SERVER.PORT",null);
			_params.AddBuild("CLOUD.SMTP.MOBILE.SERVER.ADDR",null);
			_params.AddBuild("CLOUD.SMTP.MOBILE.SERVER.USERNAME",null);
			_params.AddBuild("CLOUD.SMTP.MOBILE.SERVER.PASSWORD",null);

			_params.AddBuild("CLOUD.FTP.REMOTE.SERVER.PORT",null);	
			_params.AddBuild("CLOUD.FTP.REMOTE.SERVER.ADDR",null);
			_params.AddBuild("CLOUD.FTP.REMOTE.SERVER.USERNAME",null);
			_params.AddBuild("CLOUD.FTP.REMOTE.SERVER.PASSWORD",null);

			_params.AddBuild("CLOUD.HTTP.REMOTE.SERVER.PORT",null);	
			_params.AddBuild("CLOUD.HTTP.REMOTE.SERVER.ADDR",null);
		}
		//--------------------------------------------------------------------------
		//	Interface Properties
		//--------------------------------------------------------------------------
		public string TypeName { get { return ELEM_NAME; } }
		public string Name 	   { get { return ELEM_NAME; } }
		public string Label    { get { return ELEM_LABEL; } }
		public string ShortDescription { get { return ELEM_SHORT_DESCRIPTION; } }
		public string LongDescription  { get { return ELEM_LONG_DESCRIPTION; } }
		
		public ProjectDataReferenceList References { get { return _refs; } }
		public ProjectDataParamList Params { get { return _params; } }
		//--------------------------------------------------------------------------
		//	Interface Methods
		//--------------------------------------------------------------------------
		public void Init()
		{
		}
		/// <summary>
		/// Opens the cloud form at the given tab unless the window manager reports a locked edit
		/// form, in which case the call does nothing.
		/// </summary>
		public void ShowEditForm(int Tab)
		{
			if (!this._options.Manager.Project.WindowManager.IsLockedEditForm()) 
			{
		        CloudDataForm frm = new CloudDataForm(_options.Manager.Project, Tab);
		        this._options.Manager.Project.WindowManager.ShowEditForm(frm);
			}
		}
		/// <summary>
		/// Behaves like the tab overload called with tab 0.
		/// </summary>
		public void ShowEditForm()
		{
			if (!this._options.Manager.Project.WindowManager.IsLockedEditForm()) 
			{
		        CloudDataForm frm = new CloudDataForm(_options.Manager.Project, 0);
		        this._options.Manager.Project.WindowManager.ShowEditForm(frm);
			}
		}
		/// <summary>
		/// Only the Start and GenerateLevel1 passes do work; any other pass value matches no case
		/// and has no effect. Start must come before GenerateLevel1 because the second only reads
		/// what the first stored.
		/// </summary>
		public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
		{
			switch(pass)
			{
				case ProjectDataGeneratorPass.Start:			this.runStart(build); break;
				case ProjectDataGeneratorPass.GenerateLevel1:	this.runGenerate(build); break;
			}
		}
		/// <summary>
		/// Forwards cleaning to both the reference list and the param list.
		/// </summary>
		public void Clean()
		{
			if (this._refs != null)      	 this._refs.Clean();
			if (this._params != null ) 		 this._params.Clean();
		}
		public void Remove()
		{
			if (this._refs != null)      	 this._refs.Remove();
			if (this._params != null ) 		 this._params.Remove();
		}
		//--------------------------------------------------------------------------
		//	Local Methods
		//--------------------------------------------------------------------------
		private void runStart(ProjectBuild build)
		{
			// This runs before the options check, so it happens even on a build that ends up
			// flagged as an error.
			this._params.CleanDebugTags();

			if (_options != null)
			{
				// Cleared on every Start, so an earlier failure does not block a later build once
				// options exist.
				_buildError = false;

				_params.SetValueU32("CLOUD.ACCESS.ID",_options.AccessId);
				_params.SetValue("CLOUD.DEVICE.NAME",_options.DeviceName);
				_params.SetValue("CLOUD.UPLOAD.PATH",_options.FTPUploadPath);
				_params.SetValue("CLOUD.DOWNLOAD.PATH",_options.FTPDownloadPath);
				_params.SetValue("CLOUD.SENDER",_options.Sender);
				// The options value is multiplied by 1000 before storing; for example
				// TransferMaxSize 64 gives 64000, which runGenerate writes as transfer_max_bytes.
				_params.SetValueU32("CLOUD.TRANSFER.SIZE",_options.TransferMaxSize*1000u);
				_params.SetValue("CLOUD.TRANSFER.PATH",_options.TransferPath);

				// The remote SMTP enable flag needs both its own switch and Ethernet; for example
				// SMTP on with Ethernet off stores false, so the ENABLE bit stays out of the
				// remote mask.
				_params.SetValueBoolean("CLOUD.REMOTE.SMTP.FLG.ENABLE",_options.IsSMTPClientRemoteEnabled && _options.IsEthEnabled);
				_params.SetValueBoolean("CLOUD.REMOTE.SMTP.FLG.MESSAGE",_options.IsSMTPClientRemoteMessageEnabled);
				_params.SetValueBoolean("CLOUD.REMOTE.SMTP.FLG.REPORT",_options.IsSMTPClientRemoteReportEnabled);
				_params.SetValueBoolean("CLOUD.REMOTE.SMTP.FLG.SSL",_options.IsSMTPClientRemoteSSLEnabled);
				_params.SetValueBoolean("CLOUD.REMOTE.SMTP.FLG.AUTH",_options.IsSMTPClientRemoteAuthEnabled);
				_params.SetValueU16("CLOUD.SMTP.REMOTE.SERVER.PORT",(uint)_options.SMTPClientRemoteServerPort);
				_params.SetValue("CLOUD.SMTP.REMOTE.SERVER.ADDR",_options.SMTPClientRemoteServerAddress);
				// With authentication off, username and password are overwritten with null instead
				// of keeping values stored by an earlier build.
				if (_options.IsSMTPClientRemoteAuthEnabled)
				{
					_params.SetValue("CLOUD.SMTP.REMOTE.SERVER.USERNAME",_options.SMTPClientRemoteServerUser);
					_params.SetValue("CLOUD.SMTP.REMOTE.SERVER.PASSWORD",_options.SMTPClientRemoteServerPass);
				}
				else
				{
					_params.SetValue("CLOUD.SMTP.REMOTE.SERVER.USERNAME",null);
					_params.SetValue("CLOUD.SMTP.REMOTE.SERVER.PASSWORD",null);
				}

				// Mobile SMTP counts as enabled only when GSM is enabled as well.
				_params.SetValueBoolean("CLOUD.MOBILE.SMTP.FLG.ENABLE",_options.IsSMTPClientMobileEnabled && _options.IsGsmEnabled);
				_params.SetValueBoolean("CLOUD.MOBILE.SMTP.FLG.MESSAGE",_options.IsSMTPClientMobileMessageEnabled);
				_params.SetValueBoolean("CLOUD.MOBILE.SMTP.FLG.REPORT",_options.IsSMTPClientMobileReportEnabled);
				_params.SetValueBoolean("CLOUD.MOBILE.SMTP.FLG.SSL",_options.IsSMTPClientMobileSSLEnabled);
				_params.SetValueBoolean("CLOUD.MOBILE.SMTP.FLG.AUTH",_options.IsSMTPClientMobileAuthEnabled);
				_params.SetValueU16("CLOUD.SMTP.MOBILE.SERVER.PORT",(uint)_options.SMTPClientMobileServerPort);
				_params.SetValue("CLOUD.SMTP.MOBILE.SERVER.ADDR",_options.SMTPClientMobileServerAddress);
				if (_options.IsSMTPClientMobileAuthEnabled)
				{
					_params.SetValue("CLOUD.SMTP.MOBILE.SERVER.USERNAME",_options.SMTPClientMobileServerUser);
					_params.SetValue("CLOUD.SMTP.MOBILE.SERVER.PASSWORD",_options.SMTPClientMobileServerPass);
				}
				else
				{
					_params.SetValue("CLOUD.SMTP.MOBILE.SERVER.USERNAME",null);
					_params.SetValue("CLOUD.SMTP.MOBILE.SERVER.PASSWORD",null);
				}

				// Upload and download switches are split per link, giving a GSM flag and an
				// Ethernet flag each; for example upload on with only GSM enabled sets GSM.UPLOAD
				// true and ETH.UPLOAD false.
				_params.SetValueBoolean("CLOUD.FTP.FLG.GSM.UPLOAD",	_options.IsFTPClientUploadEnabled && _options.IsGsmEnabled);
				_params.SetValueBoolean("CLOUD.FTP.FLG.GSM.DOWNLOAD",_options.IsFTPClientDownloadEnabled && _options.IsGsmEnabled);
				_params.SetValueBoolean("CLOUD.FTP.FLG.ETH.UPLOAD",_options.IsFTPClientUploadEnabled && _options.IsEthEnabled);
				_params.SetValueBoolean("CLOUD.FTP.FLG.ETH.DOWNLOAD",_options.IsFTPClientDownloadEnabled && _options.IsEthEnabled);
				// The same three folder options feed both the upload and the download flag sets.
				_params.SetValueBoolean("CLOUD.FTP.FLG.UPLD.NAME",	_options.IsFTPClientFolderRTU);
				_params.SetValueBoolean("CLOUD.FTP.FLG.UPLD.MACID",	_options.IsFTPClientFolderMAC);
				_params.SetValueBoolean("CLOUD.FTP.FLG.UPLD.IMEI",	_options.IsFTPClientFolderIMEI);
				_params.SetValueBoolean("CLOUD.FTP.FLG.DWLD.NAME",	_options.IsFTPClientFolderRTU);
				_params.SetValueBoolean("CLOUD.FTP.FLG.DWLD.MACID",	_options.IsFTPClientFolderMAC);
				_params.SetValueBoolean("CLOUD.FTP.FLG.DWLD.IMEI",_options.IsFTPClientFolderIMEI);
				_params.SetValueBoolean("CLOUD.FTP.FLG.APPEND",_options.IsFTPClientAppendEnabled);
				_params.SetValueBoolean("CLOUD.FTP.FLG.AUTH",_options.IsFTPClientAuthEnabled);
				// The overall FTP enable flag is copied as is, without combining it with either
				// link.
				_params.SetValueBoolean("CLOUD.FTP.FLG.ENABLE",_options.IsFTPClientEnabled);
				_params.SetValueU16("CLOUD.FTP.REMOTE.SERVER.PORT",(uint)_options.FTPClientRemoteServerPort);
				_params.SetValue("CLOUD.FTP.REMOTE.SERVER.ADDR",_options.FTPClientRemoteServerAddress);
				// Same credential rule as the SMTP groups: authentication off replaces stored user
				// and password with null.
				if (_options.IsFTPClientAuthEnabled)
				{
					_params.SetValue("CLOUD.FTP.REMOTE.SERVER.USERNAME",_options.FTPClientRemoteServerUser);
					_params.SetValue("CLOUD.FTP.REMOTE.SERVER.PASSWORD",_options.FTPClientRemoteServerPass);
				}
				else
				{
					_params.SetValue("CLOUD.FTP.REMOTE.SERVER.USERNAME",null);
					_params.SetValue("CLOUD.FTP.REMOTE.SERVER.PASSWORD",null);
				}

				// HTTP flags are copied straight from the options with no link check.
				_params.SetValueBoolean("CLOUD.HTTP.FLG.GET",_options.IsHTTPClientGetEnabled);
				_params.SetValueBoolean("CLOUD.HTTP.FLG.POST",_options.IsHTTPClientPostEnabled);
				_params.SetValueBoolean("CLOUD.HTTP.FLG.SSL",_options.IsHTTPClientSSLEnabled);	
				_params.SetValueBoolean("CLOUD.HTTP.FLG.ENABLE",_options.IsHTTPClientEnabled);	
				_params.SetValueU16("CLOUD.HTTP.REMOTE.SERVER.PORT",(uint)_options.HTTPClientRemoteServerPort);
				_params.SetValue("CLOUD.HTTP.REMOTE.SERVER.ADDR",_options.HTTPClientRemoteServerAddress);
			}
			else _buildError = true;
		}
		/// <summary>
		/// Emits nothing when Start found no options or when the publish settings leave the cloud
		/// option off.
		/// </summary>
		private void runGenerate(ProjectBuild build)
		{
			if (!_buildError && build.Settings.PublishOption.OPT_CLOUD)
			{
				// Each plain value becomes a tag only when the param holds a value, so unset
				// settings produce no tag at all.
				if (_params.ContainsValue("CLOUD.ACCESS.ID")) 
					build.GenerateTag(this, "cfg.cloud", ".access_id", _params.GetValue("CLOUD.ACCESS.ID"));
				if (_params.ContainsValue("CLOUD.DEVICE.NAME"))
					build.GenerateTag(this, "cfg.cloud", ".device_name", _params.GetValue("CLOUD.DEVICE.NAME"));
				if (_params.ContainsValue("CLOUD.UPLOAD.PATH"))
					build.GenerateTag(this, "cfg.cloud", ".upload_path", _params.GetValue("CLOUD.UPLOAD.PATH"));
				if (_params.ContainsValue("CLOUD.DOWNLOAD.PATH"))
					build.GenerateTag(this, "cfg.cloud", ".download_path", _params.GetValue("CLOUD.DOWNLOAD.PATH"));
				if (_params.ContainsValue("CLOUD.SENDER"))
					build.GenerateTag(this, "cfg.cloud", ".sender", _params.GetValue("CLOUD.SENDER"));
				if (_params.ContainsValue("CLOUD.TRANSFER.SIZE"))
					build.GenerateTag(this, "cfg.cloud", ".transfer_max_bytes", _params.GetValue("CLOUD.TRANSFER.SIZE"));
				// Every backslash and forward slash is removed from the transfer path, for example
				// "/logs/day" becomes "logsday".
				if (_params.ContainsValue("CLOUD.TRANSFER.PATH"))
					build.GenerateTag(this, "cfg.cloud", ".transfer_dir", _params.GetValue("CLOUD.TRANSFER.PATH").Replace("\\", string.Empty).Replace("/", string.Empty));

				// Each true boolean ORs in the matching symbol value from the build; for example
				// MESSAGE and ENABLE true give SMTP_CFG_FLG_MESSAGE | SMTP_CFG_FLG_ENABLE, and all
				// false leave 0.
				uint flags = 0;
				if (_params.GetValueBoolean("CLOUD.REMOTE.SMTP.FLG.MESSAGE")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_MESSAGE");
				if (_params.GetValueBoolean("CLOUD.REMOTE.SMTP.FLG.REPORT")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_REPORT");
				if (_params.GetValueBoolean("CLOUD.REMOTE.SMTP.FLG.SSL")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_SSL");
				if (_params.GetValueBoolean("CLOUD.REMOTE.SMTP.FLG.AUTH")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_AUTH");
				if (_params.GetValueBoolean("CLOUD.REMOTE.SMTP.FLG.ENABLE")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_ENABLE");
				// The flags tag is written on every generate, even when the mask is 0, unlike the
				// value tags after it.
				build.GenerateTag(this, "cfg.cloud.smtp_remote_server", ".flags", DataHelper.ParamU16Hex(flags));
				if (_params.ContainsValue("CLOUD.SMTP.REMOTE.SERVER.PORT")) 
					build.GenerateTag(this, "cfg.cloud.smtp_remote_server", ".port", _params.GetValue("CLOUD.SMTP.REMOTE.SERVER.PORT"));
				if (_params.ContainsValue("CLOUD.SMTP.REMOTE.SERVER.ADDR")) 
					build.GenerateTag(this, "cfg.cloud.smtp_remote_server", ".addr", _params.GetValue("CLOUD.SMTP.REMOTE.SERVER.ADDR"));
				if (_params.ContainsValue("CLOUD.SMTP.REMOTE.SERVER.USERNAME")) 
					build.GenerateTag(this, "cfg.cloud.smtp_remote_server", ".username", _params.GetValue("CLOUD.SMTP.REMOTE.SERVER.USERNAME"));
				if (_params.ContainsValue("CLOUD.SMTP.REMOTE.SERVER.PASSWORD")) 
					build.GenerateTag(this, "cfg.cloud.smtp_remote_server", ".password", _params.GetValue("CLOUD.SMTP.REMOTE.SERVER.PASSWORD"));

				// Reset before reuse so remote SMTP bits do not carry into the mobile mask.
				flags = 0;
				if (_params.GetValueBoolean("CLOUD.MOBILE.SMTP.FLG.MESSAGE")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_MESSAGE");
				if (_params.GetValueBoolean("CLOUD.MOBILE.SMTP.FLG.REPORT")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_REPORT");
				if (_params.GetValueBoolean("CLOUD.MOBILE.SMTP.FLG.SSL")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_SSL");
				if (_params.GetValueBoolean("CLOUD.MOBILE.SMTP.FLG.AUTH")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_AUTH");
				if (_params.GetValueBoolean("CLOUD.MOBILE.SMTP.FLG.ENABLE")) flags |= build.GetSymbolU32("SMTP_CFG_FLG_ENABLE");
				build.GenerateTag(this, "cfg.cloud.smtp_mobile_server", ".flags", DataHelper.ParamU16Hex(flags));
				if (_params.ContainsValue("CLOUD.SMTP.MOBILE.SERVER.PORT")) 
					build.GenerateTag(this, "cfg.cloud.smtp_mobile_server", ".port", _params.GetValue("CLOUD.SMTP.MOBILE.SERVER.PORT"));
				if (_params.ContainsValue("CLOUD.SMTP.MOBILE.SERVER.ADDR")) 
					build.GenerateTag(this, "cfg.cloud.smtp_mobile_server", ".addr", _params.GetValue("CLOUD.SMTP.MOBILE.SERVER.ADDR"));
				if (_params.ContainsValue("CLOUD.SMTP.MOBILE.SERVER.USERNAME")) 
					build.GenerateTag(this, "cfg.cloud.smtp_mobile_server", ".username", _params.GetValue("CLOUD.SMTP.MOBILE.SERVER.USERNAME"));
				if (_params.ContainsValue("CLOUD.SMTP.MOBILE.SERVER.PASSWORD")) 
					build.GenerateTag(this, "cfg.cloud.smtp_mobile_server", ".password", _params.GetValue("CLOUD.SMTP.MOBILE.SERVER.PASSWORD"));

				// The FTP mask combines thirteen flags; the link-specific upload and download bits
				// were already decided in runStart.
				flags = 0;
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.GSM.UPLOAD")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_GSM_UPLOAD");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.GSM.DOWNLOAD")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_GSM_DOWNLOAD");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.ETH.UPLOAD")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_ETH_UPLOAD");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.ETH.DOWNLOAD")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_ETH_DOWNLOAD");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.UPLD.NAME")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_UPLD_NAME");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.UPLD.MACID")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_UPLD_MACID");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.UPLD.IMEI")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_UPLD_IMEI");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.DWLD.NAME")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_DWLD_NAME");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.DWLD.MACID")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_DWLD_MACID");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.DWLD.IMEI")) 	flags |= build.GetSymbolU32("FTP_CFG_FLG_DWLD_IMEI");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.APPEND")) 		flags |= build.GetSymbolU32("FTP_CFG_FLG_APPEND");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.AUTH")) 			flags |= build.GetSymbolU32("FTP_CFG_FLG_AUTH");
				if (_params.GetValueBoolean("CLOUD.FTP.FLG.ENABLE")) 		flags |= build.GetSymbolU32("FTP_CFG_FLG_ENABLE");
				// Written unconditionally like the SMTP masks, while port, address and credentials
				// follow only when set.
				build.GenerateTag(this, "cfg.cloud.ftp_remote_server", ".flags", DataHelper.ParamU16Hex(flags));
				if (_params.ContainsValue("CLOUD.FTP.REMOTE.SERVER.PORT")) 
					build.GenerateTag(this, "cfg.cloud.ftp_remote_server", ".port", _params.GetValue("CLOUD.FTP.REMOTE.SERVER.PORT"));
				if (_params.ContainsValue("CLOUD.FTP.REMOTE.SERVER.ADDR")) 
					build.GenerateTag(this, "cfg.cloud.ftp_remote_server", ".addr", _params.GetValue("CLOUD.FTP.REMOTE.SERVER.ADDR"));
				if (_params.ContainsValue("CLOUD.FTP.REMOTE.SERVER.USERNAME")) 
					build.GenerateTag(this, "cfg.cloud.ftp_remote_server", ".username", _params.GetValue("CLOUD.FTP.REMOTE.SERVER.USERNAME"));
				if (_params.ContainsValue("CLOUD.FTP.REMOTE.SERVER.PASSWORD")) 
					build.GenerateTag(this, "cfg.cloud.ftp_remote_server", ".password", _params.GetValue("CLOUD.FTP.REMOTE.SERVER.PASSWORD"));

				// The HTTP mask combines four flags taken from the directly copied options.
				flags = 0;
				if (_params.GetValueBoolean("CLOUD.HTTP.FLG.GET")) flags |= build.GetSymbolU32("HTTP_CFG_FLG_GET");
				if (_params.GetValueBoolean("CLOUD.HTTP.FLG.POST")) flags |= build.GetSymbolU32("HTTP_CFG_FLG_POST");
				if (_params.GetValueBoolean("CLOUD.HTTP.FLG.SSL")) flags |= build.GetSymbolU32("HTTP_CFG_FLG_SSL");
				if (_params.GetValueBoolean("CLOUD.HTTP.FLG.ENABLE")) flags |= build.GetSymbolU32("HTTP_CFG_FLG_ENABLE");
				build.GenerateTag(this, "cfg.cloud.http_remote_server", ".flags", DataHelper.ParamU16Hex(flags));
				if (_params.ContainsValue("CLOUD.HTTP.REMOTE.SERVER.PORT")) 
					build.GenerateTag(this, "cfg.cloud.http_remote_server", ".port", _params.GetValue("CLOUD.HTTP.REMOTE.SERVER.PORT"));
				// The HTTP server group gets port and address only; no credential tags are emitted
				// for it.
				if (_params.ContainsValue("CLOUD.HTTP.REMOTE.SERVER.ADDR")) 
					build.GenerateTag(this, "cfg.cloud.http_remote_server", ".addr", _params.GetValue("CLOUD.HTTP.REMOTE.SERVER.ADDR"));
			}
		}
	}
}
