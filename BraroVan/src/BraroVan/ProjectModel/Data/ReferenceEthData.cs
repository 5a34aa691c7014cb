/*
 * Turns the project's Ethernet options into build output for the configuration element named
 * CFG.ETH. The constructor registers every parameter the generator may read. During a build
 * Generate is called once per pass: the Start pass copies the current option values into those
 * parameters and records whether an options object was available. The GenerateLevel1 pass reads
 * the parameters back and emits cfg.eth tags: a combined flags word, addresses, credentials, and
 * Modbus, FTP and NTP settings. The passes share state only through the parameter list and the
 * build error flag, so Start must run before GenerateLevel1 in the same build. ShowEditForm opens
 * the Ethernet edit form unless the window manager reports edit forms as locked.
 */
namespace BraroVan.ProjectModel.Data
{
    public class ReferenceEthData : IProjectData
    {
        /*
         * Constants
         */
        public const string ELEM_NAME              = "CFG.ETH";
        public const string ELEM_LABEL             = "ETH";
        public const string ELEM_SHORT_DESCRIPTION = "Ethernet Services";
        public const string ELEM_LONG_DESCRIPTION  = "\nConfigure Ethernet/TCP-IP Connection";

        /*
         * Instance data
         */
        private ProjectModel.Admins.EthernetOptions _options; // Owner options manager
        /// <summary>
        /// This class never adds entries; the list is exposed through References and forwarded to
        /// in Clean and Remove.
        /// </summary>
        private ProjectDataReferenceList            _refs;    // Resource references
        private ProjectDataParamList                _params;  // Resource params
        /// <summary>
        /// Set by runStart: true when no options object was available and false otherwise;
        /// runGenerate emits nothing while it is true. It starts false, so a GenerateLevel1 pass
        /// with no prior Start pass goes ahead on whatever the parameters already hold.
        /// </summary>
        private bool                                _buildError;

        /*
         * Constructor
         */
        public ReferenceEthData(ProjectModel.Admins.EthernetOptions options)
        {
            _options = options;

            // Create data containers
            _refs   = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();

            // Params for build generator
            _params.AddBuild("ETH.FLG.DHCP");
            _params.AddBuild("ETH.FLG.WEB");
            _params.AddBuild("ETH.FLG.WEB.AUTH");
            _params.AddBuild("ETH.FLG.WEB.SD");
            _params.AddBuild("ETH.FLG.MBUS.SERVER");
            _params.AddBuild("ETH.FLG.MBUS.CLIENT");
            _params.AddBuild("ETH.FLG.FTP.SERVER");
            _params.AddBuild("ETH.FLG.FTP.CLIENT");
            _params.AddBuild("ETH.FLG.SMTP.CLIENT");
            _params.AddBuild("ETH.FLG.NTP.CLIENT");
            _params.AddBuild("ETH.FLG.HTTP.CLIENT");
            _params.AddBuild("ETH.FLG.ENABLE");
            // ETH.TIMEOUT and the Modbus timeout and delay entries below are registered but never
            // written by runStart, so runGenerate emits each of them only if ContainsValue reports
            // a value for it.
            _params.AddBuild("ETH.TIMEOUT");
            _params.AddBuild("ETH.IP.ADDR");
            _params.AddBuild("ETH.IP.MASK");
            _params.AddBuild("ETH.IP.GATEWAY");
            _params.AddBuild("ETH.IP.DNS");
            _params.AddBuild("ETH.AUTH.USER");
            _params.AddBuild("ETH.AUTH.PASS");
            _params.AddBuild("MBUS.LOCAL.SERVER.PORT");
            _params.AddBuild("MBUS.LOCAL.SERVER.CONN.TOUT");
            _params.AddBuild("MBUS.LOCAL.SERVER.SEND.TOUT");
            _params.AddBuild("MBUS.LOCAL.SERVER.RECV.TOUT");
            _params.AddBuild("MBUS.LOCAL.CLIENT.PORT");
            _params.AddBuild("MBUS.LOCAL.CLIENT.DELAY");
            _params.AddBuild("MBUS.LOCAL.CLIENT.CONN.TOUT");
            _params.AddBuild("MBUS.LOCAL.CLIENT.RECV.TOUT");
            _params.AddBuild("FTP.LOCAL.SERVER.CTRL.PORT");
            _params.AddBuild("FTP.LOCAL.SERVER.DATA.PORT");
            // One parameter name registered at two indexes, 0 and 1, matching the two NTP server
            // slots written in runStart and emitted in runGenerate.
            _params.AddBuild("NTP.REMOTE.SERVER.IP.ADDR", 0);
            _params.AddBuild("NTP.REMOTE.SERVER.IP.ADDR", 1);
        }

        /*
         * Properties
         */
        public string TypeName             { get { return ELEM_NAME;              } }
        public string Name                 { get { return ELEM_NAME;              } }
        public string Label                { get { return ELEM_LABEL;             } }
        public string ShortDescription     { get { return ELEM_SHORT_DESCRIPTION;  } }
        public string LongDescription      { get { return ELEM_LONG_DESCRIPTION;   } }
        public ProjectDataReferenceList References { get { return _refs;   } }
        public ProjectDataParamList Params         { get { return _params; } }

        /*
         * Initialize
         */
        public void Init()
        {
			// Nothing to do here..
        }

        /*
         * Display edit form
         */
        public void ShowEditForm(int i=0)
        {
            // Verify
            if (!_options.Manager.Project.WindowManager.IsLockedEditForm())
            {
                    // Create data form
                var dataForm = new BraroVan.ProjectModel.DataForms.EthDataForm(_options.Manager.Project, i);

                    // Just show data edit form for new data
                _options.Manager.Project.WindowManager.ShowEditForm(dataForm);
            }
        }
        /// <summary>
        /// Behaves like ShowEditForm(0); a call with no arguments binds to this overload rather
        /// than the one with the optional parameter, because C# prefers the candidate that needs no
        /// default filled in.
        /// </summary>
        public void ShowEditForm()
        {
            // Verify
            if (!_options.Manager.Project.WindowManager.IsLockedEditForm())
            {
                    // Create data form
                var dataForm = new BraroVan.ProjectModel.DataForms.EthDataForm(_options.Manager.Project, 0);

                    // Just show data edit form for new data
                _options.Manager.Project.WindowManager.ShowEditForm(dataForm);
            }
        }

        /*
         * Data management
         */
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            // Passes other than Start and GenerateLevel1 fall through the switch and do nothing
            // for this element.
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    runStart(build);
                    break;
                case ProjectDataGeneratorPass.GenerateLevel1:
                    runGenerate(build);
                    break;
            }
        }
        public void Clean()
        {
            if (_refs   != null) { _refs.Clean();   }
            if (_params != null) { _params.Clean(); }
        }
        /// <summary>
        /// Forwards to the two containers but keeps _options, so ShowEditForm and runStart can
        /// still reach the options afterwards.
        /// </summary>
        public void Remove()
        {
            if (_refs   != null) { _refs.Remove();   }
            if (_params != null) { _params.Remove(); }
        }
        /// <summary>
        /// Snapshots the options into the parameter list so the generate pass works from one set of
        /// values; with no options object it only sets the error flag and leaves earlier parameter
        /// values as they were.
        /// </summary>
        private void runStart(ProjectBuild build)
        {
                // Check status
            if (_options != null)
            {
                    // Clear error flag
                _buildError = false;

                    // Pass-thru values
                _params.SetValueBoolean("ETH.FLG.ENABLE",             _options.IsEnabled);
                _params.SetValueBoolean("ETH.FLG.DHCP",               _options.IsDHCPEnabled);
                _params.SetValueBoolean("ETH.FLG.WEB",                _options.IsWebServerEnabled);
                // Web authentication is flagged only when it is enabled and a user name is set;
                // enabled with a null ServerUser gives false.
                _params.SetValueBoolean("ETH.FLG.WEB.AUTH",           _options.IsServerAuthEnabled && _options.ServerUser != null);
                _params.SetValueBoolean("ETH.FLG.WEB.SD",             _options.IsWebSDEnabled);
                _params.SetValueBoolean("ETH.FLG.MBUS.SERVER",        _options.IsModbusServerEnabled);
                _params.SetValueBoolean("ETH.FLG.MBUS.CLIENT",        _options.IsModbusClientEnabled);
                _params.SetValueBoolean("ETH.FLG.FTP.SERVER",         _options.IsFTPServerEnabled);
                _params.SetValueBoolean("ETH.FLG.FTP.CLIENT",         _options.IsFTPClientEnabled);
                _params.SetValueBoolean("ETH.FLG.SMTP.CLIENT",        _options.IsSMTPClientEnabled);
                // The NTP client flag needs the client enabled and at least one server address:
                // enabled with server 1 null and server 2 set gives true, while enabled with both
                // null gives false.
                _params.SetValueBoolean("ETH.FLG.NTP.CLIENT",         _options.IsNTPClientEnabled  && (_options.NTPServer1IpAddress != null || _options.NTPServer2IpAddress != null));
                _params.SetValueBoolean("ETH.FLG.HTTP.CLIENT",        _options.IsHTTPClientEnabled);
                _params.SetValue(       "ETH.IP.ADDR",                _options.ServerAddress);
                _params.SetValue(       "ETH.IP.MASK",                _options.SubnetMask);
                _params.SetValue(       "ETH.IP.GATEWAY",             _options.GatewayAddress);
                _params.SetValue(       "ETH.IP.DNS",                 _options.DnsAddress);
                _params.SetValue(       "ETH.AUTH.USER",              _options.ServerUser);
                _params.SetValue(       "ETH.AUTH.PASS",              _options.ServerPass);
                _params.SetValue(       "NTP.REMOTE.SERVER.IP.ADDR", 0, _options.NTPServer1IpAddress);
                _params.SetValue(       "NTP.REMOTE.SERVER.IP.ADDR", 1, _options.NTPServer2IpAddress);
                _params.SetValueU16(    "MBUS.LOCAL.SERVER.PORT",     (uint)_options.ModbusServerPort);
                _params.SetValueU16(    "MBUS.LOCAL.CLIENT.PORT",     (uint)_options.ModbusClientPort);
                _params.SetValueU16(    "FTP.LOCAL.SERVER.CTRL.PORT", (uint)_options.FTPServerCtrlPort);
                _params.SetValueU16(    "FTP.LOCAL.SERVER.DATA.PORT", (uint)_options.FTPServerDataPort);
            }
            else
            {
                    // Error
                _buildError = true;
            }
        }
        /// <summary>
        /// Emits nothing if runStart recorded an error or the build's publish options have Ethernet
        /// output turned off.
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            if (!_buildError)
            {
                    // Step-by-step generatation
                if (build.Settings.PublishOption.OPT_ETH)
                {
                    // ETHERNET CONFIGURATION FLAGS
                    uint u32 = 0;
                    // Each true flag ORs in the value the build resolves for the matching symbol
                    // name, so bit positions come from the build, not from this class. Example:
                    // with only DHCP and ENABLE true the word is ETH_CFG_FLG_DHCP |
                    // ETH_CFG_FLG_ENABLE; with every flag false it is 0.
                    if (_params.GetValueBoolean("ETH.FLG.DHCP"))           { u32 |= build.GetSymbolU32("ETH_CFG_FLG_DHCP");           }

                    if (_params.GetValueBoolean("ETH.FLG.WEB"))            { u32 |= build.GetSymbolU32("ETH_CFG_FLG_WEB");            }
                    if (_params.GetValueBoolean("ETH.FLG.WEB.AUTH"))       { u32 |= build.GetSymbolU32("ETH_CFG_FLG_WEB_AUTH");       }
                    if (_params.GetValueBoolean("ETH.FLG.WEB.SD"))         { u32 |= build.GetSymbolU32("ETH_CFG_FLG_WEB_SD");         }

                    if (_params.GetValueBoolean("ETH.FLG.MBUS.SERVER"))    { u32 |= build.GetSymbolU32("ETH_CFG_FLG_MBUS_SERVER");    }
                    if (_params.GetValueBoolean("ETH.FLG.MBUS.CLIENT"))    { u32 |= build.GetSymbolU32("ETH_CFG_FLG_MBUS_CLIENT");    }

                    if (_params.GetValueBoolean("ETH.FLG.FTP.SERVER"))     { u32 |= build.GetSymbolU32("ETH_CFG_FLG_FTP_SERVER");     }
                    if (_params.GetValueBoolean("ETH.FLG.FTP.CLIENT"))     { u32 |= build.GetSymbolU32("ETH_CFG_FLG_FTP_CLIENT");     }

                    if (_params.GetValueBoolean("ETH.FLG.SMTP.CLIENT"))    { u32 |= build.GetSymbolU32("ETH_CFG_FLG_SMTP_CLIENT");    }
                    if (_params.GetValueBoolean("ETH.FLG.NTP.CLIENT"))     { u32 |= build.GetSymbolU32("ETH_CFG_FLG_NTP_CLIENT");     }
                    if (_params.GetValueBoolean("ETH.FLG.HTTP.CLIENT"))    { u32 |= build.GetSymbolU32("ETH_CFG_FLG_HTTP_CLIENT");    }

                    if (_params.GetValueBoolean("ETH.FLG.ENABLE"))         { u32 |= build.GetSymbolU32("ETH_CFG_FLG_ENABLE");         }
                    // The flags tag is the one Ethernet tag emitted without a ContainsValue check,
                    // so it appears, even as 0, whenever the gate above passes.
                    build.GenerateTag(this, "cfg.eth", ".flags", DataHelper.ParamU32(u32));

                    // ETHERNET INTERFACE TIMEOUT VALUE...
                    if (_params.ContainsValue("ETH.TIMEOUT")) { build.GenerateTag(this, "cfg.eth", ".timeout", _params.GetValue("ETH.TIMEOUT")); }

                    // ETHERNET IP ADDRESS CONFIGURATION
                    if (_params.ContainsValue("ETH.IP.ADDR"))    { build.GenerateTag(this, "cfg.eth", ".ip_addr",    DataHelper.ParamIpAddress(_params.GetValue("ETH.IP.ADDR"))); }
                    // Address parameters pass through ParamIpAddress before emission, while
                    // timeouts, credentials and ports are emitted as the stored parameter value.
                    if (_params.ContainsValue("ETH.IP.MASK"))    { build.GenerateTag(this, "cfg.eth", ".ip_mask",    DataHelper.ParamIpAddress(_params.GetValue("ETH.IP.MASK"))); }
                    if (_params.ContainsValue("ETH.IP.GATEWAY")) { build.GenerateTag(this, "cfg.eth", ".ip_gateway", DataHelper.ParamIpAddress(_params.GetValue("ETH.IP.GATEWAY"))); }
                    if (_params.ContainsValue("ETH.IP.DNS"))     { build.GenerateTag(this, "cfg.eth", ".ip_dns",     DataHelper.ParamIpAddress(_params.GetValue("ETH.IP.DNS"))); }

                    // LOCAL SERVER CREDENTIALS
                    if (_params.ContainsValue("ETH.AUTH.USER")) { build.GenerateTag(this, "cfg.eth", ".auth_user", _params.GetValue("ETH.AUTH.USER")); }
                    // runStart writes user and password straight from ServerUser and ServerPass
                    // whether or not web authentication is flagged, so these tags do not depend on
                    // the WEB.AUTH bit.
                    if (_params.ContainsValue("ETH.AUTH.PASS")) { build.GenerateTag(this, "cfg.eth", ".auth_pass", _params.GetValue("ETH.AUTH.PASS")); }

                    // LOCAL MODBUS SERVER PORT
                    if (_params.ContainsValue("MBUS.LOCAL.SERVER.PORT"))     { build.GenerateTag(this, "cfg.eth.mbus_local_server", ".port",       _params.GetValue("MBUS.LOCAL.SERVER.PORT"));      }
                    // Modbus server and client settings go into separate tag groups,
                    // cfg.eth.mbus_local_server and cfg.eth.mbus_local_client, which reuse member
                    // names such as .port and .conn_tout.
                    if (_params.ContainsValue("MBUS.LOCAL.SERVER.CONN.TOUT")) { build.GenerateTag(this, "cfg.eth.mbus_local_server", ".conn_tout",  _params.GetValue("MBUS.LOCAL.SERVER.CONN.TOUT")); }
                    if (_params.ContainsValue("MBUS.LOCAL.SERVER.SEND.TOUT")) { build.GenerateTag(this, "cfg.eth.mbus_local_server", ".send_tout",  _params.GetValue("MBUS.LOCAL.SERVER.SEND.TOUT")); }
                    if (_params.ContainsValue("MBUS.LOCAL.SERVER.RECV.TOUT")) { build.GenerateTag(this, "cfg.eth.mbus_local_server", ".recv_tout",  _params.GetValue("MBUS.LOCAL.SERVER.RECV.TOUT")); }

                    // LOCAL MODBUS CLIENT PORT
                    if (_params.ContainsValue("MBUS.LOCAL.CLIENT.PORT"))     { build.GenerateTag(this, "cfg.eth.mbus_local_client", ".port",      _params.GetValue("MBUS.LOCAL.CLIENT.PORT"));      }
                    if (_params.ContainsValue("MBUS.LOCAL.CLIENT.DELAY"))    { build.GenerateTag(this, "cfg.eth.mbus_local_client", ".delay",     _params.GetValue("MBUS.LOCAL.CLIENT.DELAY"));     }
                    if (_params.ContainsValue("MBUS.LOCAL.CLIENT.CONN.TOUT")) { build.GenerateTag(this, "cfg.eth.mbus_local_client", ".conn_tout", _params.GetValue("MBUS.LOCAL.CLIENT.CONN.TOUT")); }
                    if (_params.ContainsValue("MBUS.LOCAL.CLIENT.RECV.TOUT")) { build.GenerateTag(this, "cfg.eth.mbus_local_client", ".recv_tout", _params.GetValue("MBUS.LOCAL.CLIENT.RECV.TOUT")); }

                    // LOCAL FTP SERVER PORT
                    if (_params.ContainsValue("FTP.LOCAL.SERVER.CTRL.PORT")) { build.GenerateTag(this, "cfg.eth.ftp_local_server", ".ctrl_port", _params.GetValue("FTP.LOCAL.SERVER.CTRL.PORT")); }
                    // The FTP control and data ports are emitted independently, so either can
                    // appear without the other.
                    if (_params.ContainsValue("FTP.LOCAL.SERVER.DATA.PORT")) { build.GenerateTag(this, "cfg.eth.ftp_local_server", ".data_port", _params.GetValue("FTP.LOCAL.SERVER.DATA.PORT")); }

                    // NTP REMOTE SERVERS
                    if (_params.ContainsValue("NTP.REMOTE.SERVER.IP.ADDR", 0))
                    { build.GenerateTag(this, "cfg.eth.ntp_remote_server", ".ip_addr", 0, DataHelper.ParamIpAddress(_params.GetValue("NTP.REMOTE.SERVER.IP.ADDR", 0))); }
                    // Both NTP servers share tag group and member name and are told apart by the
                    // index argument of the indexed GenerateTag overload; each slot is checked on
                    // its own, so one server can be emitted without the other.
                    if (_params.ContainsValue("NTP.REMOTE.SERVER.IP.ADDR", 1))
                    { build.GenerateTag(this, "cfg.eth.ntp_remote_server", ".ip_addr", 1, DataHelper.ParamIpAddress(_params.GetValue("NTP.REMOTE.SERVER.IP.ADDR", 1))); }
                }
            }
        }
    }
}
