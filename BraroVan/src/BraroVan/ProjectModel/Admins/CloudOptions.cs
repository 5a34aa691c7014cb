/*
 * Holds the cloud and communication settings: a Modbus access id, SMTP settings for a remote and a
 * mobile sender, an FTP client, an HTTP client, and the Ethernet/GSM flags. All of them live in
 * public fields. The constructor ties the instance to an AdminModelManager and registers a
 * ReferenceCloudData wrapper with that manager's project. WriteToXml adds a CLOUD child under the
 * node it is given, while ReadFromXml reads attributes straight off the node it is given. A caller
 * must therefore pass the parent when writing and the CLOUD element itself when reading. Clear and
 * Remove reset the values in two different ways.
 */
using System.Xml;

using BraroVan.ProjectModel.Data;


namespace BraroVan.ProjectModel.Admins
{
	/// <summary>
	/// Gestisce le impostazioni dei protocolli di comunicazione.
	/// </summary>
	public class CloudOptions
	{
		/// <summary>
		/// gestore del modello amministrativo.
		/// </summary>
		private AdminModelManager _mngr;
		
		/// <summary>
		/// dati tipici delle reference.
		/// </summary>
		private ReferenceCloudData _data;
		
	// ********************* 
	// MEMBRI PERSISTENTI   *
	// ********************* 
		//Modbus
		public uint AccessId;
		
		//SMTP Channel
		public string DeviceName;
		/// <summary>
		/// Every string field stays null until read or set. WriteToXml emits a string attribute
		/// only when the field is not null.
		/// </summary>
		public string Sender;
		/// <summary>
		/// The two channel flags are always written as attributes. Clear does not reset them.
		/// </summary>
		public bool IsEthEnabled;
		public bool IsGsmEnabled;
		/// <summary>
		/// Parsed with DataHelper.ParseU32 and written with ParamU32, so it follows the same uint
		/// round trip as AccessId. Clear does not reset it, nor TransferPath.
		/// </summary>
		public uint TransferMaxSize;
		public string TransferPath;
		
		/// <summary>
		/// The remote SMTP block: an enable flag, separate message and report switches, SSL and
		/// authentication switches, then the server endpoint and credentials.
		/// </summary>
		public bool IsSMTPClientRemoteEnabled;
		public bool IsSMTPClientRemoteMessageEnabled;
		public bool IsSMTPClientRemoteReportEnabled;
		public bool IsSMTPClientRemoteSSLEnabled;
		public bool IsSMTPClientRemoteAuthEnabled;
		/// <summary>
		/// Starts at 25, the standard SMTP port, and keeps that value until ReadFromXml finds the
		/// attribute. Clear sets it to 0 rather than back to 25.
		/// </summary>
		public decimal SMTPClientRemoteServerPort = 25;
		public string SMTPClientRemoteServerAddress;
		public string SMTPClientRemoteServerUser;
		public string SMTPClientRemoteServerPass;

		/// <summary>
		/// Mirrors the remote SMTP block field for field under Mobile names. It is read, written
		/// and cleared in the same way.
		/// </summary>
		public bool IsSMTPClientMobileEnabled;
		public bool IsSMTPClientMobileMessageEnabled;
		public bool IsSMTPClientMobileReportEnabled;
		public bool IsSMTPClientMobileSSLEnabled;
		public bool IsSMTPClientMobileAuthEnabled;
		/// <summary>
		/// Like the remote port, it starts at 25 and becomes 0 after Clear.
		/// </summary>
		public decimal SMTPClientMobileServerPort = 25;
		public string SMTPClientMobileServerAddress;
		public string SMTPClientMobileServerUser;
		public string SMTPClientMobileServerPass;

		//FTPC Channel
		public bool IsFTPClientEnabled;
		/// <summary>
		/// The FTP client flags. The three Folder flags and the Append flag are stored as plain
		/// booleans and are never checked against each other here, so any combination round-trips
		/// unchanged.
		/// </summary>
		public bool IsFTPClientUploadEnabled;
		public bool IsFTPClientDownloadEnabled;
		public bool IsFTPClientAppendEnabled;
		public bool IsFTPClientAuthEnabled;
		public bool IsFTPClientFolderIMEI;
		public bool IsFTPClientFolderMAC;
		public bool IsFTPClientFolderRTU;
		public string FTPUploadPath;
		public string FTPDownloadPath;
		/// <summary>
		/// Starts at 21, the standard FTP port. Clear sets it to 0.
		/// </summary>
		public decimal FTPClientRemoteServerPort = 21;
		public string FTPClientRemoteServerAddress;
		public string FTPClientRemoteServerUser;
		public string FTPClientRemoteServerPass;
		
		//HTTPC Channel
		public bool IsHTTPClientEnabled;
		/// <summary>
		/// The GET and POST switches are independent booleans; both, one or neither may be true.
		/// </summary>
		public bool IsHTTPClientGetEnabled;
		public bool IsHTTPClientPostEnabled;
		public bool IsHTTPClientSSLEnabled;
		/// <summary>
		/// Starts at 80, the standard HTTP port. Clear sets it to 0.
		/// </summary>
		public decimal HTTPClientRemoteServerPort = 80;
		public string HTTPClientRemoteServerAddress;

		
	// ******************
	// COSTRUTTORI
	// *****************
		/// <summary>
		/// Costruisce una istanza della classe.
		/// </summary>
		/// <param name="mngr">AdminModelManager</param>
		public CloudOptions(AdminModelManager mngr)
		{
			// The manager must not be null, since its Project is dereferenced on the next line but
			// one.
			_mngr = mngr;
			// The wrapper receives this instance, so it sees later changes to the public fields
			// without being rebuilt.
			_data = new ReferenceCloudData(this);			
			// Registration happens once per instance. Remove does not undo it.
			_mngr.Project.AddData(_data);
		}
		
	// *********************
	// ** PUBLIC FIELDS   **
	// *********************
		/// <summary>
		/// Gestore del modello amministrativo
		/// </summary>		
		public AdminModelManager Manager
		{
			// Returns null after Remove.
			get { return _mngr; }
		}
		
		/// <summary>
		/// Dati del gestore di comunicazione
		/// </summary>
		public ReferenceCloudData Data
		{
			// Set once in the constructor and never replaced, so Remove and Clear leave it in
			// place.
			get { return _data; }
		}


	// *********************
	// ** PUBLIC METHODS  **
	// *********************

		public void ReadFromXml(XmlNode xml)
		{
			// A null node leaves every field untouched. Each attribute below is optional: a
			// missing one keeps the field's current value, so reading merges into whatever is
			// already there. For example, an element holding only SMTPClientRemoteServerPort="587"
			// changes just that port and leaves all other fields as they were. Call Clear first to
			// start from reset values.
			if (xml != null)
			{
				XmlElement e = xml as XmlElement;
				XmlAttribute a;

				// The numeric and port attributes also check that the value is not null before
				// handing it to DataHelper. The string attributes copy the value as it is, so an
				// empty attribute gives an empty string, not null.
				a = e.Attributes["AccessId"];
				if (a != null && a.Value != null)
				{
					AccessId = DataHelper.ParseU32(a.Value);
				}
				
				a = e.Attributes["DeviceName"];
				if (a != null)
				{
					DeviceName = a.Value;
				}

				a = e.Attributes["Sender"];
				if (a != null)
				{
					Sender = a.Value;
				}

				a = e.Attributes["TransferMaxSize"];
				if (a != null && a.Value != null)
				{
					TransferMaxSize = DataHelper.ParseU32(a.Value);
				}
				
				a = e.Attributes["TransferPath"];
				if (a != null)
				{
					TransferPath = a.Value;
				}
				// The boolean attributes go through DataHelper.ParseBoolean, the counterpart of
				// the ParamBoolean used in WriteToXml.
				a = e.Attributes["IsGsmEnabled"];
				if (a != null)
				{
					IsGsmEnabled = DataHelper.ParseBoolean(a.Value);
				}

				a = e.Attributes["IsEthEnabled"];
				if (a != null)
				{
					IsEthEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsSMTPClientRemoteEnabled"];
				if (a != null)
				{
					IsSMTPClientRemoteEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsSMTPClientRemoteMessageEnabled"];
				if (a != null)
				{
					IsSMTPClientRemoteMessageEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsSMTPClientRemoteReportEnabled"];
				if (a != null)
				{
					IsSMTPClientRemoteReportEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsSMTPClientRemoteSSLEnabled"];
				if (a != null)
				{
					IsSMTPClientRemoteSSLEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsSMTPClientRemoteAuthEnabled"];
				if (a != null)
				{
					IsSMTPClientRemoteAuthEnabled = DataHelper.ParseBoolean(a.Value);
				}

				// The mobile SMTP port is read here next to the remote one, ahead of the other
				// mobile fields. The order of reads has no effect, since each reads a different
				// attribute.
				a = e.Attributes["SMTPClientRemoteServerPort"];
				if (a != null && a.Value != null)
				{
					SMTPClientRemoteServerPort = DataHelper.ParseDecimal(a.Value);
				}
				
				a = e.Attributes["SMTPClientMobileServerPort"];
				if (a != null && a.Value != null)
				{
					SMTPClientMobileServerPort = DataHelper.ParseDecimal(a.Value);
				}
				
				
				a = e.Attributes["SMTPClientRemoteServerAddress"];
				if (a != null)
				{
					SMTPClientRemoteServerAddress = a.Value;
				}
				
				a = e.Attributes["SMTPClientRemoteServerUser"];
				if (a != null)
				{
					SMTPClientRemoteServerUser = a.Value;
				}

				a = e.Attributes["SMTPClientRemoteServerPass"];
				if (a != null)
				{
					SMTPClientRemoteServerPass = a.Value;
				}

				a = e.Attributes["IsSMTPClientMobileEnabled"];
				if (a != null)
				{
					IsSMTPClientMobileEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsSMTPClientMobileMessageEnabled"];
				if (a != null)
				{
					IsSMTPClientMobileMessageEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsSMTPClientMobileReportEnabled"];
				if (a != null)
				{
					IsSMTPClientMobileReportEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsSMTPClientMobileSSLEnabled"];
				if (a != null)
				{
					IsSMTPClientMobileSSLEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsSMTPClientMobileAuthEnabled"];
				if (a != null)
				{
					IsSMTPClientMobileAuthEnabled = DataHelper.ParseBoolean(a.Value);
				}

				a = e.Attributes["SMTPClientMobileServerAddress"];
				if (a != null)
				{
					SMTPClientMobileServerAddress = a.Value;
				}
				
				a = e.Attributes["SMTPClientMobileServerUser"];
				if (a != null)
				{
					SMTPClientMobileServerUser = a.Value;
				}

				a = e.Attributes["SMTPClientMobileServerPass"];
				if (a != null)
				{
					SMTPClientMobileServerPass = a.Value;
				}

				// The FTP block is read in the same pattern: booleans first, then the port, then
				// the paths and server strings.
				a = e.Attributes["IsFTPClientEnabled"];
				if (a != null)
				{
					IsFTPClientEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsFTPClientUploadEnabled"];
				if (a != null)
				{
					IsFTPClientUploadEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsFTPClientDownloadEnabled"];
				if (a != null)
				{
					IsFTPClientDownloadEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsFTPClientAppendEnabled"];
				if (a != null)
				{
					IsFTPClientAppendEnabled = DataHelper.ParseBoolean(a.Value);
				}

				a = e.Attributes["IsFTPClientAuthEnabled"];
				if (a != null)
				{
					IsFTPClientAuthEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsFTPClientFolderIMEI"];
				if (a != null)
				{
					IsFTPClientFolderIMEI = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsFTPClientFolderMAC"];
				if (a != null)
				{
					IsFTPClientFolderMAC = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsFTPClientFolderRTU"];
				if (a != null)
				{
					IsFTPClientFolderRTU = DataHelper.ParseBoolean(a.Value);
				}
				

				a = e.Attributes["FTPClientRemoteServerPort"];
				if (a != null && a.Value != null)
				{
					FTPClientRemoteServerPort = DataHelper.ParseDecimal(a.Value);
				}
				
				a = e.Attributes["FTPUploadPath"];
				if (a != null)
				{
					FTPUploadPath = a.Value;
				}
				
				a = e.Attributes["FTPDownloadPath"];
				if (a != null)
				{
					FTPDownloadPath = a.Value;
				}
				
				a = e.Attributes["FTPClientRemoteServerAddress"];
				if (a != null)
				{
					FTPClientRemoteServerAddress = a.Value;
				}
				
				a = e.Attributes["FTPClientRemoteServerUser"];
				if (a != null)
				{
					FTPClientRemoteServerUser = a.Value;
				}

				a = e.Attributes["FTPClientRemoteServerPass"];
				if (a != null)
				{
					FTPClientRemoteServerPass = a.Value;
				}

				// The HTTP block comes last. A missing HTTPClientRemoteServerPort attribute keeps
				// the 80 set at construction, or the 0 left by Clear.
				a = e.Attributes["IsHTTPClientEnabled"];
				if (a != null)
				{
					IsHTTPClientEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsHTTPClientGetEnabled"];
				if (a != null)
				{
					IsHTTPClientGetEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsHTTPClientPostEnabled"];
				if (a != null)
				{
					IsHTTPClientPostEnabled = DataHelper.ParseBoolean(a.Value);
				}
				
				a = e.Attributes["IsHTTPClientSSLEnabled"];
				if (a != null)
				{
					IsHTTPClientSSLEnabled = DataHelper.ParseBoolean(a.Value);
				}

				a = e.Attributes["HTTPClientRemoteServerPort"];
				if (a != null && a.Value != null)
				{
					HTTPClientRemoteServerPort = DataHelper.ParseDecimal(a.Value);
				}
				
				a = e.Attributes["HTTPClientRemoteServerAddress"];
				if (a != null)
				{
					HTTPClientRemoteServerAddress = a.Value;
				}
				
			}
		}

		public void WriteToXml(XmlNode xml)
		{
			// A null node writes nothing. Otherwise the new element is built in the node's
			// OwnerDocument, because an attribute or element from another document cannot be
			// appended to this one.
			if (xml != null)
			{
				XmlDocument doc = xml.OwnerDocument;

				// A new CLOUD element is added on each call, so writing twice into the same parent
				// leaves two CLOUD children.
				XmlElement eCloud = doc.CreateElement("CLOUD");
				XmlNode nCloud = eCloud;
				XmlAttribute a;

				// AccessId, TransferMaxSize, all booleans and all ports are written
				// unconditionally. With only constructor defaults, the element therefore gets
				// every numeric and boolean attribute but no string attribute.
				a = doc.CreateAttribute("AccessId");
				a.Value = DataHelper.ParamU32(AccessId);
				nCloud.Attributes.Append(a);

				// A null string writes no attribute at all. On a later ReadFromXml that field
				// keeps whatever value it had, rather than being reset to null.
				if (DeviceName != null)
				{
					a = doc.CreateAttribute("DeviceName");
					a.Value = DeviceName;
					nCloud.Attributes.Append(a);
				}

				if (Sender != null)
				{
					a = doc.CreateAttribute("Sender");
					a.Value = Sender;
					nCloud.Attributes.Append(a);
				}

				a = doc.CreateAttribute("TransferMaxSize");
				a.Value = DataHelper.ParamU32(TransferMaxSize);
				nCloud.Attributes.Append(a);

				if (TransferPath != null)
				{
					a = doc.CreateAttribute("TransferPath");
					a.Value = TransferPath;
					nCloud.Attributes.Append(a);
				}

				a = doc.CreateAttribute("IsGsmEnabled");
				a.Value = DataHelper.ParamBoolean(IsGsmEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsEthEnabled");
				a.Value = DataHelper.ParamBoolean(IsEthEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsSMTPClientRemoteEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientRemoteEnabled);
				nCloud.Attributes.Append(a);

				a = doc.CreateAttribute("IsSMTPClientRemoteMessageEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientRemoteMessageEnabled);
				nCloud.Attributes.Append(a);

				a = doc.CreateAttribute("IsSMTPClientRemoteReportEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientRemoteReportEnabled);
				nCloud.Attributes.Append(a);

				a = doc.CreateAttribute("IsSMTPClientRemoteSSLEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientRemoteSSLEnabled);
				nCloud.Attributes.Append(a);

				a = doc.CreateAttribute("IsSMTPClientRemoteAuthEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientRemoteAuthEnabled);
				nCloud.Attributes.Append(a);
				
				// Ports go through ParamDecimal, matching the ParseDecimal used when reading.
				a = doc.CreateAttribute("SMTPClientRemoteServerPort");
				a.Value = DataHelper.ParamDecimal(SMTPClientRemoteServerPort);
				nCloud.Attributes.Append(a);
				
				
				if (SMTPClientRemoteServerAddress != null)
				{
					a = doc.CreateAttribute("SMTPClientRemoteServerAddress");
					a.Value = SMTPClientRemoteServerAddress;
					nCloud.Attributes.Append(a);
				}
				

				if (SMTPClientRemoteServerUser != null)
				{
					a = doc.CreateAttribute("SMTPClientRemoteServerUser");
					a.Value = SMTPClientRemoteServerUser;
					nCloud.Attributes.Append(a);
				}

				if (SMTPClientRemoteServerPass != null)
				{
					a = doc.CreateAttribute("SMTPClientRemoteServerPass");
					a.Value = SMTPClientRemoteServerPass;
					nCloud.Attributes.Append(a);
				}

				a = doc.CreateAttribute("IsSMTPClientMobileEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientMobileEnabled);
				nCloud.Attributes.Append(a);

				a = doc.CreateAttribute("IsSMTPClientMobileMessageEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientMobileMessageEnabled);
				nCloud.Attributes.Append(a);

				a = doc.CreateAttribute("IsSMTPClientMobileReportEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientMobileReportEnabled);
				nCloud.Attributes.Append(a);

				a = doc.CreateAttribute("IsSMTPClientMobileSSLEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientMobileSSLEnabled);
				nCloud.Attributes.Append(a);

				a = doc.CreateAttribute("IsSMTPClientMobileAuthEnabled");
				a.Value = DataHelper.ParamBoolean(IsSMTPClientMobileAuthEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("SMTPClientMobileServerPort");
				a.Value = DataHelper.ParamDecimal(SMTPClientMobileServerPort);
				nCloud.Attributes.Append(a);
				
				
				if (SMTPClientMobileServerAddress != null)
				{
					a = doc.CreateAttribute("SMTPClientMobileServerAddress");
					a.Value = SMTPClientMobileServerAddress;
					nCloud.Attributes.Append(a);
				}
				

				if (SMTPClientMobileServerUser != null)
				{
					a = doc.CreateAttribute("SMTPClientMobileServerUser");
					a.Value = SMTPClientMobileServerUser;
					nCloud.Attributes.Append(a);
				}

				if (SMTPClientMobileServerPass != null)
				{
					a = doc.CreateAttribute("SMTPClientMobileServerPass");
					a.Value = SMTPClientMobileServerPass;
					nCloud.Attributes.Append(a);
				}

				a = doc.CreateAttribute("IsFTPClientEnabled");
				a.Value = DataHelper.ParamBoolean(IsFTPClientEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsFTPClientUploadEnabled");
				a.Value = DataHelper.ParamBoolean(IsFTPClientUploadEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsFTPClientDownloadEnabled");
				a.Value = DataHelper.ParamBoolean(IsFTPClientDownloadEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsFTPClientAppendEnabled");
				a.Value = DataHelper.ParamBoolean(IsFTPClientAppendEnabled);
				nCloud.Attributes.Append(a);

				a = doc.CreateAttribute("IsFTPClientAuthEnabled");
				a.Value = DataHelper.ParamBoolean(IsFTPClientAuthEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsFTPClientFolderIMEI");
				a.Value = DataHelper.ParamBoolean(IsFTPClientFolderIMEI);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsFTPClientFolderMAC");
				a.Value = DataHelper.ParamBoolean(IsFTPClientFolderMAC);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsFTPClientFolderRTU");
				a.Value = DataHelper.ParamBoolean(IsFTPClientFolderRTU);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("FTPClientRemoteServerPort");
				a.Value = DataHelper.ParamDecimal(FTPClientRemoteServerPort);
				nCloud.Attributes.Append(a);
				
				if (FTPUploadPath != null)
				{
					a = doc.CreateAttribute("FTPUploadPath");
					a.Value = FTPUploadPath;
					nCloud.Attributes.Append(a);
				}
				
				if (FTPDownloadPath != null)
				{
					a = doc.CreateAttribute("FTPDownloadPath");
					a.Value = FTPDownloadPath;
					nCloud.Attributes.Append(a);
				}
				
				if (FTPClientRemoteServerAddress != null)
				{
					a = doc.CreateAttribute("FTPClientRemoteServerAddress");
					a.Value = FTPClientRemoteServerAddress;
					nCloud.Attributes.Append(a);
				}
				
				if (FTPClientRemoteServerUser != null)
				{
					a = doc.CreateAttribute("FTPClientRemoteServerUser");
					a.Value = FTPClientRemoteServerUser;
					nCloud.Attributes.Append(a);
				}

				if (FTPClientRemoteServerPass != null)
				{
					a = doc.CreateAttribute("FTPClientRemoteServerPass");
					a.Value = FTPClientRemoteServerPass;
					nCloud.Attributes.Append(a);
				}

				a = doc.CreateAttribute("IsHTTPClientEnabled");
				a.Value = DataHelper.ParamBoolean(IsHTTPClientEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsHTTPClientGetEnabled");
				a.Value = DataHelper.ParamBoolean(IsHTTPClientGetEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsHTTPClientPostEnabled");
				a.Value = DataHelper.ParamBoolean(IsHTTPClientPostEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("IsHTTPClientSSLEnabled");
				a.Value = DataHelper.ParamBoolean(IsHTTPClientSSLEnabled);
				nCloud.Attributes.Append(a);
				
				a = doc.CreateAttribute("HTTPClientRemoteServerPort");
				a.Value = DataHelper.ParamDecimal(HTTPClientRemoteServerPort);
				nCloud.Attributes.Append(a);
				
				if (HTTPClientRemoteServerAddress != null)
				{
					a = doc.CreateAttribute("HTTPClientRemoteServerAddress");
					a.Value = HTTPClientRemoteServerAddress;
					nCloud.Attributes.Append(a);
				}

				// The element is attached only after every attribute has been added, so the parent
				// never holds a partly filled CLOUD node.
				xml.AppendChild(nCloud);
			}
		}

		public void Clear()
		{
			// Resets the settings to zero, false and null. The ports become 0, not the 25/21/80
			// they had at construction. IsEthEnabled, IsGsmEnabled, TransferMaxSize and
			// TransferPath are not touched. Manager and Data stay attached, so the instance
			// remains usable.
			AccessId = 0;
			
			DeviceName = null;
			Sender = null;
			
			IsSMTPClientRemoteEnabled = false;
			IsSMTPClientRemoteMessageEnabled = false;
			IsSMTPClientRemoteReportEnabled = false;
			IsSMTPClientRemoteSSLEnabled = false;
			IsSMTPClientRemoteAuthEnabled = false;
			SMTPClientRemoteServerPort = 0;
			SMTPClientRemoteServerAddress = null;
			SMTPClientRemoteServerUser = null;
			SMTPClientRemoteServerPass = null;

			IsSMTPClientMobileEnabled = false;
			IsSMTPClientMobileMessageEnabled = false;
			IsSMTPClientMobileReportEnabled = false;
			IsSMTPClientMobileSSLEnabled = false;
			IsSMTPClientMobileAuthEnabled = false;
			SMTPClientMobileServerPort = 0;
			SMTPClientMobileServerAddress = null;
			SMTPClientMobileServerUser = null;
			SMTPClientMobileServerPass = null;

			IsFTPClientEnabled = false;
			IsFTPClientUploadEnabled = false;
			IsFTPClientDownloadEnabled = false;
			IsFTPClientAppendEnabled = false;
			IsFTPClientAuthEnabled = false;
			IsFTPClientFolderIMEI = false;
			IsFTPClientFolderMAC = false;
			IsFTPClientFolderRTU = false;
			FTPUploadPath = null;
			FTPDownloadPath = null;
			FTPClientRemoteServerPort = 0;
			FTPClientRemoteServerAddress = null;
			FTPClientRemoteServerUser = null;
			FTPClientRemoteServerPass = null;

			IsHTTPClientEnabled = false;
			IsHTTPClientGetEnabled = false;
			IsHTTPClientPostEnabled = false;
			IsHTTPClientSSLEnabled = false;
			HTTPClientRemoteServerPort = 0;
			HTTPClientRemoteServerAddress = null;

		}

		public void Remove()
		{
			// Drops the manager reference and nulls the string fields only. Booleans, ports,
			// AccessId and TransferMaxSize keep their values, and Data stays registered with the
			// project. Because Manager returns null afterwards, code that reaches the project
			// through this instance must not run after Remove.
			_mngr = null;
		
			DeviceName = null;
			Sender = null;
			
			SMTPClientRemoteServerAddress = null;
			SMTPClientRemoteServerUser = null;
			SMTPClientRemoteServerPass = null;

			SMTPClientMobileServerAddress = null;
			SMTPClientMobileServerUser = null;
			SMTPClientMobileServerPass = null;

			FTPUploadPath = null;
			FTPDownloadPath = null;
			FTPClientRemoteServerAddress = null;
			FTPClientRemoteServerUser = null;
			FTPClientRemoteServerPass = null;

			HTTPClientRemoteServerAddress = null;
		}
	}
}
