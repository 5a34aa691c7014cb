/*
 * Holds the Modbus master configuration of a project: a fixed set of input filters, a name-keyed
 * set of bus channels with hosts and tags, and the UART choice lists used by serial channels. The
 * constructor fills the UART lists and creates the default filters and the two RS485 channels, so
 * a loaded channel whose name matches a default is discarded unless Clean emptied the channels
 * first. Channels get a BusID from the shared _nextBusId counter, and updateBusIds renumbers them
 * from zero after loads and TCP removals. A cached root TreeNode mirrors the channels in an
 * outliner, and every reset path drops it so the next PopulateTreeView rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraroVan.ProjectModel.Blocks;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;
using System.Xml;

namespace BraroVan.ProjectModel.BusMaster
{
	public class BusMasterModelManager
	{
		private ProjectManager							_project;
		/// <summary>
		/// Next BusID to hand out; after updateBusIds it equals the number of channels, e.g. 2 with
		/// only PRT1 and PRT2.
		/// </summary>
		private	int										_nextBusId;
		/// <summary>
		/// Outliner root built lazily by PopulateTreeView and kept across calls; null until then
		/// and again after any reset.
		/// </summary>
		private TreeNode								_rootnode;
		private Dictionary<string,BusMasterInputFilter>	_filters;
		private Dictionary<string,BusMasterChannel>		_channels;
		private Dictionary<string,BusMasterHost>		_hosts;
		private Dictionary<string,BusMasterTag>			_tags;
		/// <summary>
		/// Baud, parity and stop-bit choices are fixed for the manager's lifetime; their list
		/// positions are what the GetDefault methods index into.
		/// </summary>
		private List<UartBaudRate>						_rates;
		private List<UartParity>						_parities;
		private List<UartStopBits>						_stopbits;
		private List<IElementCreator>					_elementFactory;

		public BusMasterModelManager( ProjectManager project )
		{
			_project        = project;
			_filters        = new Dictionary<string,BusMasterInputFilter>();
			_channels       = new Dictionary<string,BusMasterChannel>();
			_hosts          = new Dictionary<string,BusMasterHost>();
			_tags           = new Dictionary<string,BusMasterTag>();
			_elementFactory = new List<IElementCreator>();

			// Ids run 0 to 7 in list order; GetBaudRate(int) matches the baud Value, not this Id.
			_rates = new List<UartBaudRate>();
			_rates.Add(new UartBaudRate(0,   2400));
			_rates.Add(new UartBaudRate(1,   4800));
			_rates.Add(new UartBaudRate(2,   9600));
			_rates.Add(new UartBaudRate(3,  19200));
			_rates.Add(new UartBaudRate(4,  38400));
			_rates.Add(new UartBaudRate(5,  57600));
			_rates.Add(new UartBaudRate(6, 115200));
			_rates.Add(new UartBaudRate(7, 230400));

			_parities = new List<UartParity>();
			_parities.Add(new UartParity(0, "NONE"));
			_parities.Add(new UartParity(1, "ODD"));
			_parities.Add(new UartParity(2, "EVEN"));

			_stopbits = new List<UartStopBits>();
			_stopbits.Add(new UartStopBits(0,  "1"));
			_stopbits.Add(new UartStopBits(1,  "2"));

			// Filters are sized from _project.RtuModel.MaxProcessFilters, so the project must
			// already expose its RTU model; the channels then take BusIDs 0 and 1 from _nextBusId.
			setDefaultFilters();
			setDefaultChannels();
		}

		/// <summary>
		/// True as soon as one channel reports enabled; false with no channels or after Remove has
		/// set the dictionary to null.
		/// </summary>
		public bool IsEnabled
		{
			get {
				if( _channels != null ){
					foreach( BusMasterChannel channel in _channels.Values ){
						if( channel.IsEnabled ){
							return true;
						}
					}
				}

				return false;
			}
		}

		public ProjectManager Project
		{
			get { return _project; }
		}

		public List<UartBaudRate> UartBaudRates
		{
			get { return _rates; }
		}

		public List<UartParity> UartParities
		{
			get { return _parities; }
		}

		public List<UartStopBits> UartStopBits
		{
			get { return _stopbits; }
		}

		/// <summary>
		/// Bus limits come straight from the project's RTU model and are not compared with the
		/// channels held here.
		/// </summary>
		public int Rs485Channels
		{
			get { return _project.RtuModel.MaxRs485Busses; }
		}

		public int EthChannels
		{
			get { return _project.RtuModel.MaxEthBusses; }
		}

		public Dictionary<string,BusMasterTag> Tags
		{
			get{ return _tags; }
		}

		/// <summary>
		/// Rebuilds the combo from scratch; for a scalar type it lists "(none)" first and then each
		/// filter whose IsCompatible accepts the type, while a non-scalar type leaves the combo
		/// empty.
		/// </summary>
		public void PopulateFilterCombo( ComboBox ctrl, PointDataType datatyp )
		{
			ctrl.Items.Clear();

			if( _filters != null && _filters.Count >= 0 && datatyp.IsScalar ){
				ctrl.Items.Add("(none)");
				
				foreach( BusMasterInputFilter filter in _filters.Values ){

					if( filter.IsCompatible(datatyp) ){ 
						ctrl.Items.Add(filter);
					}
				}
			}
		}

		/// <summary>
		/// The root node and its channel children are built only on the first call; later calls
		/// reattach the same cached root, so UpdateTreeView is what picks up channel changes.
		/// </summary>
		public void PopulateTreeView( TreeView treeview )
		{
			treeview.BeginUpdate();
			treeview.Nodes.Clear();

			if( _rootnode == null ){
				_rootnode = new TreeNode("Master Modbus");
				_rootnode.SelectedImageIndex = 0;
				_rootnode.ImageIndex         = 0;

				if( _channels != null ){
					foreach( BusMasterChannel channel in _channels.Values ){
						if( channel != null ){ 
							channel.UpdateOutlinerTreeNode();
							TreeNode childnode = channel.GetOutlinerTreeNode();

							if( childnode != null ){
								_rootnode.Nodes.Add(childnode);
							}
						}
					}
				}
			}

			treeview.Nodes.Add(_rootnode);
			treeview.EndUpdate();
			// Expanded after EndUpdate, once the root is attached to the tree view.
			_rootnode.Expand();
		}

		/// <summary>
		/// Rebuilds the root's children from every channel after asking each to refresh its own
		/// node, then expands; does nothing before PopulateTreeView has created the root.
		/// </summary>
		public void UpdateTreeView()
		{ 
			if( _rootnode != null && _channels != null ){
				_rootnode.Nodes.Clear();

				foreach( BusMasterChannel channel in _channels.Values ){
					if( channel != null ){ 
						channel.UpdateOutlinerTreeNode();
						TreeNode childnode = channel.GetOutlinerTreeNode();

						if( childnode != null ){
							_rootnode.Nodes.Add(childnode);
						}
					}
				}

				_rootnode.Expand();
			}
		}

		/// <summary>
		/// Index 4 of the rate list, which is 38400 baud.
		/// </summary>
		public UartBaudRate GetDefaultBaudRate()
		{
			return _rates[4];
		}

		/// <summary>
		/// Looks up by baud number: GetBaudRate(9600) returns the entry with Id 2, while
		/// GetBaudRate(2) returns null.
		/// </summary>
		public UartBaudRate GetBaudRate(int value)
		{
			foreach( UartBaudRate baudrate in _rates ){
				if( baudrate.Value == value ){ 
					return baudrate;
				}
			}

			return null;
		}

		/// <summary>
		/// Label is the decimal text of the rate, so "115200" matches and "115,200" returns null.
		/// </summary>
		public UartBaudRate GetBaudRate(string label)
		{
			foreach( UartBaudRate baudrate in _rates ){
				if( baudrate.Label == label ){ 
					return baudrate;
				}
			}

			return null;
		}

		/// <summary>
		/// Index 0, the "NONE" entry.
		/// </summary>
		public UartParity GetDefaultParity()
		{
			return _parities[0];
		}

		public UartParity GetParity(int id)
		{
			foreach( UartParity parity in _parities ){
				if( parity.Id == id ){ 
					return parity;
				}
			}

			return null;
		}

		public UartParity GetParity(string label)
		{
			foreach( UartParity parity in _parities ){
				if( parity.Label == label ){ 
					return parity;
				}
			}

			return null;
		}

		/// <summary>
		/// Index 0, one stop bit.
		/// </summary>
		public UartStopBits GetDefaultStopBits()
		{
			return _stopbits[0];
		}

		public UartStopBits GetStopBits(int id)
		{
			foreach( UartStopBits stopbits in _stopbits ){
				if( stopbits.Id == id ){ 
					return stopbits;
				}
			}

			return null;
		}

		public UartStopBits GetStopBits(string label)
		{
			foreach( UartStopBits stopbits in _stopbits ){
				if( stopbits.Label == label ){ 
					return stopbits;
				}
			}

			return null;
		}

		/// <summary>
		/// GetElementsByTagName searches every descendant, so FLT and CHANNEL elements are found at
		/// any depth, such as inside FILTERS and CHANNELS wrappers.
		/// </summary>
		public void ReadFromXml( XmlNode xml )
		{
			if( xml != null ){
				XmlElement    xmlelemnt = xml as XmlElement;
				XmlNodeList   xmlnodelist;
				// Saved filter settings are applied only to filters that already exist under the
				// same Name; unknown names are logged at Debug level and skipped.
				foreach( XmlNode xnode in xmlnodelist = xmlelemnt.GetElementsByTagName("FLT") ){
					if( xnode != null ){
						XmlElement    elemnt = xnode as XmlElement;
						XmlAttribute  xmlattrb = elemnt.Attributes["Name"];
						if( xmlattrb != null && xmlattrb.Value != null ){
							if( _filters.ContainsKey(xmlattrb.Value) ){
								BusMasterInputFilter flt = _filters[xmlattrb.Value];
								if( flt != null ){
									flt.ReadFromXml(xnode);
								}
							}
							else {
								_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, "BUS XML Tag " + xmlattrb.Value + " Not found" );
							}
						}
					}
				}

				// Each CHANNEL element builds a new channel; one whose Name is already present is
				// logged, told to Remove itself and dropped, keeping the existing one.
				foreach( XmlNode xnode in xmlnodelist = xmlelemnt.GetElementsByTagName("CHANNEL") ){
					if( xnode != null ){
						BusMasterChannel channel = new BusMasterChannel(this, xnode);
						if( !_channels.ContainsKey(channel.Name) ){
							_channels.Add( channel.Name, channel );
						}
						else {
							_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, "BUS XML Tag " + channel.Name + " Not found" );
							channel.Remove();
						}
					}
				}
				// All channels get fresh BusIDs from zero in dictionary order, which also sets
				// _nextBusId to the channel count.
				updateBusIds();
			}
			else {
				_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, "BUS XML Not found" );
			}
		}

		/// <summary>
		/// Appends a FILTERS element holding each filter's output and a CHANNELS element holding
		/// each channel's output to xml, whose OwnerDocument creates the new elements.
		/// </summary>
		public void WriteToXml( XmlNode xml )
		{
			if( xml != null ){
				XmlDocument xmldoc = xml.OwnerDocument;

				if( _filters != null ){
					XmlElement xmlselemnt = xmldoc.CreateElement("FILTERS");
					XmlNode    xmlsnode   = xmlselemnt;
					foreach( BusMasterInputFilter filter in _filters.Values ){
						filter.WriteToXml(xmlsnode);
					}
					xml.AppendChild(xmlsnode);
				}

				if( _channels != null ){
					XmlElement xmlselemnt = xmldoc.CreateElement("CHANNELS");
					XmlNode    xmlsnode   = xmlselemnt;
					foreach( BusMasterChannel channel in _channels.Values ){
						channel.WriteToXml(xmlsnode);
					}
					xml.AppendChild(xmlsnode);
				}
			}
		}

		/// <summary>
		/// Returns null when no filter has this name.
		/// </summary>
		public BusMasterInputFilter GetFilter( string name )
		{
			if( _filters != null && _filters.ContainsKey(name) ){ 
				return _filters[name];
			}

			return null;
		}

		/// <summary>
		/// On a name clash the stored channel stays and the passed one is removed; the project is
		/// marked modified only when the channel is added, and BusIDs and the tree are left as they
		/// are.
		/// </summary>
		public void AddChannel( BusMasterChannel channel )
		{
			if( channel != null ){
				if( !_channels.ContainsKey(channel.Name) ){
					_project.IsModified = true;
					_channels.Add( channel.Name, channel );
				}
				else {
					_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, channel.Name + " Duplicate Definition" );
					channel.Remove();
				}
			}
		}

		/// <summary>
		/// BusIDs are numbered across all interfaces, so with the defaults the RS485 ids are 0 and
		/// 1 and a first TCP channel gets 2; GetRs485Channel(2) then returns null.
		/// </summary>
		public BusMasterChannel GetRs485Channel( int id )
		{
			if( _channels != null ){
				foreach( BusMasterChannel channel in _channels.Values ){
					if( channel != null && channel.BusInterface == BusMasterComInterface.RS485 && channel.BusID == id ){
						return channel;
					}
				}
			}

			return null;
		}

		public BusMasterChannel GetEthChannel( int id )
		{
			if( _channels != null ){
				foreach( BusMasterChannel channel in _channels.Values ){
					if( channel != null && channel.BusInterface == BusMasterComInterface.ETH && channel.BusID == id ){
						return channel;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Turns the admin model's Ethernet Modbus client on when at least one enabled ETH channel
		/// exists, and off otherwise, including when there are no channels.
		/// </summary>
		public void UpdateEthModbusClientEnable()
		{
			bool modbusclientenalbe = false;

			if( _channels != null ){
				foreach( BusMasterChannel channel in _channels.Values ){
					if( channel != null && channel.BusInterface == BusMasterComInterface.ETH && channel.IsEnabled ){
						modbusclientenalbe = true;
						break;
					}
				}
			}

			_project.AdminModel.Eth.IsModbusClientEnabled = modbusclientenalbe;
		}

		/// <summary>
		/// Unlike RemoveTcpIpChannel this keeps the other channels' BusIDs, and it rebuilds the
		/// tree from each channel's current node without asking it to refresh first.
		/// </summary>
		public void RemoveChannel( BusMasterChannel channel )
		{
			if( channel != null ){
				if( _channels.ContainsKey(channel.Name) ){
					_project.IsModified = true;
					_channels.Remove( channel.Name );

					if( _channels != null && _rootnode != null ){
						_rootnode.Nodes.Clear();
		
						foreach( BusMasterChannel chnl in _channels.Values ){
							if( chnl != null ){ 
								TreeNode childnode =  chnl.GetOutlinerTreeNode();
								if( childnode != null ){
									_rootnode.Nodes.Add(childnode);
								}
							}
						}
		
						_rootnode.Expand();
					}
					
				}
				else {
					_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, channel.Name + " Not Found" );
				}
			}
		}

		/// <summary>
		/// Hosts and tags follow the same rule as channels: keyed by Name, a duplicate is logged
		/// and removed, and only a real change marks the project modified.
		/// </summary>
		public void AddHost( BusMasterHost host )
		{
			if( host != null ){
				if( !_hosts.ContainsKey(host.Name) ){
					_project.IsModified = true;
					_hosts.Add( host.Name, host );
				}
				else {
					_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, host.Name + " Duplicate Definition" );
					host.Remove();
				}
			}
		}

		public void RemoveHost( BusMasterHost host )
		{
			if( host != null ){
				if( _hosts.ContainsKey(host.Name) ){
					_project.IsModified = true;
					_hosts.Remove( host.Name );
				}
				else {
					_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, host.Name + " Not Found" );
				}
			}
		}

		public void AddTag( BusMasterTag tag )
		{
			if( tag != null ){
				if( !_tags.ContainsKey(tag.Name) ){
					_project.IsModified = true;
					_tags.Add( tag.Name, tag );
				}
				else {
					_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, tag.Name + " Duplicate Definition" );
					tag.Remove();
				}
			}
		}

		public void RemoveTag( BusMasterTag tag )
		{
			if( tag != null ){
				if( _tags.ContainsKey(tag.Name) ){
					_project.IsModified = true;
					_tags.Remove( tag.Name );
				}
				else {
					_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, tag.Name + " Not Found" );
				}
			}
		}

		/// <summary>
		/// Only while _nextBusId is below the RTU's MaxBusses; returns null once the limit is
		/// reached.
		/// </summary>
		public BusMasterChannel AddTcpIpServer()
		{
			if( _nextBusId < _project.RtuModel.MaxBusses ){

				// Numbered from the id before it is used: with _nextBusId at 2 the channel is TCP1
				// with host SRV1 and BusID 2, and _nextBusId becomes 3.
				int num = _nextBusId-1;

				BusMasterChannel channel = new BusMasterChannel(this, 
																"TCP"+num, 
																"Modbus TCP-IP SERVER",
																_nextBusId++, 
																BusMasterComInterface.ETH, 
																BusMasterComProtocol.ModbusServer);

				// The server channel gets one host named with the same number and carrying the
				// channel's description.
				channel.AddHost("SRV"+num, channel.Description);
				_channels.Add(channel.Name, channel);
				// Refreshes the outliner children without expanding; nothing happens if the tree
				// has not been built.
				updateTreeView();
				return channel;
			}

			return null;
		}

		/// <summary>
		/// Same numbering and limit as AddTcpIpServer, but named BRIDGE and created without a host.
		/// </summary>
		public BusMasterChannel AddTcpIpBridge()
		{
			if( _nextBusId < _project.RtuModel.MaxBusses ){

				int num = _nextBusId-1;

				BusMasterChannel channel = new BusMasterChannel(this, 
																"BRIDGE"+num, 
																"Modbus TCP-IP Bridge",
																_nextBusId++, 
																BusMasterComInterface.ETH, 
																BusMasterComProtocol.ModbusBridge);
				_channels.Add(channel.Name, channel);
				updateTreeView();
				return channel;
			}

			return null;
		}

		/// <summary>
		/// After removal all channels are renumbered from zero, so the remaining ids stay
		/// contiguous and _nextBusId equals the channel count; the tree is not refreshed here.
		/// </summary>
		public void RemoveTcpIpChannel( BusMasterChannel channel )
		{
			if( channel != null ){
				if( _channels.ContainsKey(channel.Name) ){
					_project.IsModified = true;
					_channels.Remove( channel.Name );
					updateBusIds();
				}
				else {
					_project.AddLog( ProjectLogLevel.Debug, ProjectLogSender.Application, channel.Name + " Not Found" );
				}
			}
		}

		/// <summary>
		/// Keeps the filters but resets their settings, removes all channels, empties hosts and
		/// tags, drops the cached tree root and then recreates PRT1 and PRT2 with BusIDs 0 and 1.
		/// </summary>
		public void ResetDefaults()
		{
			if( _filters != null ){
				foreach( BusMasterInputFilter filter in _filters.Values ){
					filter.ResetDefaults();
				}
			}

			if( _channels != null ){
				foreach( BusMasterChannel channel in _channels.Values ){
					channel.Remove();
				}
				_channels.Clear();
			}

			if( _hosts != null ){
				_hosts.Clear();
			}

			if( _tags != null ){
				_tags.Clear();
			}

			if( _rootnode != null ){
				_rootnode.Nodes.Clear();
				_rootnode = null;
			}

			_nextBusId = 0;
			setDefaultChannels();
		}

		/// <summary>
		/// Same as ResetDefaults but leaves no channels at all, which lets a following ReadFromXml
		/// load channels named like the defaults.
		/// </summary>
		public void Clean()
		{
			if( _filters != null ){
				foreach( BusMasterInputFilter filter in _filters.Values ){
					filter.ResetDefaults();
				}
			}

			if( _channels != null ){
				foreach( BusMasterChannel channel in _channels.Values ){
					channel.Remove();
				}
				_channels.Clear();
			}

			if( _hosts != null ){
				_hosts.Clear();
			}

			if( _tags != null ){
				_tags.Clear();
			}

			if( _rootnode != null ){
				_rootnode.Nodes.Clear();
				_rootnode = null;
			}

			_nextBusId = 0;
		}

		/// <summary>
		/// Tears the model down: channels are removed, filters are left untouched, and the channel,
		/// host and tag dictionaries are set to null, after which the members that check for null
		/// skip their work.
		/// </summary>
		public void Remove()
		{
			if( _channels != null ){
				foreach( BusMasterChannel channel in _channels.Values ){
					channel.Remove();
				}
				_channels.Clear();
			}

			if( _hosts != null ){
				_hosts.Clear();
			}

			if( _tags != null ){
				_tags.Clear();
			}

			if( _rootnode != null ){
				_rootnode.Nodes.Clear();
				_rootnode = null;
			}

			_channels  = null;
			_hosts     = null;
			_tags      = null;
			_nextBusId = 0;
		}

		/// <summary>
		/// Accepts only an exact, case-sensitive member name, so null, empty, a wrong-cased name or
		/// a numeric string such as "1" all give UNDEF, although Enum.Parse alone would accept "1".
		/// </summary>
		public static BusMasterComInterface ParseBusMasterComInterface( string name )
		{
			if( name != null && name != String.Empty && Enum.GetNames(typeof(BusMasterComInterface)).Contains(name) ){
				return (BusMasterComInterface)Enum.Parse(typeof(BusMasterComInterface), name);
			}

			return BusMasterComInterface.UNDEF;
		}

		public static BusMasterComProtocol ParseBusMasterComProtocol( string name )
		{
			if( name != null && name != String.Empty && Enum.GetNames(typeof(BusMasterComProtocol)).Contains(name) ){
				return (BusMasterComProtocol)Enum.Parse(typeof(BusMasterComProtocol), name);
			}

			return BusMasterComProtocol.UNDEF;
		}
		

		/// <summary>
		/// Creates MaxProcessFilters filters keyed by the name each one gives itself;
		/// Dictionary.Add throws if two share a name.
		/// </summary>
		private void setDefaultFilters()
		{
			for( int i=0; i<_project.RtuModel.MaxProcessFilters; i++ ){
				BusMasterInputFilter filter = new BusMasterInputFilter(this);
				_filters.Add(filter.Name, filter);
			}
		}

		/// <summary>
		/// Both defaults are RS485 Modbus RTU ports and take consecutive ids from _nextBusId, 0 and
		/// 1 when it starts at zero.
		/// </summary>
		private void setDefaultChannels()
		{
			BusMasterChannel channel = new BusMasterChannel(this, 
															"PRT1", 
															"Modbus Master RS485 IDC10 Port #1",
															_nextBusId++, 
															BusMasterComInterface.RS485, 
															BusMasterComProtocol.ModbusRtu);

			_channels.Add(channel.Name, channel);

			channel = new BusMasterChannel(this, 
											"PRT2", 
											"Modbus Master RS485/RS232 EXT Port #2",
											_nextBusId++, 
											BusMasterComInterface.RS485, 
											BusMasterComProtocol.ModbusRtu);

			_channels.Add(channel.Name, channel);
		}

		/// <summary>
		/// Ids follow dictionary enumeration order, starting at 0.
		/// </summary>
		private void updateBusIds()
		{
			_nextBusId = 0;

			foreach( BusMasterChannel channel in _channels.Values ){
				channel.BusID = _nextBusId++;
			}
		}

		/// <summary>
		/// Same as UpdateTreeView without expanding the root.
		/// </summary>
		private void updateTreeView()
		{ 
			if( _rootnode != null && _channels != null ){
				_rootnode.Nodes.Clear();

				foreach( BusMasterChannel channel in _channels.Values ){
					if( channel != null ){ 
						channel.UpdateOutlinerTreeNode();
						TreeNode childnode = channel.GetOutlinerTreeNode();

						if( childnode != null ){
							_rootnode.Nodes.Add(childnode);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// One selectable baud rate; Label is the rate as text and is what ToString shows, for example
	/// in a combo box.
	/// </summary>
	public class UartBaudRate
	{
		public int    Id;
		public int	  Value;
		public string Label;

		public UartBaudRate( int id, int value )
		{
			Id    = id;
			Value = value;
			Label = value.ToString();
		}

		public override string ToString()
		{
			return Label;
		}
	}
}
