/*
 * Reads one device bus description from an XML element: the interface and protocol attributes and,
 * for RS485 only, the allowed baud rates, parities and stop bits. The constructor does all the
 * parsing, and the properties and checks after it only read the resulting fields and lists. Parity
 * and stop bits start with defaults that matching elements replace, while baud rates start empty.
 * Each check combines the interface type with membership in these lists.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using IxvaBex;
using Seal.Document.ExtendedVariables;

namespace Seal.Workspace.DratefenDevices
{
    /// <summary>
    /// Definition of a Modbus device bus configuration
    /// </summary>
    public class ModbusDeviceBus
    {
        #region Variables
        /// <summary>
        /// These are public fields, so changing either one after construction changes the result of
        /// every property and check below.
        /// </summary>
        public ModbusComInterface ComInterface;
        public ModbusComProtocol ComProtocol;

        private ModbusDevice _device;
        /// <summary>
        /// Baud rates have no defaults, so an RS485 bus with no usable BAUDRATE element accepts no
        /// baud rate at all.
        /// </summary>
        private List<int> _baudrates;
        private List<int> _parities;
        private List<int> _stopbits;
        #endregion

        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ModbusDeviceBus(ModbusDevice device, XmlNode xml)
        {
            // With null xml the constructor returns before any field is set, so the device and all
            // three lists stay null.
            if (xml == null) return;
            _device = device;
            _baudrates = new List<int>();
            _parities = new List<int>();
            // The defaults 0, 1 and 2 stand for none, odd and even, and they apply unless the XML
            // lists parities.
            _parities.Add(0);
            _parities.Add(1);
            _parities.Add(2);

            _stopbits = new List<int>();
            _stopbits.Add(1);
            _stopbits.Add(2);

            XmlElement xmlElem = xml as XmlElement;
            XmlAttribute attr;

            attr = xmlElem.Attributes["BusInterface"];
            // A missing attribute means NONE for both the interface and the protocol.
            if (attr != null) ComInterface = XVarModel.ParseBusMasterComInterface(attr.Value);
            else ComInterface = ModbusComInterface.NONE;

            attr = xmlElem.Attributes["BusProtocol"];
            if (attr != null) ComProtocol = XVarModel.ParseBusMasterComProtocol(attr.Value);
            else ComProtocol = ModbusComProtocol.NONE;

            // The baud, parity and stop bit lists are read only for RS485. For any other interface
            // they keep their defaults.
            if (ComInterface == ModbusComInterface.RS485)
            {
                XmlNodeList list;

                // GetElementsByTagName searches all descendants, not only direct children, so
                // nested BAUDRATE elements count too. Entries whose BaudRate attribute is missing
                // or not an integer are skipped.
                list = xmlElem.GetElementsByTagName("BAUDRATE");
                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        XmlElement item = node as XmlElement;
                        attr = item.Attributes["BaudRate"];
                        int val;
                        if (attr != null && int.TryParse(attr.Value, out val))
                        {
                            _baudrates.Add(val);
                        }
                    }
                }

                list = xmlElem.GetElementsByTagName("PARITY");
                // The defaults are cleared as soon as any PARITY element exists, even if none of
                // them parses. A single PARITY with an unparsable value leaves the list empty, so
                // no parity passes. With the values EVEN and 3, the list becomes 2 and 3.
                if (list != null && list.Count > 0) _parities.Clear();
                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        XmlElement item = node as XmlElement;
                        attr = item.Attributes["Value"];
                        if (attr != null && attr.Value != null && attr.Value != string.Empty)
                        {
                            // NONE, ODD and EVEN map to 0, 1 and 2. Any other value must parse as
                            // an integer, or it is dropped.
                            if (attr.Value == "NONE") _parities.Add(0);
                            else if (attr.Value == "ODD") _parities.Add(1);
                            else if (attr.Value == "EVEN") _parities.Add(2);
                            else
                            {
                                int val;
                                if (int.TryParse(attr.Value, out val))
                                {
                                    _parities.Add(val);
                                }
                            }
                        }
                    }
                }

                list = xmlElem.GetElementsByTagName("STOPBIT");
                // This follows the parity rule: stop bits 1 and 2 remain only when no STOPBIT
                // element is present.
                if (list != null && list.Count > 0) _stopbits.Clear();
                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        XmlElement item = node as XmlElement;
                        attr = item.Attributes["Value"];
                        int val;
                        // Values that do not parse as integers are skipped silently.
                        if (attr != null && int.TryParse(attr.Value, out val))
                        {
                            _stopbits.Add(val);
                        }
                    }
                }

            }
        }

        public bool IsModbusTcpIpServer
        {
            get
            {
                // Both the interface and the protocol must be TCPIP. Either one alone is not
                // enough.
                if (ComInterface == ModbusComInterface.TCPIP && ComProtocol == ModbusComProtocol.TCPIP) return true;
                return false;
            }
        }

        public bool IsRS485
        {
            get
            {
                if (ComInterface == ModbusComInterface.RS485) return true;
                return false;
            }
        }

        public bool IsModbusRtuDevice
        {
            get
            {
                // An RS485 bus with a protocol other than RTU still counts as IsRS485, but not as
                // this.
                if (ComInterface == ModbusComInterface.RS485 && ComProtocol == ModbusComProtocol.RTU) return true;
                return false;
            }
        }
        /// <summary>
        /// Returns null rather than an empty list for non-RS485 buses, so callers must check for
        /// null.
        /// </summary>
        public List<int> BaudRates
        {
            get
            {
                // The live list is returned, so a caller that adds to it also changes what
                // IsBaudRateAllowed and IsUartConfigurationAllowed accept.
                if (ComInterface == ModbusComInterface.RS485) return _baudrates;
                return null;
            }
        }

        public bool IsBaudRateAllowed(int baud)
        {
            // A bus that is not RS485 allows no baud rate, whatever its list holds.
            if (ComInterface == ModbusComInterface.RS485 && _baudrates.Contains(baud)) return true;
            return false;
        }

        /// <summary>
        /// All three values must be listed, and the interface must be RS485.
        /// </summary>
        public bool IsUartConfigurationAllowed(int baud, int parity, int stopbits)
        {
            // Take baud rates 9600 and 19200 with the default parity and stop bits. The call with
            // 9600, 2 and 1 returns true. The call with 4800, 2 and 1 returns false, because 4800
            // is not listed.
            if (ComInterface == ModbusComInterface.RS485 && _baudrates.Contains(baud)  && _parities.Contains(parity) && _stopbits.Contains(stopbits)) return true;
            return false;
        }
        #endregion
    }

}
