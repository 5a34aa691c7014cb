/*
 * Models one bus-master channel, RS485 or Ethernet, which owns a list of hosts, keeps its serial
 * or socket settings and mirrors itself in an outliner tree node. A channel is built either from
 * explicit values, taking RS485 defaults from the manager, or from a CHANNEL XML element. In that
 * case the numeric suffix of Name re-seeds the static counter shared by all channels, so channels
 * created later get unused names. Hosts are added and removed through the channel, which registers
 * them with the manager and rebuilds the cached node's children. WriteToXml emits the attributes
 * the XML constructor reads, and Remove tears down hosts, node and references.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using System.Windows.Forms;

using BraroVan.RtuModel;


namespace BraroVan.ProjectModel.BusMaster
{
  /// <summary>
  /// Identity is Name ("BUS.n"). A null Label gives no tree node and forbids adding hosts.
  /// </summary>
  public class BusMasterChannel
  {

    #region Constructor

    /// <summary>
    /// Takes the next number from the shared static counter, so names run BUS.0, BUS.1 and so on in
    /// creation order. Serial settings come from the manager only for RS485; Ethernet channels keep
    /// port 502 and no IP address.
    /// </summary>
    public BusMasterChannel(BusMasterModelManager mngr, string label, string description, int busid, BusMasterComInterface comif, BusMasterComProtocol compro)
    {
      _mngr = mngr;
      _idx = _nextIdx++;
      _name = "BUS." + _idx.ToString();
      _label = label;
      _description = description;
      _busId = busid;
      _busInterface = comif;
      _busProtocol = compro;

      if (comif == BusMasterComInterface.RS485)
      {
        _selectedBaudRate = _mngr.GetDefaultBaudRate();
        _selectedParity = _mngr.GetDefaultParity();
        _selectedStopBits = _mngr.GetDefaultStopBits();
      }

      _hosts = new List<BusMasterHost>();
    }

    /// <summary>
    /// Missing attributes leave the field defaults (timeout 1, delay 1, port 502). When xml is null
    /// nothing is initialised, not even _hosts or the manager.
    /// </summary>
    public BusMasterChannel(BusMasterModelManager mngr, XmlNode xml)
    {
      if (xml != null)
      {
        _mngr = mngr;
        // Channels built by the other constructor keep IsNew true.
        IsNew = false;

        XmlElement elem = xml as XmlElement;
        XmlAttribute attrib = elem.Attributes["Name"];
        if (attrib != null)
        {
          _name = attrib.Value;
          if (_name != null && _name != String.Empty)
          {
            // "BUS.7" gives index 7 and, if the counter is at 7 or lower, moves it to 8 so later
            // channels do not reuse BUS.7. A name with no dot or with a non-numeric tail leaves
            // _idx at 0 and the counter unchanged.
            string[] nameparts = _name.Split(new char[] { '.' });
            int index;
            if ((nameparts.Length > 1) && (Int32.TryParse(nameparts[nameparts.Length - 1], out index) == true))
            {
              _idx = index;
              if (index >= _nextIdx)
              {
                _nextIdx = index + 1;
              }
            }
          }
        }
        else
        {
          // With no Name attribute the channel is numbered like a newly created one.
          _idx = _nextIdx++;
          _name = "BUS." + _idx.ToString();
        }

        attrib = elem.Attributes["Label"];
        if (attrib != null)
        {
          _label = attrib.Value;
        }

        attrib = elem.Attributes["BusId"];
        if ((attrib != null) && (attrib.Value != null))
        {
          _busId = DataHelper.ParseS32(attrib.Value);
        }

        attrib = elem.Attributes["Enabled"];
        if ((attrib != null) && (attrib.Value != null))
        {
          _isEnabled = DataHelper.ParseBoolean(attrib.Value);
        }

        attrib = elem.Attributes["BusInterface"];
        if ((attrib != null) && (attrib.Value != null))
        {
          _busInterface = BusMasterModelManager.ParseBusMasterComInterface(attrib.Value);
        }

        attrib = elem.Attributes["BusProtocol"];
        if ((attrib != null) && (attrib.Value != null))
        {
          _busProtocol = BusMasterModelManager.ParseBusMasterComProtocol(attrib.Value);
        }

        // Serial attributes are read only for RS485 and socket attributes only for ETH, so this
        // relies on BusInterface having been parsed above; attributes for the other interface are
        // ignored.
        if (_busInterface == BusMasterComInterface.RS485)
        {
          attrib = elem.Attributes["BaudRate"];
          if ((attrib != null) && (attrib.Value != null))
          {
            // The stored string is the Label that WriteToXml writes for the selected baud rate.
            _selectedBaudRate = _mngr.GetBaudRate(attrib.Value);
          }

          attrib = elem.Attributes["Parity"];
          if ((attrib != null) && (attrib.Value != null))
          {
            _selectedParity = _mngr.GetParity(attrib.Value);
          }

          attrib = elem.Attributes["StopBits"];
          if ((attrib != null) && (attrib.Value != null))
          {
            _selectedStopBits = _mngr.GetStopBits(attrib.Value);
          }

          attrib = elem.Attributes["Timeout"];
          if ((attrib != null) && (attrib.Value != null))
          {
            // Timeout and Delay are kept raw, in tenths of what SelectedTimeout and SelectedDelay
            // show.
            _selectedTimeout = DataHelper.ParseU32(attrib.Value);
          }

          attrib = elem.Attributes["Delay"];
          if ((attrib != null) && (attrib.Value != null))
          {
            _selectedDelay = DataHelper.ParseU32(attrib.Value);
          }
        }
        else if (_busInterface == BusMasterComInterface.ETH)
        {
          attrib = elem.Attributes["Port"];
          if ((attrib != null) && (attrib.Value != null))
          {
            _selectedPort = DataHelper.ParseU32(attrib.Value);
          }

          attrib = elem.Attributes["IpAddress"];
          IPAddress sip;
          // An unparsable address is ignored and leaves the address null, and WriteToXml then
          // omits IpAddress.
          if ((attrib != null) && (attrib.Value != null) && (IPAddress.TryParse(attrib.Value, out sip) == true))
          {
            _selectedIpAddress = sip;
          }
        }

        // GetElementsByTagName searches the whole subtree, and only the first DESCRIPTION found is
        // used.
        XmlNodeList list = elem.GetElementsByTagName("DESCRIPTION");
        if ((list != null) && (list[0] != null))
        {
          _description = list[0].InnerText;
        }

        _hosts = new List<BusMasterHost>();
        // HOST elements are found at any depth, including under the HOSTS wrapper that WriteToXml
        // writes. Each host is both kept here and registered with the manager.
        list = elem.GetElementsByTagName("HOST");
        if (list != null)
        {
          BusMasterHost host;
          foreach (XmlNode item in list)
          {
            host = new BusMasterHost(this, item);
            _hosts.Add(host);
            _mngr.AddHost(host);
          }
        }
      }
      return;
    }

    #endregion


    #region Properties

    public string Name
    {
      get { return _name; }
    }

    public string Label
    {
      get { return _label; }
      set { _label = value; }
    }

    public string Description
    {
      get { return _description; }
      set { _description = value; }
    }

    public bool IsEnabled
    {
      get { return _isEnabled; }
      set { _isEnabled = value; }
    }

    /// <summary>
    /// Chooses between the normal and the disabled icons in the outliner.
    /// </summary>
    public bool IsControlEnabled
    {
      get { return _isEnabled; }
    }

    public bool IsLinked
    {
      get { return (_hosts.Count > 0); }
    }

    /// <summary>
    /// Only Ethernet channels report true; RS485 channels cannot be deleted.
    /// </summary>
    public bool IsRemovable
    {
      get { return (_busInterface == BusMasterComInterface.ETH); }
    }

    /// <summary>
    /// True for RS485 and for ETH with ModbusBridge, and never while Label is null; for example an
    /// ETH channel using ModbusServer returns false.
    /// </summary>
    public bool IsAddHostAllowed
    {
      get
      {
        if (_label != null)
        {
          if (_busInterface == BusMasterComInterface.RS485)
          {
            return true;
          }
          else if ((_busInterface == BusMasterComInterface.ETH) && (_busProtocol == BusMasterComProtocol.ModbusBridge))
          {
            return true;
          }
        }
        return false;
      }
    }

    public int BusID
    {
      get { return _busId; }
      set { _busId = value; }
    }

    public BusMasterComInterface BusInterface
    {
      get { return _busInterface; }
    }

    public BusMasterComProtocol BusProtocol
    {
      get { return _busProtocol; }
    }

    /// <summary>
    /// Non-null only for an ETH ModbusServer channel holding exactly one host; with zero or several
    /// hosts it is null.
    /// </summary>
    public BusMasterHost TcpIpServerReference
    {
      get 
      { 
        if ((_busInterface == BusMasterComInterface.ETH) && (_busProtocol == BusMasterComProtocol.ModbusServer) && (_hosts != null) && (_hosts.Count == 1))
        {
          return _hosts[0];
        }

        return null;
      }
    }

    public BusMasterModelManager Manager
    {
      get { return _mngr; }
    }

    public ProjectManager Project
    {
      get { return _mngr.Project;}
    }

    #endregion

    #region Propeties (Selected)

    public UartBaudRate SelectedBaudRate
    {
      get { return _selectedBaudRate; }
      set { _selectedBaudRate = value; }
    }

    public UartParity SelectedParity
    {
      get { return _selectedParity; }
      set { _selectedParity = value; }
    }

    public UartStopBits SelectedStopBits
    {
      get { return _selectedStopBits; }
      set { _selectedStopBits = value; }
    }

    public uint BusEthPort
    {
      get { return _selectedPort; }
    }

    /// <summary>
    /// Decimal view of the port. The setter truncates toward zero (502.9 becomes 502), and a value
    /// outside the uint range throws OverflowException.
    /// </summary>
    public decimal SelectedPort
    {
      get { return (decimal)_selectedPort; }
      set { _selectedPort = (uint)value; }
    }

    public string SelectedIpAddress
    {
      get
      {
        if (_selectedIpAddress != null)
        {
          return _selectedIpAddress.ToString();
        }

        return "0.0.0.0";
      }
      set 
      {
        IPAddress sip;
        if (IPAddress.TryParse(value, out sip) == true)
        {
          _selectedIpAddress = sip;
        }
        else
        {
          _selectedIpAddress = null;
        }
      }
    }

    public uint BusRs485Timeout
    {
      get { return _selectedTimeout; }
    }

    /// <summary>
    /// Stored in tenths: raw 1 reads as 0.1, and setting 2.5 stores 25. Finer fractions are
    /// truncated, so 2.55 also stores 25.
    /// </summary>
    public decimal SelectedTimeout
    {
      get { return ((decimal)_selectedTimeout / 10); }
      set { _selectedTimeout = (uint)(value * 10); }
    }

    public uint BusRs485Delay
    {
      get { return _selectedDelay; }
    }

    /// <summary>
    /// Same tenths scaling as SelectedTimeout; the default raw 1 reads as 0.1.
    /// </summary>
    public decimal SelectedDelay
    {
      get { return ((decimal)_selectedDelay / 10); }
      set { _selectedDelay = (uint)(value * 10); }
    }

    #endregion


    #region Public

    /// <summary>
    /// Builds the node once and caches it, so later calls return the same node even if the state
    /// has changed; UpdateOutlinerTreeNode refreshes it. Returns null while Label is null. Tag
    /// points back to this channel.
    /// </summary>
    public TreeNode GetOutlinerTreeNode()
    {
      if ((_outlinerNode == null) && (_label != null))
      {
        _outlinerNode = new TreeNode(_label);
        _outlinerNode.ToolTipText = _description;

        // Any interface other than ETH gets the RS485 icons.
        if (IsControlEnabled == true)
        {
          if (_busInterface == BusMasterComInterface.ETH)
          {
            _outlinerNode.SelectedImageKey = "CHN.ETH";
            _outlinerNode.ImageKey = "CHN.ETH";
          }
          else
          {
            _outlinerNode.SelectedImageKey = "CHN.RS485";
            _outlinerNode.ImageKey = "CHN.RS485";
          }
        }
        else
        {
          if (_busInterface == BusMasterComInterface.ETH)
          {
            _outlinerNode.SelectedImageKey = "CHN.ETH.DISABLE";
            _outlinerNode.ImageKey = "CHN.ETH.DISABLE";
          }
          else
          {
            _outlinerNode.SelectedImageKey = "CHN.RS485.DISABLE";
            _outlinerNode.ImageKey = "CHN.RS485.DISABLE";
          }
        }

        // Hosts whose node is null are left out of the tree.
        if (_hosts != null)
        {
          TreeNode host = null;
          foreach (BusMasterHost item in _hosts)
          {
            host = item.GetOutlinerTreeNode();
            if (host != null)
            {
              _outlinerNode.Nodes.Add(host);
            }
          }
        }
        _outlinerNode.Tag = this;
      }

      return _outlinerNode;
    }

    /// <summary>
    /// Refreshes the tooltip, icon and children of the cached node in place; its Text stays as set
    /// at creation. Does nothing before GetOutlinerTreeNode has created the node.
    /// </summary>
    public void UpdateOutlinerTreeNode()
    {
      if (_outlinerNode != null)
      {

        _outlinerNode.ToolTipText = _description;

        if (IsControlEnabled == true)
        {
          if (_busInterface == BusMasterComInterface.ETH)
          {
            _outlinerNode.SelectedImageKey = "CHN.ETH";
            _outlinerNode.ImageKey = "CHN.ETH";
          }
          else
          {
            _outlinerNode.SelectedImageKey = "CHN.RS485";
            _outlinerNode.ImageKey = "CHN.RS485";
          }
        }
        else
        {
          if (_busInterface == BusMasterComInterface.ETH)
          {
            _outlinerNode.SelectedImageKey = "CHN.ETH.DISABLE";
            _outlinerNode.ImageKey = "CHN.ETH.DISABLE";
          }
          else
          {
            _outlinerNode.SelectedImageKey = "CHN.RS485.DISABLE";
            _outlinerNode.ImageKey = "CHN.RS485.DISABLE";
          }
        }

        if (_hosts != null)
        {
          // Children are cleared and re-added so that removed hosts disappear, and each host
          // refreshes its own node first.
          _outlinerNode.Nodes.Clear();

          TreeNode host = null;
          foreach (BusMasterHost item in _hosts)
          {
            item.UpdateOutlinerTreeNode();
            host = item.GetOutlinerTreeNode();
            if (host != null)
            {
              _outlinerNode.Nodes.Add(host);
            }
          }
        }
      }
    }

    /// <summary>
    /// With hosts attached, a rate is offered only if every host allows its value; one rejecting
    /// host drops that rate. With no hosts all manager rates are listed. Items are appended to
    /// whatever the combo already holds.
    /// </summary>
    public void PopulateBaudRateCombo(ComboBox ctrl)
    {
      if ((_hosts != null) && (_hosts.Count > 0))
      {
        bool ok;
        foreach (UartBaudRate baud in _mngr.UartBaudRates)
        {
          ok = true;
          foreach (BusMasterHost host in _hosts)
          {
            if (host.IsBaudRateAllowed(baud.Value) == false)
            {
              ok = false;
              break;
            }
          }

          if (ok == true)
          {
            ctrl.Items.Add(baud);
          }
        }
      }
      else
      {
        foreach (UartBaudRate baud in _mngr.UartBaudRates)
        {
          ctrl.Items.Add(baud);
        }
      }
    }

    /// <summary>
    /// "(custom)" always comes first. The baud value, parity id and stop-bit id go to the device
    /// model only when all three are selected; otherwise the overload without them is called.
    /// </summary>
    public void PopulateHostTypeCombo(ComboBox ctrl)
    {
      ctrl.Items.Add("(custom)");
      if ((_selectedBaudRate != null) && (_selectedParity != null) && (_selectedStopBits != null))
      {
        _mngr.Project.DratefenDeviceModel.PopulateHostTypeCombo(ctrl, _selectedBaudRate.Value, _selectedParity.Id, _selectedStopBits.Id);
      }
      else
      {
        _mngr.Project.DratefenDeviceModel.PopulateHostTypeCombo(ctrl);
      }
    }

    /// <summary>
    /// Creates the host, keeps it and registers it with the manager, then rebuilds and expands the
    /// cached node so it appears. IsAddHostAllowed is not checked here. Returns null after Remove,
    /// because _hosts is then null.
    /// </summary>
    public BusMasterHost AddHost(string label, string description)
    {
      if (_hosts != null)
      {
        BusMasterHost host = new BusMasterHost(this, label, description);
        _hosts.Add(host);
        _mngr.AddHost(host);

        if (_outlinerNode != null)
        {
          _outlinerNode.Nodes.Clear();

          TreeNode item;
          foreach (BusMasterHost h in _hosts)
          {
            item = h.GetOutlinerTreeNode();
            if (item != null)
            {
              _outlinerNode.Nodes.Add(item);
            }
          }

          _outlinerNode.Expand();
        }

        return host;
      }

      return null;
    }

    /// <summary>
    /// Hosts that are null or not owned by this channel are ignored; host.Remove runs before the
    /// host leaves the list.
    /// </summary>
    public void RemoveHost(BusMasterHost host)
    {
      if ((host != null) && (_hosts != null) && (_hosts.Contains(host) == true))
      {
        host.Remove();
        _hosts.Remove(host);

        if (_outlinerNode != null)
        {
          _outlinerNode.Nodes.Clear();

          TreeNode item;
          foreach (BusMasterHost h in _hosts)
          {
            item = h.GetOutlinerTreeNode();
            if (item != null)
            {
              _outlinerNode.Nodes.Add(item);
            }
          }

          _outlinerNode.Expand();
        }
      }
    }

    /// <summary>
    /// A snapshot array is iterated so the list is not enumerated while hosts are removed. The list
    /// is then cleared but stays usable, unlike in Remove.
    /// </summary>
    public void RemoveAllHosts()
    {
      if (_hosts != null)
      {
        BusMasterHost[] hosts = new BusMasterHost[_hosts.Count];
        _hosts.CopyTo(hosts, 0);

        foreach (BusMasterHost host in hosts)
        {
          host.Remove();
        }

        _hosts.Clear();
      }

      if (_outlinerNode != null)
      {
        _outlinerNode.Nodes.Clear();
      }
    }

    /// <summary>
    /// Allowed only inside 1..254 and when no other host here has the same UID. The host being
    /// edited is skipped, so it may keep its own UID. For example uid 0 or 255 gives false, and uid
    /// 5 gives false if another host already has 5.
    /// </summary>
    public bool IsAllowedUID(BusMasterHost selecthost, int uid)
    {
      if ((_hosts != null) && (uid >= 1) && (uid <= 254))
      {
        foreach (BusMasterHost host in _hosts)
        {
          if ((host != selecthost) && (host.UID == uid))
          {
            return false;
          }
        }
        return true;
      }

      return false;
    }

    /// <summary>
    /// Appends one CHANNEL element. BaudRate, Parity and StopBits are skipped when unset, and
    /// Timeout and Delay are written as raw tenths. xml must belong to a document, since its
    /// OwnerDocument creates the nodes and that is null when xml is the XmlDocument itself.
    /// </summary>
    public void WriteToXml(XmlNode xml)
    {
      if (xml != null)
      {
        XmlDocument doc = xml.OwnerDocument;

        XmlElement chnnode = doc.CreateElement("CHANNEL");
        XmlNode node = chnnode;

        XmlAttribute chnattrib = doc.CreateAttribute("Name");
        chnattrib.Value = _name;
        chnnode.Attributes.Append(chnattrib);

        chnattrib = doc.CreateAttribute("Label");
        chnattrib.Value = _label;
        chnnode.Attributes.Append(chnattrib);

        chnattrib = doc.CreateAttribute("BusId");
        chnattrib.Value = _busId.ToString();
        chnnode.Attributes.Append(chnattrib);

        chnattrib = doc.CreateAttribute("Enabled");
        chnattrib.Value = DataHelper.ParamBoolean(_isEnabled);
        chnnode.Attributes.Append(chnattrib);

        chnattrib = doc.CreateAttribute("BusInterface");
        chnattrib.Value = _busInterface.ToString();
        chnnode.Attributes.Append(chnattrib);

        chnattrib = doc.CreateAttribute("BusProtocol");
        chnattrib.Value = _busProtocol.ToString();
        chnnode.Attributes.Append(chnattrib);

        if (_busInterface == BusMasterComInterface.RS485)
        {
          if (_selectedBaudRate != null)
          {
            chnattrib = doc.CreateAttribute("BaudRate");
            chnattrib.Value = _selectedBaudRate.Label;
            chnnode.Attributes.Append(chnattrib);
          }

          if (_selectedParity != null)
          {
            chnattrib = doc.CreateAttribute("Parity");
            chnattrib.Value = _selectedParity.Label;
            chnnode.Attributes.Append(chnattrib);
          }

          if (_selectedStopBits != null)
          {
            chnattrib = doc.CreateAttribute("StopBits");
            chnattrib.Value = _selectedStopBits.Label;
            chnnode.Attributes.Append(chnattrib);
          }

          chnattrib = doc.CreateAttribute("Timeout");
          chnattrib.Value = _selectedTimeout.ToString();
          chnnode.Attributes.Append(chnattrib);

          chnattrib = doc.CreateAttribute("Delay");
          chnattrib.Value = _selectedDelay.ToString();
          chnnode.Attributes.Append(chnattrib);
        }
        else if (_busInterface == BusMasterComInterface.ETH)
        {
          chnattrib = doc.CreateAttribute("Port");
          chnattrib.Value = _selectedPort.ToString();
          chnnode.Attributes.Append(chnattrib);

          if (_selectedIpAddress != null)
          {
            chnattrib = doc.CreateAttribute("IpAddress");
            chnattrib.Value = _selectedIpAddress.ToString();
            chnnode.Attributes.Append(chnattrib);
          }
        }

        if (_description != null)
        {
          XmlElement elem = doc.CreateElement("DESCRIPTION");
          elem.InnerText = _description;
          node.AppendChild(elem);
        }

        if (_hosts != null)
        {
          // The HOSTS wrapper is written even when the list is empty.
          XmlElement eelem = doc.CreateElement("HOSTS");
          XmlNode enode = eelem;

          foreach (BusMasterHost host in _hosts)
          {
            host.WriteToXml(enode);
          }

          node.AppendChild(enode);
        }

        xml.AppendChild(node);
      }
      return;
    }

    /// <summary>
    /// Detaches the channel by removing every host through a snapshot, unlinking the outliner node
    /// and nulling the list, names and manager. Afterwards AddHost returns null, and members that
    /// read _hosts or _mngr, such as IsLinked or Project, can no longer be used.
    /// </summary>
    public void Remove()
    {
      if (_hosts != null)
      {
        BusMasterHost[] hosts = new BusMasterHost[_hosts.Count];
        _hosts.CopyTo(hosts, 0);

        foreach (BusMasterHost host in hosts)
        {
          host.Remove();
        }

        _hosts.Clear();
        _hosts = null;
      }

      if (_outlinerNode != null)
      {
        _outlinerNode.Nodes.Clear();
        _outlinerNode.Text = null;
        _outlinerNode.Tag = null;
        _outlinerNode = null;
      }

      _name = null;
      _label = null;
      _description = null;
      _mngr = null;
    }

    #endregion



    #region Attributes

    /// <summary>
    /// False for channels loaded from XML.
    /// </summary>
    public bool IsNew = true;

    /// <summary>
    /// Shared by all channels; this class only ever raises it, so numbers keep growing for the life
    /// of the process.
    /// </summary>
    static private int _nextIdx = 0;

    private BusMasterModelManager _mngr;
    private int _idx;
    private string _name;
    private string _label;
    private string _description;
    private bool _isEnabled;
    private int _busId;
    private BusMasterComInterface _busInterface;
    private BusMasterComProtocol _busProtocol;
    private List<BusMasterHost> _hosts;

    private UartBaudRate _selectedBaudRate;
    private UartParity _selectedParity;
    private UartStopBits _selectedStopBits;
    /// <summary>
    /// Raw tenths, so 1 reads as 0.1 through SelectedTimeout and SelectedDelay. 502 is the standard
    /// Modbus TCP port.
    /// </summary>
    private uint _selectedTimeout = 1;
    private uint _selectedDelay = 1;
    private uint _selectedPort = 502;
    private IPAddress _selectedIpAddress;

    /// <summary>
    /// Cached outliner node, created lazily by GetOutlinerTreeNode.
    /// </summary>
    private TreeNode _outlinerNode;

    #endregion
  }
}
