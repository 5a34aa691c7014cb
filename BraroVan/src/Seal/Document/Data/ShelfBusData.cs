/*
 * Presents the controller's Modbus master bus as element data for the project build and the edit
 * dialog. The constructor registers build parameters for the retry count and for each RS485 and
 * Ethernet channel the manager reports. It also registers configuration and build parameters for
 * the MODBUS.START and MODBUS.STOP commands and binds commands to them. The build calls Generate
 * pass by pass: Start writes the parameter values from the manager's channel settings and sets a
 * shared error flag, GenerateLevel1 generates tags only if Start succeeded, and GenerateLevel2
 * builds the register map. Update and Init put the commands into the fast list only while the
 * manager is enabled.
 */
using System;
using System.Collections.Generic;
using Seal.Document.RtuWrappers;
using Seal.Document.ModbusMaster;
using Seal.Elements;
using Seal.Elements.Shelf;
using Seal.Windows.Edit;
using Seal.Workspace;
using Seal.Document.Application;

namespace Seal.Document.Data
{
  public class ShelfBusData : IElementData
  {
    ShelfElement _item;

    /// <summary>
    /// Cast from the shelf item's wrapper in the constructor; any other wrapper type throws
    /// InvalidCastException there.
    /// </summary>
    CtrlModbusWrapper _wrapper;

    DataOrderTopic _ordertopic;

    /// <summary>
    /// Both descriptions are built once in the constructor from the wrapper's label and description
    /// and are not refreshed afterwards.
    /// </summary>
    string _shortDescription;

    string _longDescription;

    /// <summary>
    /// Cleared by runStart only when a wrapper is present; while it is set, runGenerate skips tag
    /// generation.
    /// </summary>
    bool _buildError;

    ElementDataReferenceList _refs;
    ElementDataParamList _params;

    MasterModbusModel _mngr;

    List<ControlCommand> _commands;

    public ShelfBusData(ShelfElement item, MasterModbusModel mngr)
    {
      _item = item;
      _mngr = mngr;
      _wrapper = (CtrlModbusWrapper)item.Wrapper;

      _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_SHELF, ProjectBuild.SUB_WEIGHT_SHELF_BUS, 0, 0);
      _shortDescription = string.Format(Properties.Resources.FormatModbusShortDescription, _wrapper.Description);
      _longDescription = string.Format(Properties.Resources.FormatModbusLongDescription, _wrapper.Label, _wrapper.Description);
      _refs = new ElementDataReferenceList();
      _params = new ElementDataParamList();

      // Parameters are registered here without values; runStart fills them for the same channel
      // counts on each Start pass.
      _params.AddBuild("COM.NOANSW.RETRIES", null);

      // Each channel index gets its own group; with two RS485 channels, for example, the ten RS485
      // names are registered once for index 0 and once for index 1.
      for (int i = 0; i < _mngr.Rs485Channels; i++)
      {
        _params.AddBuild("RS485.FLG.PARITY", i, null);
        _params.AddBuild("RS485.FLG.PARITY.EVEN", i, null);
        _params.AddBuild("RS485.FLG.2STOP", i, null);
        _params.AddBuild("RS485.FLG.SET", i, null);
        _params.AddBuild("RS485.FLG.SLOW", i, null);
        _params.AddBuild("RS485.FLG.TEST", i, null);
        _params.AddBuild("RS485.FLG.ENABLE", i, null);
        _params.AddBuild("RS485.BAUD", i, null);
        _params.AddBuild("RS485.TIMEOUT", i, null);
        _params.AddBuild("RS485.DELAY", i, null);
      }
      for (int i = 0; i < _mngr.EthChannels; i++)
      {
        _params.AddBuild("TCP.FLAGS", i, null);
        _params.AddBuild("TCP.PORT", i, null);
        _params.AddBuild("TCP.IP.ADDR", i, null);
      }

      _commands = new List<ControlCommand>();

      // k++ runs even when an action is missing, so STOP always keeps index 1 and its own
      // parameter slots.
      int k = 0;
      createStaticCommand(k++, _wrapper.GetGlobalActionWrapper("MODBUS.START"));
      createStaticCommand(k++, _wrapper.GetGlobalActionWrapper("MODBUS.STOP"));
    }

    public void Update()
    {
      if (_commands != null)
      {
        bool isEnabled = _mngr.IsEnabled;
        foreach (ControlCommand cmd in _commands) cmd.IsInFastList = isEnabled;
      }
    }

    public string Interface { get { return _wrapper.TypeName; } }

    public DataOrderTopic OrderTopic { get { return _ordertopic; } }

    public string Name { get { return _wrapper.Name; } }

    public string Label { get { return _wrapper.Label; } }

    public string ShortDescription { get { return _shortDescription; } }

    public string LongDescription { get { return _longDescription; } }

    public ElementDataReferenceList References { get { return _refs; } }

    public ElementDataParamList Params { get { return _params; } }

    public void Init()
    {
      if (_commands != null)
      {
        bool isEnabled = _mngr.IsEnabled;

        foreach (ControlCommand cmd in _commands)
        {
          // Init re-reads each command's fast parameter before applying the enabled state; Update
          // only applies the state.
          cmd.ReadFastParam();
          cmd.IsInFastList = isEnabled;
        }
      }
    }

    public void ShowEditForm()
    { 
      // Does nothing while another edit form holds the lock.
      if (!WorkspaceManager.Windows.IsLockedEditForm())
      {
        ModbusDataForm form = new ModbusDataForm(_item.Model.Document, this);
        WorkspaceManager.Windows.ShowDialogEditForm(form);
      }
    }

    public int CompareTo(IElementData data)
    {
      if (_ordertopic == null) return 1;
      if (data.OrderTopic == null) return -1;
      return _ordertopic.CompareTo(data.OrderTopic);
    }

    public void Generate(ProjectBuild build, DataGeneratorPass pass)
    {
      switch (pass)
      {
        case DataGeneratorPass.Start:
          runStart(build); break;

        case DataGeneratorPass.GenerateLevel1:
          runGenerate(build); break;

        case DataGeneratorPass.GenerateLevel2:
          // The register map is built in the second generate level, after the first level has
          // generated the tags.
          if (_wrapper != null) _wrapper.BuildRegistersMap(build);
          break;
      }
    }

    public void Clear()
    {
      if (_refs != null) _refs.Clear();
      if (_params != null) _params.Clear();
    }

    public void Remove()
    {
      if (_refs != null)
      {
        _refs.Remove();
        _refs = null;
      }

      if (_params != null)
      {
        _params.Remove();
        _params = null;
      }

      _wrapper = null;
      _item = null;
      _shortDescription = null;
      _longDescription = null;
    }

    void createStaticCommand(int n, BaseActionWrapper action)
    {
      if (action != null)
      {
        // Flags and alias are configuration parameters and the action is a build parameter; the
        // same names and index are passed to AllocCommand so that the command is bound to these
        // slots.
        _params.AddConfig("COMMAND.FLGS", n, null);
        _params.AddConfig("COMMAND.ALIAS", n, null);
        _params.AddBuild("COMMAND.ACTION", n, null);

        ControlCommand cmd = _item.Model.Document.ApplicationSettings.AllocCommand(action, true, this, "COMMAND.FLGS", "COMMAND.ACTION", "COMMAND.ALIAS", n);
        _commands.Add(cmd);
      }
    }

    void runStart(ProjectBuild build)
    {
      // Clean is called before the wrapper check, so it runs on every Start pass, including one
      // that fails.
      _params.Clean();

      if (_wrapper != null)
      {
        _buildError = false;

        // Only the low byte is kept; for example, 300 retries become 300 & 0xFF = 44.
        _params.SetValueU8("COM.NOANSW.RETRIES", (uint)(_mngr.NoAnswerRetries & 0xFF));

        int n = 0;

        for (int i = 0; i < _mngr.Rs485Channels; i++)
        {
          ModbusChannel chnl = _mngr.GetRs485Channel(n);
          if (chnl != null && chnl.IsEnabled)
          {
            // flag records whether parity Id 1 or 2, a stop-bit choice or a baud rate was
            // selected, and it becomes RS485.FLG.SET. For example, choosing only a baud rate still
            // gives SET true.
            bool flag = false;

            if (chnl.SelectedParity != null)
            {
              // Parity Id 1 sets PARITY with EVEN cleared, Id 2 sets both, and any other Id clears
              // both without raising flag; a null parity leaves both untouched.
              if (chnl.SelectedParity.Id == 1)
              {
                flag = true;
                _params.SetValueBoolean("RS485.FLG.PARITY", i, true);
                _params.SetValueBoolean("RS485.FLG.PARITY.EVEN", i, false);
              }
              else if (chnl.SelectedParity.Id == 2)
              {
                flag = true;
                _params.SetValueBoolean("RS485.FLG.PARITY", i, true);
                _params.SetValueBoolean("RS485.FLG.PARITY.EVEN", i, true);
              }
              else
              {
                _params.SetValueBoolean("RS485.FLG.PARITY", i, false);
                _params.SetValueBoolean("RS485.FLG.PARITY.EVEN", i, false);
              }
            }

            if (chnl.SelectedStopBits != null)
            {
              flag = true;
              // Any stop-bit Id other than 0 means two stop bits.
              _params.SetValueBoolean("RS485.FLG.2STOP", i, chnl.SelectedStopBits.Id != 0);
            }
            else _params.SetValueBoolean("RS485.FLG.2STOP", i, false);

            if (chnl.SelectedBaudRate != null)
            {
              flag = true;
              // The baud rate's Id is written, not the rate itself; when no rate is selected, 0 is
              // written.
              _params.SetValueU8("RS485.BAUD", i, (uint)chnl.SelectedBaudRate.Id);
            }
            else _params.SetValueU8("RS485.BAUD", i, 0);

            _params.SetValueBoolean("RS485.FLG.SET", i, flag);
            // An enabled channel is always marked enabled, whatever its other selections.
            _params.SetValueBoolean("RS485.FLG.ENABLE", i, true);
            _params.SetValueU16("RS485.TIMEOUT", i, chnl.BusRs485Timeout);
            _params.SetValueU16("RS485.DELAY", i, chnl.BusRs485Delay);
          }
          else
          {
            // A missing or disabled channel zeroes every one of its fields, so each registered
            // index still gets a value.
            _params.SetValueBoolean("RS485.FLG.PARITY", i, false);
            _params.SetValueBoolean("RS485.FLG.PARITY.EVEN", i, false);
            _params.SetValueBoolean("RS485.FLG.2STOP", i, false);
            _params.SetValueBoolean("RS485.FLG.SET", i, false);
            _params.SetValueBoolean("RS485.FLG.ENABLE", i, false);
            _params.SetValueU8("RS485.BAUD", i, 0);
            _params.SetValueU16("RS485.TIMEOUT", i, 0);
            _params.SetValueU16("RS485.DELAY", i, 0);
          }

          n++;
        }

        for (int i = 0; i < _mngr.EthChannels; i++)
        {
          ModbusChannel chnl = _mngr.GetEthChannel(n);
          if (chnl != null && chnl.IsEnabled)
          {
            // For enabled Ethernet channels the flags stay 0; only the port and the IP address
            // come from the channel.
            _params.SetValueU16("TCP.FLAGS", i, 0);
            _params.SetValueU16("TCP.PORT", i, chnl.BusEthPort);
            _params.SetValueIpAddress("TCP.IP.ADDR", i, chnl.SelectedIpAddress);
          }
          else
          {
            _params.SetValueU16Hex("TCP.FLAGS", i, 0);
            _params.SetValueU16("TCP.PORT", i, 0);
            _params.SetValueU32("TCP.IP.ADDR", i, 0);
          }

          n++;
        }
      }
      else _buildError = true;
    }

    void runGenerate(ProjectBuild build)
    {
      // Tags are generated only after a successful Start pass and only when the OPT_CTRL publish
      // option is set.
      if (!_buildError && build.Settings.PublishOption.OPT_CTRL) _wrapper.GenerateTags(build, this);
    }
  }
}
