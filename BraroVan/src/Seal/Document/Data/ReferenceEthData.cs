/*
 * Turns an Ethernet settings object into named build parameters and hands them to an
 * AdminEthWrapper, which writes the device tags. The constructor registers the parameter keys.
 * Generate's Start pass fills those keys from the settings and records whether settings were
 * present. The GenerateLevel1 pass then asks the wrapper to emit tags from the filled list. Start
 * has to run before GenerateLevel1 in each build, because the second pass relies on the error flag
 * and the values left by the first. Name, label and interface are read through the wrapper, and
 * both descriptions are formatted from it on first use.
 */
using Seal.Document;
using Seal.Elements;
using Seal.Document.RtuWrappers;
using Seal.Properties;
using Seal.Windows.Edit;
using Seal.Workspace;

namespace Seal.Document.Data
{
	public class ReferenceEthData : IElementData
	{
        private Admin.EthSettings _settings;
		private AdminEthWrapper _wrapper;

		private DataOrderTopic _ordertopic;
		private string _shortdescription;
		private string _longdescription;
		private ElementDataReferenceList _refs;
		private ElementDataParamList _params;
		/// <summary>
		/// Set by runStart and read by runGenerate. A new object starts at false, so GenerateLevel1
		/// goes ahead even if Start never ran.
		/// </summary>
		private bool _buildError;
        public AdminEthWrapper Rtu { get { return _wrapper; } }

        public ReferenceEthData(Admin.EthSettings settings, AdminEthWrapper wrapper)
		{
			_settings = settings;
			_wrapper = wrapper;
            // Places this entry among the administration entries under the Ethernet sub-weight.
            // CompareTo uses this topic.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_ADM, ProjectBuild.SUB_WEIGHT_ADM_ETH, 0, 0);
            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
            // These keys match the names runStart sets and AdminEthWrapper.GenerateTags reads, so
            // renaming a key means renaming it in all three places.
            _params.AddBuild("ETH.FLG.DHCP");
            _params.AddBuild("ETH.FLG.WEB");
            _params.AddBuild("ETH.FLG.WEB.AUTH");
            _params.AddBuild("ETH.FLG.WEB.SD");
            _params.AddBuild("ETH.FLG.MODBUS.SERVER");
            _params.AddBuild("ETH.FLG.MODBUS.CLIENT");
            _params.AddBuild("ETH.FLG.FTP.SERVER");
            _params.AddBuild("ETH.FLG.FTP.CLIENT");
            _params.AddBuild("ETH.FLG.SMTP.CLIENT");
            _params.AddBuild("ETH.FLG.NTP.CLIENT");
            _params.AddBuild("ETH.FLG.HTTP.CLIENT");
            _params.AddBuild("ETH.FLG.ENABLE");
            // runStart sets no value for ETH.TIMEOUT or for the Modbus timeout and delay keys, so
            // GenerateTags writes their tags only when ContainsValue finds a value for them.
            _params.AddBuild("ETH.TIMEOUT");
            _params.AddBuild("ETH.IP.ADDR");
            _params.AddBuild("ETH.IP.MASK");
            _params.AddBuild("ETH.IP.GATEWAY");
            _params.AddBuild("ETH.IP.DNS");
            _params.AddBuild("ETH.AUTH.USER");
            _params.AddBuild("ETH.AUTH.PASS");
            
            _params.AddBuild("MODBUS.LOCAL.SERVER.PORT");
            _params.AddBuild("MODBUS.LOCAL.SERVER.CONN.TOUT");
            _params.AddBuild("MODBUS.LOCAL.SERVER.SEND.TOUT");
            _params.AddBuild("MODBUS.LOCAL.SERVER.RECV.TOUT");
            
            _params.AddBuild("MODBUS.LOCAL.CLIENT.PORT");
            _params.AddBuild("MODBUS.LOCAL.CLIENT.DELAY");
            _params.AddBuild("MODBUS.LOCAL.CLIENT.CONN.TOUT");
            _params.AddBuild("MODBUS.LOCAL.CLIENT.RECV.TOUT");
            
            _params.AddBuild("FTP.LOCAL.SERVER.PORT");
            _params.AddBuild("HTTP.LOCAL.SERVER.PORT");
            
            // The NTP server address is one key with two indexes, 0 and 1. They match the two NTP
            // settings and the IP.ADDR0 and IP.ADDR1 tags.
            _params.AddBuild("NTP.REMOTE.SERVER.IP.ADDR", 0);
            _params.AddBuild("NTP.REMOTE.SERVER.IP.ADDR", 1);

		}
		

		public string Interface { get { return _wrapper.TypeName; } }
        public DataOrderTopic OrderTopic { get { return _ordertopic; } }
        
        public string Name { get { return _wrapper.Name; } }
        public string Label { get { return _wrapper.Label; } }
		
        /// <summary>
        /// Formatted on first read and cached, so a later change to the wrapper's Description is
        /// not picked up until Remove clears the cache. LongDescription below works the same way.
        /// </summary>
        public string ShortDescription { get { if (_shortdescription == null) _shortdescription = string.Format(Resources.FormatEthShortDescription, _wrapper.Description); return _shortdescription; } }
        public string LongDescription { get { if (_longdescription == null) _longdescription = string.Format(Resources.FormatEthLongDescription, _wrapper.Label, _wrapper.Description); return _longdescription; } }
		
        public ElementDataReferenceList References { get { return _refs; } } 
        public ElementDataParamList Params { get { return _params; } }
		
        public void Init()
        {
        }
		
		public void ShowEditForm()
		{
			// Opens nothing while another edit form holds the lock. The dialog is built from the
			// whole document, reached through the settings' manager, not from this object.
			if (!WorkspaceManager.Windows.IsLockedEditForm())
			{
                EthDataForm dlg = new EthDataForm(_settings.Manager.Document);
                WorkspaceManager.Windows.ShowDialogEditForm(dlg);
            }
		}
		
		/// <summary>
		/// Sorts an entry without a topic after one with a topic. When this topic is null the
		/// method returns 1 before looking at the other entry.
		/// </summary>
		public int CompareTo(IElementData data)
		{
			if (_ordertopic == null)
				return 1;
			if (data.OrderTopic == null)
				return -1;
			return _ordertopic.CompareTo(data.OrderTopic);
		}

		public void Generate(ProjectBuild build, DataGeneratorPass pass)
		{
			// Other passes are ignored; this entry has no assign step.
			switch (pass)
			{
			case DataGeneratorPass.Start:
				runStart(build);
				break;
			case DataGeneratorPass.GenerateLevel1:
				runGenerate(build);
				break;
			}
		}
		
		public void Clear()
		{
            if(_refs != null) _refs.Clear();
            if(_params != null) _params.Clear();
		}

		public void Remove()
		{
			// The lists are released and then nulled, so after Remove the References and Params
			// accessors return null and Clear skips them.
			if(_refs != null) { _refs.Remove(); _refs = null; }
			if(_params != null) { _params.Remove(); _params = null; }
		
            _settings = null;
			_wrapper = null;
			_shortdescription = null;
			_longdescription = null;
		}

		private void runStart(ProjectBuild build)
		{
			// Clean runs before the settings check, so it happens even when the pass ends with
			// _buildError set.
			_params.Clean();
			if (_settings != null)
			{
				_buildError = false;
				_params.SetValueBoolean("ETH.FLG.ENABLE", _settings.IsEnabled);
				_params.SetValueBoolean("ETH.FLG.DHCP", _settings.IsDHCPEnabled);
                _params.SetValueBoolean("ETH.FLG.WEB", _settings.IsWebServerEnabled);
                // Web authentication is reported as on only when it is enabled and a user name
                // exists; enabled with ServerUser null gives false.
                _params.SetValueBoolean("ETH.FLG.WEB.AUTH", _settings.IsServerAuthEnabled && _settings.ServerUser != null);
				_params.SetValueBoolean("ETH.FLG.WEB.SD", _settings.IsWebSDEnabled );
                _params.SetValueBoolean("ETH.FLG.MODBUS.SERVER", _settings.IsModbusServerEnabled);
				_params.SetValueBoolean("ETH.FLG.MODBUS.CLIENT", _settings.IsModbusClientEnabled);
				_params.SetValueBoolean("ETH.FLG.FTP.SERVER", _settings.IsFTPServerEnabled);
				_params.SetValueBoolean("ETH.FLG.FTP.CLIENT", _settings.IsFTPClientEnabled);
				_params.SetValueBoolean("ETH.FLG.SMTP.CLIENT", _settings.IsSMTPClientEnabled);
				// The NTP client flag needs at least one server address. Enabled with both
				// addresses null gives false; enabled with only NTPServer2IpAddress set gives
				// true.
				_params.SetValueBoolean("ETH.FLG.NTP.CLIENT", _settings.IsNTPClientEnabled && (_settings.NTPServer1IpAddress != null || _settings.NTPServer2IpAddress != null));
                _params.SetValueBoolean("ETH.FLG.HTTP.CLIENT", _settings.IsHTTPClientEnabled);
				
				// IP strings are stored as given; GenerateTags converts them with
				// DataHelper.ParamIpAddress.
				_params.SetValue("ETH.IP.ADDR", _settings.ServerAddress);
				_params.SetValue("ETH.IP.MASK", _settings.SubnetMask);
				_params.SetValue("ETH.IP.GATEWAY", _settings.GatewayAddress);
				_params.SetValue("ETH.IP.DNS", _settings.DnsAddress);
				
				_params.SetValue("ETH.AUTH.USER", _settings.ServerUser);
				_params.SetValue("ETH.AUTH.PASS", _settings.ServerPass);

				_params.SetValue("NTP.REMOTE.SERVER.IP.ADDR", 0, _settings.NTPServer1IpAddress);
				_params.SetValue("NTP.REMOTE.SERVER.IP.ADDR", 1, _settings.NTPServer2IpAddress);

				// Only these four ports are set here. Whether the FTP and HTTP ports reach tags
				// depends on the wrapper's version.
				_params.SetValueU16("MODBUS.LOCAL.SERVER.PORT", (uint)_settings.ModbusServerPort);
				_params.SetValueU16("MODBUS.LOCAL.CLIENT.PORT", (uint)_settings.ModbusClientPort);
				_params.SetValueU16("FTP.LOCAL.SERVER.PORT", (uint)_settings.FTPServerPort);
                _params.SetValueU16("HTTP.LOCAL.SERVER.PORT", (uint)_settings.WebServerPort);
				
			} else
				_buildError = true;
		}

		private void runGenerate(ProjectBuild build)
		{
			if(!_buildError)
			{
				// Tags are written only when the build's publish options include Ethernet. The
				// wrapper reads the values back from this object's Params.
				if(build.Settings.PublishOption.OPT_ETH)
				{
					_wrapper.GenerateTags(build, this);
				}
			}
		}
	}
}
