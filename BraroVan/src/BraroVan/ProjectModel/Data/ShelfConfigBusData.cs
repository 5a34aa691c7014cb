/*
 * Holds the bus-master communication settings of a shelf item as build parameters and turns them
 * into configuration tags during a project build. The constructor declares one parameter set per
 * RS485 channel and per Ethernet channel. It also declares two fast-command slots whose commands
 * carry the master Modbus enable and disable actions. Generate runs in two passes: the Start pass
 * copies the current channel selections from the BusMasterModelManager into the parameters, and
 * the GenerateLevel1 pass reads them back to emit "cfg.coms.rs485" and "cfg.coms.tcp" tags. So
 * Start must run before GenerateLevel1 in each build. Update ties both commands' fast assignment
 * to whether the bus master is enabled.
 */
using System.Collections.Generic;

using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.Configs;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.DataForms;


namespace BraroVan.ProjectModel.Data
{
	public class ShelfConfigBusData : IProjectData
	{
        private ShelfItem                           _item;
		private string								_typename;
		private string								_name;
		private string								_label;
		private string								_shortDescription;
		private string								_longDescription;
		/// <summary>
		/// Reset to false at each Start pass; runGenerate emits tags only while it is false.
		/// </summary>
		private bool								_buildError;
		private ProjectDataReferenceList			_refs;
        private ProjectDataParamList                _params;

        private BusMasterModelManager               _mngr;
        private List<ApplicationCommand>            _commands;

        public ShelfConfigBusData(ShelfItem item, string name, string label, string shortdesc,
                                  string longdesc, BusMasterModelManager mngr)
        {
            _item = item;
            _mngr = mngr;
            // The type name and the instance name both come from the same argument.
            _typename = name;
            _name = name;
            _label = label;
            _shortDescription = shortdesc;
            _longDescription = longdesc;
            _refs = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();
            // Each RS485 channel index gets the same ten parameter keys, so a parameter is
            // addressed by key plus channel index; two channels give twenty entries.
            for (int i = 0; i < _mngr.Rs485Channels; i++)
            {
                _params.AddBuild("RS485.FLG.PARITY", i, null);
                _params.AddBuild("RS485.FLG.PARITY.EVEN", i, null);
                _params.AddBuild("RS485.FLG.2STOP", i, null);
                _params.AddBuild("RS485.FLG.SET", i, null);
                _params.AddBuild("RS485.FLG.SLOW", i, null);
                _params.AddBuild("RS485.FLG.CLIENT", i, null);
                _params.AddBuild("RS485.FLG.ENABLE", i, null);
                _params.AddBuild("RS485.BAUD", i, null);
                _params.AddBuild("RS485.TIMEOUT", i, null);
                _params.AddBuild("RS485.DELAY", i, null);
            }
            // Three keys per Ethernet channel, indexed from 0 independently of the RS485 channels.
            for (int i = 0; i < _mngr.EthChannels; i++)
            {
                _params.AddBuild("TCP.FLAGS", i, null);
                _params.AddBuild("TCP.PORT", i, null);
                _params.AddBuild("TCP.IP.ADDR", i, null);
            }
            _commands = new List<ApplicationCommand>();
            // j indexes the fast-command slots. Slot 0 holds ENABLE and slot 1 holds DISABLE, each
            // with its own FAST.FLGS config parameter and FAST.ACTION build parameter.
            int j = 0;
            _params.AddConfig("FAST.FLGS", j, null);
            _params.AddBuild("FAST.ACTION", j, null);
            ApplicationCommand cmd = _item.Model.Project.ApplicationModel.AllocCommand("ENABLE",
                this, "FAST.FLGS", "FAST.ACTION", j);
            // The command's code is the RTU action that switches master Modbus on; the DISABLE
            // command below gets the off action.
            cmd.SetCode(_item.Model.Project.RtuModel.ActionHelper.GetMasterModbusEnableAction(true));
            _commands.Add(cmd);
            j++;
            _params.AddConfig("FAST.FLGS", j, null);
            _params.AddBuild("FAST.ACTION", j, null);
            cmd = _item.Model.Project.ApplicationModel.AllocCommand("DISABLE",
                this, "FAST.FLGS", "FAST.ACTION", j);
            cmd.SetCode(_item.Model.Project.RtuModel.ActionHelper.GetMasterModbusEnableAction(false));
            _commands.Add(cmd);
            j++;
        }

        /// <summary>
        /// Both commands follow the bus master's IsEnabled: they are assigned to the fast slots
        /// when it is enabled and unassigned otherwise.
        /// </summary>
        public void Update()
        {
            if (_commands != null)
            {
                bool isEnabled = _mngr.IsEnabled;
                foreach (ApplicationCommand cmd in _commands)
                {
                    cmd.IsAssignedToFast = isEnabled;
                }
            }
        }

		public string TypeName { get { return _typename; } }
		public string Name { get { return _name; } }
		public string Label { get { return _label; } }
		public string ShortDescription { get { return _shortDescription; } }
		public string LongDescription { get { return _longDescription; } }
		public ProjectDataReferenceList References { get { return _refs; } }
		public ProjectDataParamList Params { get { return _params; } }

		/// <summary>
		/// Nothing to initialise, since the parameters and commands are all set up in the
		/// constructor.
		/// </summary>
		public void Init()
		{
        }

		public void ShowEditForm()
		{
            // Opens the bus form only when the window manager has no locked edit form; otherwise
            // the call does nothing.
            if (!_item.Model.Project.WindowManager.IsLockedEditForm())
            {
                BusDataForm form = new BusDataForm(_item.Model.Project, this);
                _item.Model.Project.WindowManager.ShowEditForm(form);
            }
		}

        /// <summary>
        /// Passes other than Start and GenerateLevel1 are ignored.
        /// </summary>
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
		{
			switch (pass)
			{
				case ProjectDataGeneratorPass.Start:
					runStart(build);
					break;
				case ProjectDataGeneratorPass.GenerateLevel1:
					runGenerate(build);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Forwards cleaning to the reference list and then the parameter list, each only if
		/// present.
		/// </summary>
		public void Clean()
		{
			if (_refs != null)
			{
				_refs.Clean();
			}
            if (_params != null)
            {
                _params.Clean();
            }
		}

		public void Remove()
		{
			if (_refs != null)
			{
				_refs.Remove();
			}
            if (_params != null)
            {
                _params.Remove();
            }
		}

        private void runStart(ProjectBuild build)
        {
            _buildError = false;
            // busIdx keeps counting across both loops, so the channel lookups use one continuous
            // index while the parameters stay indexed per type by i. With two RS485 channels and
            // one Ethernet channel, the RS485 lookups use 0 and 1 and the Ethernet lookup uses 2.
            int busIdx = 0;
            for (int i = 0; i < _mngr.Rs485Channels; i++)
            {
                BusMasterChannel chn = _mngr.GetRs485Channel(busIdx);
                if (chn != null && chn.IsEnabled)
                {
                    bool isSet = false;
                    // Parity id 1 sets parity with even off, id 2 sets parity with even on, and
                    // any other id clears both. With no parity selected, neither value is written
                    // in this pass.
                    if (chn.SelectedParity != null) 
                    {
                        if (chn.SelectedParity.Id == 1)
                        {
                            isSet = true;
                            _params.SetValueBoolean("RS485.FLG.PARITY", i, true);
                            _params.SetValueBoolean("RS485.FLG.PARITY.EVEN", i, false);
                        }
                        else if (chn.SelectedParity.Id == 2)
                        {
                            isSet = true;
                            _params.SetValueBoolean("RS485.FLG.PARITY", i, true);
                            _params.SetValueBoolean("RS485.FLG.PARITY.EVEN", i, true);
                        }
                        else
                        {
                            _params.SetValueBoolean("RS485.FLG.PARITY", i, false);
                            _params.SetValueBoolean("RS485.FLG.PARITY.EVEN", i, false);
                        }
                    }
                    // Any stop-bit id other than 0 means two stop bits.
                    if (chn.SelectedStopBits != null)
                    {
                        isSet = true;
                        _params.SetValueBoolean("RS485.FLG.2STOP", i, (chn.SelectedStopBits.Id != 0));
                    }
                    else
                    {
                        _params.SetValueBoolean("RS485.FLG.2STOP", i, false);
                    }
                    if (chn.SelectedBaudRate != null)
                    {
                        isSet = true;
                        // The baud rate's id, not a rate, is stored as an 8-bit value.
                        _params.SetValueU8("RS485.BAUD", i, (uint)chn.SelectedBaudRate.Id);
                    }
                    else
                    {
                        _params.SetValueU8("RS485.BAUD", i, 0);
                    }
                    // SET is true when parity id 1 or 2, a stop-bit choice or a baud choice was
                    // found, so a channel with only a baud selection still gets SET.
                    _params.SetValueBoolean("RS485.FLG.SET", i, isSet);
                    _params.SetValueBoolean("RS485.FLG.ENABLE", i, true);
                    _params.SetValueU16("RS485.TIMEOUT", i, chn.BusRs485Timeout);
                    _params.SetValueU16("RS485.DELAY", i, chn.BusRs485Delay);
                }
                else
                {
                    // Disabled or missing channels get every written value cleared or zeroed, so
                    // the generate pass emits zero flags and zero values for them.
                    _params.SetValueBoolean("RS485.FLG.PARITY", i, false);
                    _params.SetValueBoolean("RS485.FLG.PARITY.EVEN", i, false);
                    _params.SetValueBoolean("RS485.FLG.2STOP", i, false);
                    _params.SetValueBoolean("RS485.FLG.SET", i, false);
                    _params.SetValueBoolean("RS485.FLG.ENABLE", i, false);
                    _params.SetValueU8("RS485.BAUD", i, 0);
                    _params.SetValueU16("RS485.TIMEOUT", i, 0);
                    _params.SetValueU16("RS485.DELAY", i, 0);
                }
                busIdx++;
            }
            for (int i = 0; i < _mngr.EthChannels; i++)
            {
                // Looked up by the continuous index, which starts after the last RS485 channel.
                BusMasterChannel chn = _mngr.GetEthChannel(busIdx);
                if (chn != null && chn.IsEnabled)
                {
                    _params.SetValueU16("TCP.FLAGS", i, 0);
                    _params.SetValueU16("TCP.PORT", i, chn.BusEthPort);
                    _params.SetValueIpAddress("TCP.IP.ADDR", i, chn.SelectedIpAddress);
                }
                else
                {
                    _params.SetValueU16Hex("TCP.FLAGS", i, 0);
                    _params.SetValueU16("TCP.PORT", i, 0);
                    _params.SetValueU32("TCP.IP.ADDR", i, 0);
                }
                busIdx++;
            }
        }

        private void runGenerate(ProjectBuild build)
        {
            // Only with the OPT_CTRL publish option does this pass emit tags.
            if (!_buildError && build.Settings.PublishOption.OPT_CTRL)
            {
                for (int i = 0; i < _mngr.Rs485Channels; i++)
                {
                    // Each true flag ORs in the bit value of its build symbol. An enabled channel
                    // with even parity and a baud selection gives PARITY | PARITY_EVEN | SET |
                    // ENABLE.
                    uint flags = 0;
                    if (_params.GetValueBoolean("RS485.FLG.PARITY", i))
                    {
                        flags |= build.GetSymbolU32("RS485_CFG_FLG_PARITY");
                    }
                    if (_params.GetValueBoolean("RS485.FLG.PARITY.EVEN", i))
                    {
                        flags |= build.GetSymbolU32("RS485_CFG_FLG_PARITY_EVEN");
                    }
                    if (_params.GetValueBoolean("RS485.FLG.2STOP", i))
                    {
                        flags |= build.GetSymbolU32("RS485_CFG_FLG_2STOP");
                    }
                    if (_params.GetValueBoolean("RS485.FLG.SET", i))
                    {
                        flags |= build.GetSymbolU32("RS485_CFG_FLG_SET");
                    }
                    if (_params.GetValueBoolean("RS485.FLG.SLOW", i))
                    {
                        flags |= build.GetSymbolU32("RS485_CFG_FLG_SLOW");
                    }
                    if (_params.GetValueBoolean("RS485.FLG.CLIENT", i))
                    {
                        flags |= build.GetSymbolU32("RS485_CFG_FLG_CLIENT");
                    }
                    if (_params.GetValueBoolean("RS485.FLG.ENABLE", i))
                    {
                        flags |= build.GetSymbolU32("RS485_CFG_FLG_ENABLE");
                    }
                    // The flags tag is written for every channel as an 8-bit hex value. The baud,
                    // timeout and delay tags appear only if a value exists for that key and
                    // channel.
                    build.GenerateTag(this, "cfg.coms.rs485", i, ".flags", DataHelper.ParamU8Hex(flags));
                    if (_params.ContainsValue("RS485.BAUD", i))
                    {
                        build.GenerateTag(this, "cfg.coms.rs485", i, ".baud", _params.GetValue("RS485.BAUD", i));
                    }
                    if (_params.ContainsValue("RS485.TIMEOUT", i))
                    {
                        build.GenerateTag(this, "cfg.coms.rs485", i, ".timeout", _params.GetValue("RS485.TIMEOUT", i));
                    }
                    if (_params.ContainsValue("RS485.DELAY", i))
                    {
                        build.GenerateTag(this, "cfg.coms.rs485", i, ".delay", _params.GetValue("RS485.DELAY", i));
                    }
                }
                for (int i = 0; i < _mngr.EthChannels; i++)
                {
                    // Each Ethernet tag is likewise emitted only when its value is present.
                    if (_params.ContainsValue("TCP.FLAGS", i))
                    {
                        build.GenerateTag(this, "cfg.coms.tcp", i, ".flags", _params.GetValue("TCP.FLAGS", i));
                    }
                    if (_params.ContainsValue("TCP.PORT", i))
                    {
                        build.GenerateTag(this, "cfg.coms.tcp", i, ".port", _params.GetValue("TCP.PORT", i));
                    }
                    if (_params.ContainsValue("TCP.IP.ADDR", i))
                    {
                        build.GenerateTag(this, "cfg.coms.tcp", i, ".ip_addr", _params.GetValue("TCP.IP.ADDR", i));
                    }
                }
            }
        }
    }
}
