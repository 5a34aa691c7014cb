/*
 * Turns one bus element of a device description into an interface and protocol pair and, for RS485
 * buses, into lists of allowed baud rates, parity codes and stop bits. The owning device builds
 * one of these per BUS element and asks each bus whether it is RS485, a Modbus server or a Modbus
 * RTU device, and whether given UART settings are allowed. Parity codes 0, 1, 2 and stop bits 1, 2
 * are always present, and XML entries only add to them. Baud rates come only from the XML, so an
 * RS485 bus with no BAUDRATE entries accepts no baud rate and no UART configuration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BraroVan.ProjectModel.BusMaster;

namespace BraroVan.DratefenDeviceModel
{
    /// <summary>
    /// Dratefen Device Bus Class
    /// </summary>
    public class DratefenDeviceBus
    {
        // Device Model Reference
        private DratefenDevice _device;
        // Device Bus Protocol
        public BusMasterComInterface ComInterface;
        /// <summary>
        /// Both fields are set in the constructor, and a missing attribute gives UNDEF, so every
        /// Is... property below reads false for it.
        /// </summary>
        public BusMasterComProtocol ComProtocol;
        // Baudrates
        private List<Int32> _baudrates;
        // Parities - 0=NONE, 1=ODD, 2=EVEN
        private List<Int32> _parities;
        // Stopbits
        private List<Int32> _stopbits;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xml"></param>
        public DratefenDeviceBus(DratefenDevice device, XmlNode xml)
        {
            // Nothing is read or allocated when xml is null.
            if (xml != null)
            {
                _device = device;

                // Starts empty and is filled only from BAUDRATE children.
                _baudrates = new List<Int32>();
                _parities = new List<Int32>();
                // Parity codes 0, 1 and 2 are accepted whatever the XML says, because they are
                // added before it is read.
                _parities.Add(0);
                _parities.Add(1);
                _parities.Add(2);
                _stopbits = new List<Int32>();
                // Stop bits 1 and 2 are accepted by default in the same way.
                _stopbits.Add(1);
                _stopbits.Add(2);

                XmlElement attElm = xml as XmlElement;
                // Read Attributes
                XmlAttribute att = attElm.Attributes["BusInterface"];
                if (att != null)
                {
                    ComInterface = BusMasterModelManager.ParseBusMasterComInterface(att.Value);
                }
                else
                {
                    ComInterface = BusMasterComInterface.UNDEF;
                }
                att = attElm.Attributes["BusProtocol"];
                if (att != null)
                {
                    ComProtocol = BusMasterModelManager.ParseBusMasterComProtocol(att.Value);
                }
                else
                {
                    ComProtocol = BusMasterComProtocol.UNDEF;
                }

                // Read Serial Options
                if (ComInterface == BusMasterComInterface.RS485)
                {
                    // 3 - Read Baudrates
                    XmlNodeList listBaudrates = attElm.GetElementsByTagName("BAUDRATE");
                    // GetElementsByTagName matches descendants at any depth and gives an empty
                    // list when nothing matches.
                    if (listBaudrates != null)
                    {
                        foreach (XmlNode nodeBaud in listBaudrates)
                        {
                            XmlElement attElmBaud = nodeBaud as XmlElement;
                            att = attElmBaud.Attributes["BaudRate"];
                            Int32 res;
                            // An entry with a missing or non-integer BaudRate is skipped; for
                            // example, BaudRate="19200" adds 19200.
                            if (att != null && Int32.TryParse(att.Value, out res))
                            {
                                _baudrates.Add(res);
                            }
                        }
                    }

                    // 3 - Read Parities
                    listBaudrates = attElm.GetElementsByTagName("PARITY");
                    if (listBaudrates != null)
                    {
                        foreach (XmlNode nodeBaud in listBaudrates)
                        {
                            XmlElement attElmBaud = nodeBaud as XmlElement;
                            att = attElmBaud.Attributes["Value"];
                            Int32 res;
                            // Names map to the same codes as the defaults, NONE to 0, ODD to 1 and
                            // EVEN to 2, with case-sensitive matching. Other integer text is added
                            // as it stands, and any other text is ignored.
                            if (att != null && att.Value != null && att.Value != String.Empty)
                            {
                                if (att.Value == "NONE")
                                {
                                    _parities.Add(0);
                                }
                                else if (att.Value == "ODD")
                                {
                                    _parities.Add(1);
                                }
                                else if (att.Value == "EVEN")
                                {
                                    _parities.Add(2);
                                }
                                else if (Int32.TryParse(att.Value, out res))
                                {
                                    // For example, Value="3" adds 3, which then passes
                                    // IsUartConfigurationAllowed.
                                    _parities.Add(res);
                                }
                            }
                        }
                    }

                    // 3 - Read Stop Bits
                    listBaudrates = attElm.GetElementsByTagName("STOPBIT");
                    if (listBaudrates != null)
                    {
                        foreach (XmlNode nodeBaud in listBaudrates)
                        {
                            XmlElement attElmBaud = nodeBaud as XmlElement;
                            att = attElmBaud.Attributes["Value"];
                            Int32 res;
                            // For example, Value="1.5" fails TryParse and is skipped, so only
                            // integer stop bits can be added.
                            if (att != null && Int32.TryParse(att.Value, out res))
                            {
                                _stopbits.Add(res);
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Read Only Property
        /// </summary>
        public bool IsModbusTcpIpServer
        {
            get
            {
                // DratefenDevice reports itself as a Modbus TCP/IP server when any one of its
                // buses passes this test.
                if (ComInterface == BusMasterComInterface.ETH && ComProtocol == BusMasterComProtocol.ModbusServer)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Read Only Property
        /// </summary>
        public bool IsRS485
        {
            get
            {
                if (ComInterface == BusMasterComInterface.RS485)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Read Only Property
        /// </summary>
        public bool IsModbusRtuDevice
        {
            get
            {
                if (ComInterface == BusMasterComInterface.RS485 && ComProtocol == BusMasterComProtocol.ModbusRtu)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Read Only Property
        /// </summary>
        public List<Int32> BaudRates
        {
            get
            {
                // Returns the list itself rather than a copy, so a caller that changes it also
                // changes what IsBaudRateAllowed accepts. A non-RS485 bus gives null.
                if (ComInterface == BusMasterComInterface.RS485)
                {
                    return _baudrates;
                }
                return null;
            }
        }

        /// <summary>
        /// Indicate if a Baudrate is Allowed
        /// </summary>
        /// <param name="baud"></param>
        public bool IsBaudRateAllowed(int baud)
        {
            if (ComInterface == BusMasterComInterface.RS485 && _baudrates.Contains(baud))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Indicate if UART settings is allowed
        /// </summary>
        public bool IsUartConfigurationAllowed(int baud, int parity, int stopbits)
        {
            // All four checks must hold. For example, 9600 baud with parity 2 and 1 stop bit is
            // allowed on an RS485 bus that lists BAUDRATE 9600, while parity 4 is rejected unless
            // a PARITY entry added 4.
            if (ComInterface == BusMasterComInterface.RS485 &&
                _baudrates.Contains(baud) && _parities.Contains(parity) && _stopbits.Contains(stopbits))
            {
                return true;
            }
            return false;
        }
    }
}
