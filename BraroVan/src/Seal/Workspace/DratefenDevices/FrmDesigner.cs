/*
 * Turns the BUS and REG elements of a device description XML into objects: Device builds one
 * DeviceBus per BUS element and one DeviceRequest per REG element. DeviceBus records the bus
 * interface and protocol and, for RS485 only, the allowed baud rates, parities and stop bits.
 * Device answers its serial questions from the first RS485 bus it holds. DeviceRequest records one
 * register block's table, start address, length, byte and word order and access mode, and answers
 * whether addresses fall inside that block. Both classes read everything in their constructor, and
 * no method here changes the parsed values afterwards.
 */
using Seal.Document.ModbusMaster;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

#pragma warning disable 1591

namespace Seal.Workspace.DratefenDevices
{
    public class DeviceBus
    {
        private Device _device;

        public BusMasterComInterface ComInterface;
        public BusMasterComProtocol ComProtocol;
        /// <summary>
        /// Starts empty, so an RS485 bus with no usable BAUDRATE entries accepts no baud rate at
        /// all.
        /// </summary>
        private List<int> _baudrates; //UART supports baudrates
        private List<int> _parities;
        private List<int> _stopbits;

        /// <summary>
        /// When xml is null nothing is assigned, so the lists stay null and both enums keep their
        /// default values.
        /// </summary>
        public DeviceBus(Device device, XmlNode xml)
        {
            if (xml != null)
            {
                _device = device;

                _baudrates = new List<int>();

                // Parity codes are 0 for none, 1 for odd and 2 for even, matching the PARITY
                // mapping below. These three are always allowed, and XML entries can only add to
                // them. Re-adding a code gives duplicates, which do no harm because only Contains
                // reads the list.
                _parities = new List<int>();
                _parities.Add(0);
                _parities.Add(1);
                _parities.Add(2);
                
                // Stop bits 1 and 2 are always allowed, and STOPBIT entries can only add further
                // values.
                _stopbits = new List<int>();
                _stopbits.Add(1);
                _stopbits.Add(2);
                
                // A node that is not an element makes el null, and the attribute lookup then
                // throws NullReferenceException.
                XmlElement el = xml as XmlElement;
                XmlAttribute att = el.Attributes["BusInterface"];
                // A missing attribute gives UNDEF, which none of the Is... properties below
                // accept.
                if (att != null)
                    ComInterface = MasterModbusModel.ParseBusMasterComInterface(att.Value);
                else
                    ComInterface = BusMasterComInterface.UNDEF;
                att = el.Attributes["BusProtocol"];
                if (att != null)
                    ComProtocol = MasterModbusModel.ParseBusMasterComProtocol(att.Value);
                else
                    ComProtocol = BusMasterComProtocol.UNDEF;
                // Serial settings are parsed only for RS485. For other interfaces, BaudRates,
                // IsBaudRateAllowed and IsUartConfigurationAllowed ignore the lists anyway.
                if (ComInterface == BusMasterComInterface.RS485)
                {
                    // GetElementsByTagName matches descendants at any depth, so nested BAUDRATE
                    // elements count too. Entries whose BaudRate attribute is missing or not an
                    // integer are skipped without error.
                    XmlNodeList nl = el.GetElementsByTagName("BAUDRATE");
                    if (nl != null)
                    {
                        foreach (XmlElement ex in nl)
                        {
                            att = ex.Attributes["BaudRate"];
                            if (att != null)
                            {
                                int n;
                                if (int.TryParse(att.Value, out n))
                                    _baudrates.Add(n);
                            }
                        }
                    }
                    
                    nl = el.GetElementsByTagName("PARITY");
                    if (nl != null)
                    {
                        foreach (XmlElement ex in nl)
                        {
                            att = ex.Attributes["Value"];
                            if (att != null && att.Value != null && att.Value != string.Empty)
                            {
                                // Names match exactly and case-sensitively, and any other text is
                                // tried as an integer. For example, "odd" fails both checks and is
                                // dropped.
                                if (att.Value == "NONE")
                                    _parities.Add(0);
                                else if (att.Value == "ODD")
                                    _parities.Add(1);
                                else if (att.Value == "EVEN")
                                    _parities.Add(2);
                                else
                                {
                                    int n;
                                    if (int.TryParse(att.Value, out n))
                                        _parities.Add(n);
                                }
                            }
                        }
                    }
                    
                    nl = el.GetElementsByTagName("STOPBIT");
                    if (nl != null)
                    {
                        foreach (XmlElement ex in nl)
                        {
                            att = ex.Attributes["Value"];
                            if (att != null)
                            {
                                int n;
                                if (int.TryParse(att.Value, out n))
                                    _stopbits.Add(n);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Check if the bus configuration has the properties set to fit Modbus TCP/IP Server. Upper level
        /// utilities use this function to let the user choose a TCP Service Port.
        /// </summary>
        public bool IsModbusTcpIpServer
        {
            get
            {
                if (ComInterface == BusMasterComInterface.ETH && ComProtocol == BusMasterComProtocol.ModbusServer)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// Check if the device bus is a RS485
        /// </summary>
        public bool IsRS485
        {
            get
            {
                if (ComInterface == BusMasterComInterface.RS485)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Check if the bus configuration has the properties set to fit Modbus RTU device interface. Upper level
        /// utilities use this function to have access on a serial port configuration.
        /// </summary>
        public bool IsModbusRtuDevice
        {
            get
            {
                if (ComInterface == BusMasterComInterface.RS485 && ComProtocol == BusMasterComProtocol.ModbusRTU)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// Return the baudrate list
        /// </summary>
        public List<int> BaudRates
        {
            get
            {
                // Returns the internal list itself, so a caller that edits it changes what
                // IsBaudRateAllowed accepts. Non-RS485 buses give null, which Device.GetBaudRates
                // passes on unchanged.
                if (ComInterface == BusMasterComInterface.RS485)
                    return _baudrates;
                return null;
            }
        }
        /// <summary>
        /// Check if the bus supports the given baud rate
        /// </summary>
        public bool IsBaudRateAllowed(int baud)
        {
            if (ComInterface == BusMasterComInterface.RS485 && _baudrates.Contains(baud))
                return true;
            return false;
        }
        /// <summary>
        /// Check if the bus supports the given UART configuration
        /// </summary>
        public bool IsUartConfigurationAllowed(int baud, int parity, int stopbits)
        {
            // All four checks must hold. For example, 9600 baud with parity 2 and one stop bit
            // passes only if a BAUDRATE entry listed 9600, since parity 2 and stop bit 1 are
            // always present.
            if ((ComInterface == BusMasterComInterface.RS485) && 
                (_baudrates.Contains(baud)) && 
                (_parities.Contains(parity)) && 
                (_stopbits.Contains(stopbits)))
                return true;
            return false;
        }
    }

    /// <summary>
    /// One register block from a REG element. Device hands each one to the model through
    /// AddRegister and adds it to the register type combo, where ToString shows its Label.
    /// </summary>
    public class DeviceRequest
    {
        private Device _device; //device managing this request
        public ModbusRegisterTable Table;
        public bool IsBitfield;
        public bool IsSigned;
        public bool IsMSBfirst = true; //!< Endianness to apply vs. data items
        public bool IsMSWfirst;
        public bool IsReadOnly;
        /// <summary>
        /// -1 means the attribute was missing or not an integer. With Quantity at -1 and Address
        /// 10, the range ends at 9, so OwnAddress(addr) never matches and GetAddressOffset always
        /// returns -1.
        /// </summary>
        public int Address = -1;    //!< Modbus start address
        public int Quantity = -1;   //!< Number of registers
        public string TypeName; //!< Device standard name of this register datatype

        public string Name;
        public string Label;
        public string Description;

        public DeviceRequest(Device device, XmlNode xml)
        {
            if (xml != null)
            {
                _device = device;

                XmlElement el = xml as XmlElement;
                XmlAttribute att = el.Attributes["Table"];
                // A missing Table attribute defaults to HoldingRegister.
                if (att != null)
                    Table = ModbusHelper.ParseModbusRegisterTable(att.Value);
                else
                    Table = ModbusRegisterTable.HoldingRegister;
                att = el.Attributes["Address"];
                if (att != null && att.Value != null)
                {
                    int n;
                    if (int.TryParse(att.Value, out n))
                        Address = n;
                }
                att = el.Attributes["Quantity"];
                if (att != null && att.Value != null)
                {
                    int n;
                    if (int.TryParse(att.Value, out n))
                        Quantity = n;
                }
                att = el.Attributes["Name"];
                if (att != null)
                    Name = att.Value;
                att = el.Attributes["Label"];
                if (att != null)
                    Label = att.Value;
                att = el.Attributes["DataType"];
                if (att != null)
                    TypeName = att.Value;
                att =el.Attributes["Mode"];
                // Each flag changes only on one exact value: Mode "Read-Only", ByteFirst "LSB" or
                // WordFirst "MSW". Any other text keeps the defaults: writable, MSB first and MSW
                // not first.
                if (att != null && att.Value != null && att.Value == "Read-Only")
                    IsReadOnly = true;
                att = el.Attributes["ByteFirst"];
                if (att != null && att.Value != null && att.Value == "LSB")
                    IsMSBfirst = false;
                att = el.Attributes["WordFirst"];
                if (att != null && att.Value != null && att.Value == "MSW")
                    IsMSWfirst = true;
                // Takes the first DESCRIPTION descendant. The XmlNodeList indexer returns null for
                // an empty list, so without such an element Description stays null.
                XmlNodeList nl = el.GetElementsByTagName("DESCRIPTION");
                if (nl != null && nl[0] != null)
                    Description = nl[0].InnerText;
            }
        }
        /// <summary>
        /// Check if the given address is one of the adresses managed by this register
        /// </summary>
        public bool OwnAddress(int addr)
        {
            // The range is half-open. With Address 100 and Quantity 4 the block owns 100 to 103,
            // so 103 gives true and 104 gives false.
            if (addr >= Address && addr < (Address + Quantity))
                return true;
            return false;
        }
        /// <summary>
        /// Check all addresses between addr and addr + qty 
        /// </summary>
        public bool OwnAddress(int addr, int qty)
        {
            // Tests whether the span from addr to addr+qty, end excluded, overlaps the block. With
            // Address 100 and Quantity 4, addr 98 and qty 3 cover 98 to 100; since 98 is below 104
            // and 101 is above 100, the result is true. With addr 96 and qty 4 the span ends at
            // 99, so the result is false.
            if (addr >= (Address + Quantity) || (addr + qty) <= Address)
                return false;
            return true;
        }
        /// <summary>
        /// Get the offset between base address and the given start address of concerned device item
        /// A negative response will mean that the concerned device item has nothing to do with the register.
        /// </summary>
        public int GetAddressOffset(int addr)
        {
            // Uses the same bounds as OwnAddress(addr). With Address 100 and Quantity 4, addr 102
            // gives offset 2 and addr 104 gives -1.
            if (addr >= Address && addr < (Address + Quantity))
                return addr - Address;
            return -1;
        }
        #region Overrides
        /// <summary>
        /// Returns null when the REG element had no Label attribute.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }
        #endregion
    }
}
#pragma warning restore 1591
