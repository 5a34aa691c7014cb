/*
 * Wraps a controller's extended-variables object, reading its version and options once in the
 * constructor to decide which flags and tags it checks for and which features later calls may use.
 * Callers register controls, filters and filter functions, deduplicated by name. A control is
 * marked as used when it is handed out as a master Modbus slot, and BuildRegistersMap then gives
 * each used control a contiguous map address. GenerateTags turns the element's channel model into
 * master, slave, bridge, RS485 and TCP/IP tag values, and Remove releases the lists.
 */
namespace Seal.Document.RtuWrappers
{
	using Seal;
	using Seal.Document.Data;
	using Seal.Elements;
	using Seal.Rtu;
	using Seal.Workspace;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	
	public class CtrlXVarsWrapper : BaseElementWrapper
	{
		/// <summary>
		/// Lowest PointCode seen so far among added controls; 0xff means no control has lowered it
		/// yet, and VID_OFFSET then reports 0.
		/// </summary>
		private uint _startPointCode = 0xff;
		/// <summary>
		/// Value of the "VER" option; nearly every feature test below compares against it, so each
		/// higher version includes the checks of all lower ones.
		/// </summary>
		private uint              _version;
		private bool              _option_VID;
		private bool              _option_REMOTES;     // XVar can act as modbus master device
		private bool              _option_LOCALS;      // XVar can act as modbus slave device
		private bool              _option_SLAVE;       // XVar channels can be configured as slave
		private bool              _option_BRIDGE;      // XVar RS485 channels can be configured as ModBus bridge
		private bool              _option_REMOTE_MODBUSRS485; // Modbus master type selectable
		private bool              _option_REMOTE_MODBUSTCPIP; // Modbus master type TCP/IP selectable
		private bool              _option_TCP_NOANSWER;// XVar can detect no answer state for TCP/IP connection
		private bool              _option_RETAIN;      // Modbus Coil variables configurable as retained
		private bool              _option_MQTT_PUBSUB; // Support of new mqtt pub/sub interface and task control variables
		private bool              _option_PRC_NOANSW;  // Support of the shelf retail control process no answer monitoring
		
		/// <summary>
		/// Field counts of the "RS485" and "TCP" tags, read only when the matching master type is
		/// enabled, otherwise left at 0.
		/// </summary>
		private int               _countRs485;
		private int               _countTcpIp;

		private List<CtrlXVarTagWrapper>          _controls;
		private List<CtrlXVarTagFilterWrapper>    _filters;
		private List<BaseFilterFunctionWrapper>   _filterFunctions;

		public uint   Version                 { get { return _version; } }
		public Boolean OPTION_VID             { get { return _option_VID; } }
		/// <summary>
		/// True for any nonzero version, including 1, whatever options are defined.
		/// </summary>
		public Boolean OPTION_FAIL            { get { return _version != 0; } }
		public Boolean OPTION_TCP_NOANSWER    { get { return _option_TCP_NOANSWER; } }
		public Boolean OPTION_BRIDGE          { get { return _option_BRIDGE; } }
		public Boolean OPTION_SLAVE           { get { return _option_SLAVE; } }
		public Boolean OPTION_REMOTES         { get { return _option_REMOTES; } }
		public Boolean OPTION_LOCALS          { get { return _option_LOCALS; } }
		/// <summary>
		/// True from version 4 on, the same threshold at which TCP channels write SRV.NAME instead
		/// of IP.ADDR.
		/// </summary>
		public Boolean MODBUS_CLIENT_SRV_NAME { get { return _version > 3; } }
		public Boolean OPTION_RETAIN          { get { return _option_RETAIN; } }
		public Boolean OPTION_MQTT_PUBSUB     { get { return _option_MQTT_PUBSUB; } }
		public Boolean OPTION_PRC_NOANSWER    { get { return _option_PRC_NOANSW; } }

		public int   Rs485ChannelCount    { get { return _countRs485; } }
		public int   EthChannelCount      { get { return _countTcpIp; } }
		/// <summary>
		/// Sum of both channel counts, e.g. 2 RS485 plus 8 TCP/IP gives 10.
		/// </summary>
		public int   MaxBusId             { get { return _countRs485 + _countTcpIp; } }

		/// <summary>
		/// Returns 0 once Remove has nulled the list.
		/// </summary>
		public int   MAX_ID               { get { return _controls == null ? 0 : _controls.Count; } }
		/// <summary>
		/// With controls whose PointCodes are 12 and 7, returns 7; with none added, returns 0.
		/// </summary>
		public int   VID_OFFSET           { get { return (_startPointCode == 0xff) ? 0 : (int)_startPointCode; } }
			
		public List<CtrlXVarTagWrapper> Tags { get { return _controls; } }
		public List<CtrlXVarTagFilterWrapper> Filters { get { return _filters; } }
		public List<BaseFilterFunctionWrapper> FilterFunctions { get { return _filterFunctions; } }

		public CtrlXVarsWrapper( TargetRtuWrapper target, RtuObject obj )
		 :  base( target, obj )
		{
			// The version must be read first because the option flags and the nested assertions
			// below all depend on it.
			_version              = _object.GetOptionValue( "VER" );
			_controls             = new List<CtrlXVarTagWrapper>();
			_filters              = new List<CtrlXVarTagFilterWrapper>();
			_filterFunctions      = new List<BaseFilterFunctionWrapper>();
			_option_BRIDGE        = _object.IsOptionDefined( "BRIDGE" );
			_option_RETAIN        = _object.IsOptionDefined( "RETAIN" );
			// Version 7 and above enables the MQTT pub/sub interface without checking a separate
			// option.
			_option_MQTT_PUBSUB   = _version > 6;
			_option_PRC_NOANSW    = _object.IsOptionDefined( "PRC.NOANSW" );
            
			// Each nested block adds the names a newer version needs on top of the older ones. For
			// example, MASTER.RTU.RETRIES and MASTER.TCP.RETRIES are asserted only from version 2,
			// the same level at which _option_TCP_NOANSWER is set so that GenerateTags writes
			// them.
			if( _version > 0 )
			{
				//-------------------------------------------------------
				// Version 1 support
				// Dependencies for the shelf ctrlX core virtuals 1.x.x
				//-------------------------------------------------------
				assertFlag( "COM.CFG.HOLD" );
				assertFlag( "COM.CFG.NOANSW.MAX" );
				assertFlag( "COM.CFG.NOANSW.MIN" );
				assertTag ( "MASTER.FLAGS" );
				
				if( _version > 1 )
				{
					assertTag ( "MASTER.RTU.RETRIES" );
					assertTag ( "MASTER.TCP.RETRIES" );
	
					//-------------------------------------------------------
					// Version 2 support
					// Dependencies for the shelf ctrlX core virtuals 2.x.x
					//-------------------------------------------------------
					if( _version > 2 )
					{
						assertTag ( "MODBUS.SLAVE.UID" );
						assertTag ( "MODBUS.SLAVE" );
						assertTag ( "MODBUS.SLAVE", "FLAGS" );
						assertTag ( "MODBUS.SLAVE", "SRV.UID" );
						assertTag ( "MODBUS.SLAVE", "PASSWORD" );
						assertTag ( "MODBUS.SLAVE", "EXPIRE.TIME" );
						
						//-------------------------------------------------------
						// Version 6 support
						// Dependencies for the shelf ctrlX core virtuals 6.x.x
						//-------------------------------------------------------
						if( _version > 5 )
						{
							assertFlag( "COM.CFG.PRC.NOANSW" );
						}
					}
				}
			}
			// The RS485 flag names and the base tags asserted from here on are required for every
			// version, since generateRs485Tags and generateTcpIpTags use them unconditionally.
			assertFlag ( "COM.RS485.CFG.PARITY" );
			assertFlag ( "COM.RS485.CFG.PARITY.EVEN" );
			assertFlag ( "COM.RS485.CFG.2STOP" );
			assertFlag ( "COM.RS485.CFG.SET" );
			assertFlag ( "COM.RS485.CFG.ENABLE" );
			
			assertTag ( "MASTER.RUN.GROUP" );
			assertTag ( "MASTER.LOG.LEVEL" );
			assertTag ( "RS485" );
			assertTag ( "TCP" );
			
			appendActions();
			appendConditions();
			
			// Derives the master and slave options. Version 0 enables remotes and both master
			// types but not locals. Version 1 enables all four. From version 2 they come from the
			// object's options and TCP no-answer detection is switched on. The slave option is
			// added from version 3 and VID from version 4.
			if( _version > 0 )
			{
				if( _version > 1 )
				{
					_option_REMOTES             = _object.IsOptionDefined( "REMOTES" );
					_option_LOCALS              = _object.IsOptionDefined( "LOCALS" );
					_option_REMOTE_MODBUSRS485  = _object.IsOptionDefined( "PRT" );
					_option_REMOTE_MODBUSTCPIP  = _object.IsOptionDefined( "TCPIP" );
					_option_TCP_NOANSWER        = true; 
					
					if( _version > 2 )
					{
						_option_SLAVE = _object.IsOptionDefined( "SLAVE" );
						
						if( _version > 3 )
						{
							_option_VID = _object.IsOptionDefined( "VID" );
						}
					}
				}
				else
				{
					_option_REMOTES             = true;
					_option_LOCALS              = true;
					_option_REMOTE_MODBUSRS485  = true;
					_option_REMOTE_MODBUSTCPIP  = true; 
				}
			}
			else
			{
				_option_REMOTES              = true;
				_option_LOCALS               = false;
				_option_REMOTE_MODBUSRS485   = true;
				_option_REMOTE_MODBUSTCPIP   = true; 
			}
			// Counts are read after the options are settled so that a disabled master type keeps a
			// count of 0.
			if( _option_REMOTE_MODBUSRS485 )
			{
				_countRs485 = getFieldCount( "RS485" );
			}
			if( _option_REMOTE_MODBUSTCPIP )
			{
				_countTcpIp = getFieldCount( "TCP" );
			}
			// The checks expect exactly 2 RS485 and 8 TCP/IP fields; a count left at 0 by a
			// disabled master type makes its condition false.
			WorkspaceManager.Assert ( "Size of", "COM:RS485", (_countRs485==2) );
			WorkspaceManager.Assert ( "Size of", "COM:TCP-IP", (_countTcpIp==8) );
		}

		/// <summary>
		/// Ignores a control whose Name is already present, so the first registration wins and the
		/// start point code is not changed by duplicates. After Remove the list is null and the
		/// call does nothing.
		/// </summary>
		public void AddControl( CtrlXVarTagWrapper newctrl )
		{
			if( _controls != null )
			{
				foreach( CtrlXVarTagWrapper c in _controls )
				{
					if( c.Name == newctrl.Name )
					{
						return;
					}
				}
				// Keeps the minimum PointCode, which VID_OFFSET exposes.
				if( _startPointCode > newctrl.PointCode )
				{
					_startPointCode = newctrl.PointCode;
				}
				_controls.Add( newctrl );
			}
		}

		/// <summary>
		/// Name-deduplicated like AddControl; a no-op after Remove.
		/// </summary>
		public void AddFilter( CtrlXVarTagFilterWrapper newfilter )
		{
			if( _filters != null )
			{
				foreach( CtrlXVarTagFilterWrapper f in _filters )
				{
					if( f.Name == newfilter.Name )
					{
						return;
					}
				}
				_filters.Add( newfilter );
			}
		}

		/// <summary>
		/// Name-deduplicated; GetFilterFunction later looks functions up by the same Name.
		/// </summary>
		public void AddFilterFunction( BaseFilterFunctionWrapper newfunction )
		{
			if( _filterFunctions != null )
			{
				foreach( BaseFilterFunctionWrapper ff in _filterFunctions )
				{
					if( ff.Name == newfunction.Name )
					{
						return;
					}
				}
				_filterFunctions.Add( newfunction );
			}
		}

		/// <summary>
		/// Hands out the first control not yet marked as assigned and marks it, so repeated calls
		/// return 0, 1, 2 and so on until all are taken. Returns -1 when every control is assigned
		/// or the list is gone.
		/// </summary>
		public int AssignFirstMasterModbusControlIndex()
		{
			if( _controls != null )
			{
				for( int idx=0; idx<_controls.Count; idx++ )
				{
					CtrlXVarTagWrapper ctrl = _controls[idx]; 
					if( !ctrl.IsAssigned )
					{
						ctrl.IsAssigned = true;
						return idx;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Must run after controls have been assigned, because only assigned controls receive an
		/// address.
		/// </summary>
		public void BuildRegistersMap( ProjectBuild build )
		{
			if( build  != null &&
			    build.ApplicationWrapper != null &&
			    _controls  != null )
			{
				// Running offset in list order; with assigned quantities 4 and 2 around an
				// unassigned control, they get offsets 0 and 4, and the unassigned one does not
				// advance the offset.
				int qindex = 0;
				for( int j=0; j<_controls.Count; j++ )
				{
				    CtrlXVarTagWrapper ctrl = _controls[j]; 
					if( ctrl.IsAssigned )
					{
						int addr = build.ApplicationWrapper.GetVariableMapTagAddress( qindex, ctrl.BuildMapQuantity );
						ctrl.SetMapAddress( addr );
						qindex += ctrl.BuildMapQuantity;
					}
				}
			}
		}

		/// <summary>
		/// Bounds-checked lookup that returns null for -1, so the result of
		/// AssignFirstMasterModbusControlIndex can be passed directly.
		/// </summary>
		public CtrlXVarTagWrapper GetMasterModbusControl( int idx )
		{
			if( ( _controls != null ) && ( idx >= 0 ) && ( idx < _controls.Count ) )
			{
				return _controls[idx];
			}
			return null;
		}

		public BaseFilterFunctionWrapper GetFilterFunction( string name )
		{
			if( _filterFunctions != null )
			{
				foreach( BaseFilterFunctionWrapper ff in _filterFunctions )
				{
					if( ff.Name == name )
					{
						return ff;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Left empty; this element writes tags only from element data in GenerateTags.
		/// </summary>
		public override void GenerateDefaultTags( ProjectBuild build )
		{
		}
		
		/// <summary>
		/// Does nothing unless the data has a model and the remotes option is on, which version 0
		/// and 1 always enable.
		/// </summary>
		public override void GenerateTags( ProjectBuild build, IElementData data )
		{
			ShelfXVarData val = (ShelfXVarData)data;
			if( (val != null) &&
			    (val.Model != null) &&
			    this._option_REMOTES )
			{
				int    index = 0;
				
				// Classifies the first two RS485 ports for analytics, with bridge taking
				// precedence over slave, and master used when neither option and channel setting
				// match.
				if( build.DebugAnalytics != null )
				{					
					Document.ExtendedVariables.XVarChannel channel = val.Model.GetRs485Channel( 0 );
					if( channel != null )
					{
						if( _option_BRIDGE && channel.IsBridgeEnabled )
						{
							build.DebugAnalytics.IsApplicationBridgePRT1 = true;
						}
						else if( _option_SLAVE && channel.IsSlaveEnabled )
						{
							build.DebugAnalytics.IsApplicationSlavePRT1 = true;
						}
						else
						{
							build.DebugAnalytics.IsApplicationMasterPRT1 = true;
						}
					}
					channel = val.Model.GetRs485Channel( 1 );
					if( channel != null )
					{
						if( _option_BRIDGE && channel.IsBridgeEnabled )
						{
							build.DebugAnalytics.IsApplicationBridgePRT2 = true;
						}
						else if( _option_SLAVE && channel.IsSlaveEnabled )
						{
							build.DebugAnalytics.IsApplicationSlavePRT2 = true;
						}
						else
						{
							build.DebugAnalytics.IsApplicationMasterPRT2 = true;
						}
					}				
				}

				// Retry counts are written as single bytes, so a value of 260 becomes 4 after the
				// 0xff mask.
				if ( _option_TCP_NOANSWER )
				{
					build.GenerateTag( val, this.GetTag ( "MASTER.RTU.RETRIES" ), DataHelper.ParamU8( (uint)(val.Model.RtuNoAnswerRetries & 0xff ) ) );
					build.GenerateTag( val, this.GetTag ( "MASTER.TCP.RETRIES" ), DataHelper.ParamU8( (uint)(val.Model.TcpNoAnswerRetries & 0xff) ) );
					// Here MASTER.FLAGS carries only the process no-answer bit, built through
					// AddFlag from that flag name.
					if( _option_PRC_NOANSW )
					{
						uint flags = 0; 
						flags = AddFlag ( flags, val.Model.IsProcessNoAnswerEnabled, "COM.CFG.PRC.NOANSW" );
						build.GenerateTag( val, this.GetTag ( "MASTER.FLAGS" ), DataHelper.ParamU32Hex( flags ) );
					}
				}
				else
				{
					build.GenerateTag( val, this.GetTag ( "MASTER.FLAGS" ), DataHelper.ParamU8( (uint)(val.Model.RtuNoAnswerRetries & 0xff) ) );
				}

				// The server UID comes from the document's network settings, not from the
				// element's model, so every element of version 3 or above gets the same value.
				if( _version > 2 )
				{
					build.GenerateTag( val, this.GetTag ( "MODBUS.SLAVE", "SRV.UID"  ), DataHelper.ParamU8( (uint)build.Document.AdminSettings.Net.ModbusServerUID ) );
				}
				
				// Only validates and reports on bridge ranges; the range values themselves are
				// written per channel in generateRs485Tags.
				if( _option_BRIDGE && val.Model.IsModbusBridgeEnabled )
				{
					Boolean seenOne = false;
					for( int i=0; i<val.Model.Rs485ChannelCount; i++ )
					{
						Document.ExtendedVariables.XVarChannel channel = val.Model.GetRs485Channel( i );
						if( channel != null )
						{
							if( !channel.CheckAssignedUID() )
							{
								build.AddErrorMessage( String.Format( Properties.Resources.FormatBuildModbusDuplicateUIDError, channel.Label ) );
							}
							// A channel counts as configured only when both range ends are
							// nonzero. For example, a range of 10 to 12 with offset 20 is reported
							// as mapping to 20 through 22, that is offset plus max minus min.
							if( (channel.BridgeUIDMin != 0) && (channel.BridgeUIDMax != 0) )
							{
								seenOne = true;
								if( channel.BridgeUIDMin == channel.BridgeUIDMax )
								{
									build.AddMessage( String.Format( Properties.Resources.FormatBuildModbusBridgeMessage1, channel.BridgeUIDMin, channel.Label, channel.BridgeUIDOffset ) );
								}
								else
								{
									build.AddMessage( String.Format( Properties.Resources.FormatBuildModbusBridgeMessage2, channel.BridgeUIDMin, channel.BridgeUIDMax, channel.Label, channel.BridgeUIDOffset,(channel.BridgeUIDOffset+channel.BridgeUIDMax-channel.BridgeUIDMin) ) );
								}
							}
						}
					}
					// Warns when bridging is enabled but no channel has a configured range.
					if( !seenOne )
					{
						build.AddWarningMessage( Properties.Resources.BuildModbusBridgeWarning );
					}
				}
				// One counter runs across both loops, so TCP/IP channels are fetched with indexes
				// that continue after the RS485 ones, while the tag index passed as idx or j
				// restarts at 0.
				index = 0;
				for( int i=0; i<val.Model.Rs485ChannelCount; i++ )
				{
					this.generateRs485Tags ( build, data, i, val.Model.GetRs485Channel( index ) );
					index++;
				}
				for( int j=0; j<val.Model.NetChannelCount; j++ )
				{
					this.generateTcpIpTags ( build, data, j, val.Model.GetNetChannel( index ) );
					index++;
				}
			}
		}

		/// <summary>
		/// Disabled or missing channels produce no RS485 tags at all, unlike generateTcpIpTags,
		/// which writes zeroed tags for them.
		/// </summary>
		private void generateRs485Tags ( ProjectBuild build, IElementData data, int idx, Document.ExtendedVariables.XVarChannel channel )
		{
			if( (build != null) && (data != null) && channel != null && channel.IsEnabled )
			{
				uint busFlags = 0; 
				bool options  = false;
				// Parity id 1 sets only the parity bit and id 2 sets both the parity and even
				// bits. Any other id clears both and does not count as an explicit setting.
				if( channel.SelectedParity != null )
				{
					if( channel.SelectedParity.Id == 1 )
					{
						options = true;
						busFlags = AddFlag ( busFlags, true, "COM.RS485.CFG.PARITY" );
						busFlags = AddFlag ( busFlags, false, "COM.RS485.CFG.PARITY.EVEN" );
					}
					else if( channel.SelectedParity.Id == 2 )
					{
						options = true;
						busFlags = AddFlag ( busFlags, true, "COM.RS485.CFG.PARITY" );
						busFlags = AddFlag ( busFlags, true, "COM.RS485.CFG.PARITY.EVEN" );
					}
					else
					{
						busFlags = AddFlag ( busFlags, false, "COM.RS485.CFG.PARITY" );
						busFlags = AddFlag ( busFlags, false, "COM.RS485.CFG.PARITY.EVEN" );
					}
				}
				if( channel.SelectedStopBits != null )
				{
					// Any selected stop bits mark the configuration as explicitly set, while the
					// 2STOP bit is set only for a nonzero id.
					options  = true;
					busFlags = AddFlag ( busFlags, (channel.SelectedStopBits.Id != 0), "COM.RS485.CFG.2STOP" );
				}
				else
				{
					busFlags = AddFlag ( busFlags, false, "COM.RS485.CFG.2STOP" );
				}
				if( channel.SelectedBaudRate != null )
				{
					options = true;
				}
				// The SET bit is on if parity 1 or 2, stop bits or a baud rate was selected.
				busFlags = AddFlag ( busFlags, options, "COM.RS485.CFG.SET" );
				if( _option_SLAVE )
				{
					busFlags = AddFlag ( busFlags, (channel.IsSlaveEnabled), "COM.RS485.CFG.SLAVE" );
				}
				// The ENABLE bit is always set here, since only enabled channels reach this point.
				busFlags = AddFlag ( busFlags, true, "COM.RS485.CFG.ENABLE" );
				build.GenerateTag( data, this.GetTag ( "RS485", idx, "FLAGS" ), DataHelper.ParamU8Hex( busFlags ) );
				
				if( channel.SelectedBaudRate != null )
				{
					// The baud rate's id is written, not the rate itself, and 0 is written when
					// none is selected.
					build.GenerateTag( data, this.GetTag ( "RS485", idx, "BAUD" ), DataHelper.ParamU8( (uint)channel.SelectedBaudRate.Id ) );
				}
				else
				{
					build.GenerateTag( data, this.GetTag ( "RS485", idx, "BAUD" ), DataHelper.ParamU8( 0 ) );
				}
				build.GenerateTag( data, this.GetTag ( "RS485", idx, "TIMEOUT" ), DataHelper.ParamU16( channel.BusRequestTimeout ) );
				build.GenerateTag( data, this.GetTag ( "RS485", idx, "DELAY" ),   DataHelper.ParamU16( channel.BusDelay ) );

				if( _option_SLAVE )
				{
					build.GenerateTag( data, this.GetTag ( "MODBUS.SLAVE.UID", idx  ), DataHelper.ParamU8Hex( (uint)channel.SlaveUID ) );
				}
				if( _option_BRIDGE )
				{
					uint flags = 0; 
					flags = AddFlag ( flags, (channel.IsBridgeEnabled), "COM.MODBUS.BRIDGE.ENABLE" );
					build.GenerateTag( data, this.GetTag ( "MODBUS.BRIDGE", idx, "FLAGS" ), DataHelper.ParamU8Hex( flags ) );
					build.GenerateTag( data, this.GetTag ( "MODBUS.BRIDGE", idx, "SRC.START.UID" ), DataHelper.ParamU8Hex( (uint)channel.BridgeUIDMin ) );
					build.GenerateTag( data, this.GetTag ( "MODBUS.BRIDGE", idx, "SRC.END.UID" ), DataHelper.ParamU8Hex( (uint)channel.BridgeUIDMax ) );
					build.GenerateTag( data, this.GetTag ( "MODBUS.BRIDGE", idx, "DST.UID" ), DataHelper.ParamU8Hex( (uint)channel.BridgeUIDOffset ) );
				}
			}
		}

		/// <summary>
		/// Always writes FLAGS and PORT for the TCP index, zeroing them when the channel is missing
		/// or disabled.
		/// </summary>
		private void generateTcpIpTags ( ProjectBuild build, IElementData data, int idx, Document.ExtendedVariables.XVarChannel channel )
		{
			if( (build != null) && (data != null ) )
			{
				if( (channel != null) && channel.IsEnabled )
				{
					// From version 4 the server is written as a quoted name and is skipped when
					// none is selected. Older versions convert the same selection to an IP
					// address.
					if( _version > 3 )
					{
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "FLAGS" ), DataHelper.ParamU16( 0 ) );
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "PORT"  ), DataHelper.ParamU16( channel.BusEthPort ) );
						if( channel.SelectedServerName != null )
						{
							build.GenerateQuotedTag( data, this.GetTag ( "TCP", idx, "SRV.NAME"  ), channel.SelectedServerName );
						}
					}
					else
					{
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "FLAGS" ), DataHelper.ParamU16( 0 ) );
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "PORT"  ), DataHelper.ParamU16( channel.BusEthPort ) );
						build.GenerateQuotedTag( data, this.GetTag ( "TCP", idx, "IP.ADDR"  ), DataHelper.ParamIpAddress( channel.SelectedServerName ) );
					}
				}
				else
				{
					// A missing or disabled channel still gets its tags reset, so a slot disabled
					// earlier is cleared on the next build.
					if( _version > 3 )
					{
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "FLAGS" ), DataHelper.ParamU16( 0 ) );
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "PORT"  ), DataHelper.ParamU16( 0 ) );
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "SRV.NAME"  ), String.Empty );
					}
					else
					{
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "FLAGS" ), DataHelper.ParamU16( 0 ) );
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "PORT"  ), DataHelper.ParamU16( 0 ) );
						build.GenerateTag( data, this.GetTag ( "TCP", idx, "IP.ADDR"  ), DataHelper.ParamIpAddress( null ) );
					}
				}
			}
		}
		
		/// <summary>
		/// Only filter functions get their own Remove; controls and filters are just dropped from
		/// the lists. The lists are then nulled, so afterwards the Add methods do nothing, lookups
		/// return null or -1, and MAX_ID is 0.
		/// </summary>
		public override void Remove()
		{
			if( _controls != null )
			{
				_controls.Clear();
				_controls = null;
			}
			
			if( _filters != null )
			{
				_filters.Clear();
				_filters = null;
			}
			
			if( _filterFunctions != null )
			{
				foreach( BaseFilterFunctionWrapper ff in _filterFunctions )
				{
					ff.Remove();
				}
				_filterFunctions.Clear();
				_filterFunctions = null;
			}
			
			base.Remove();
		}
	}
}
