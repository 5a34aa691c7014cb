/*
 * Holds one Modbus register block of a device, read from an XML element, and answers whether a
 * single address or an address span falls inside it. The constructor fills the public fields from
 * the element's attributes and from its first DESCRIPTION descendant. Where an attribute is
 * missing or cannot be parsed, the field keeps its default. The data type name is resolved through
 * the owning device's project point model, so that chain must exist before construction. The range
 * methods then treat Address and Quantity as the half-open block [Address, Address + Quantity).
 */
using System;
using System.Xml;
using System.Windows.Forms;

using BraroVan.ProjectModel.Points;

namespace BraroVan.DratefenDeviceModel
{
    public class DratefenDeviceRegister
    {
        #region Public Members
        /// <summary>
        /// Used only to reach the project point model that turns the DataType attribute into a
        /// PointDataType.
        /// </summary>
        DratefenDevice _device;

        public ModbusRegisterTable Table;
        /// <summary>
        /// Address and Quantity stay -1 when the attribute is absent or not an integer; with
        /// Quantity at -1 the block is empty and no address is owned.
        /// </summary>
        public int Address = -1;
        public int Quantity = -1;

        public PointDataType DataType;
        public bool IsBitfield;
        public bool IsSigned;
        public bool IsMSWfirst;
        public bool IsReadOnly;

        /// <summary>
        /// Starts true, so byte order is MSB first unless the element says exactly "LSB";
        /// IsMSWfirst instead starts false and needs exactly "MSW".
        /// </summary>
        public bool IsMSBfirst = true;

        public  string Name;
        public  string Label;
        public  string Description;
        #endregion

        #region Constructors
        public DratefenDeviceRegister(DratefenDevice device, XmlNode xml)
        {
            // A null node sets nothing, so _device stays null and Table keeps its enum default
            // instead of going through the HoldingRegister fallback.
            if (xml != null)
            {
                _device = device;

                //Load from Xml
                XmlElement xmlElement = xml as XmlElement;

                XmlAttribute xmlAttribute = xmlElement.Attributes["Table"];
                if (xmlAttribute != null)
                {
                    Table = ModbusHelper.ParseModbusRegisterTable(xmlAttribute.Value);
                }
                else
                {
                    Table = ModbusRegisterTable.HoldingRegister;
                }

                xmlAttribute = xmlElement.Attributes["Address"];
                if (xmlAttribute != null)
                {
                    int number;
                    if ((xmlAttribute.Value != null) && Int32.TryParse(xmlAttribute.Value, out number))
                    {
                        Address = number;
                    }
                }

                xmlAttribute = xmlElement.Attributes["Quantity"];
                if (xmlAttribute != null)
                {
                    int number;
                    if ((xmlAttribute.Value != null) && Int32.TryParse(xmlAttribute.Value, out number))
                    {
                        Quantity = number;
                    }
                }

                xmlAttribute = xmlElement.Attributes["Name"];
                if (xmlAttribute != null)
                {
                    Name = xmlAttribute.Value;
                }

                xmlAttribute = xmlElement.Attributes["Label"];
                if (xmlAttribute != null)
                {
                    Label = xmlAttribute.Value;
                }

                xmlAttribute = xmlElement.Attributes["DataType"];
                if (xmlAttribute != null)
                {
                    if (xmlAttribute.Value != null)
                    {
                        // Requires a non-null device whenever the element carries a DataType
                        // attribute; without the attribute DataType keeps its default.
                        DataType = _device.Manager.Project.PointModel.GetPointType(xmlAttribute.Value);
                    }
                }

                xmlAttribute = xmlElement.Attributes["Mode"];
                if (xmlAttribute != null)
                {
                    // Only the exact text "Read-Only" sets the flag; any other value leaves
                    // IsReadOnly false.
                    if ((xmlAttribute.Value != null) && (xmlAttribute.Value == "Read-Only"))
                    {
                        IsReadOnly = true;
                    }
                }

                xmlAttribute = xmlElement.Attributes["ByteFirst"];
                if (xmlAttribute != null)
                {
                    if ((xmlAttribute.Value != null) && (xmlAttribute.Value == "LSB"))
                    {
                        IsMSBfirst = false;
                    }
                }

                xmlAttribute = xmlElement.Attributes["WordFirst"];
                if (xmlAttribute != null)
                {
                    if ((xmlAttribute.Value != null) && (xmlAttribute.Value == "MSW"))
                    {
                        IsMSWfirst = true;
                    }
                }

                // GetElementsByTagName searches all descendants, so the first DESCRIPTION anywhere
                // under the element is taken.
                XmlNodeList xmlNodeList = xmlElement.GetElementsByTagName("DESCRIPTION");
                if ((xmlNodeList != null) && (xmlNodeList[0] != null))
                {
                    Description = xmlNodeList[0].InnerText;
                }
            }
        }
        #endregion

        #region Public Methods
        #region Start Range Ownership/Offset Methods
        /// <summary>
        /// Check if this register own the Address
        /// </summary>
        /// <param name="addr">Register address</param>
        public bool OwnAddress(int addr)
        {
            //Check owning address...
            if ((addr >= Address) && (addr < (Address + Quantity)))
            {
                // Reached for addr in [Address, Address + Quantity): with Address 100 and Quantity
                // 4, addresses 100 through 103 return true and 104 does not.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if the registers interval own the Address
        /// </summary>
        public bool OwnAddress(int addr, int qty)
        {
            // Overlap test of two half-open spans: with Address 100 and Quantity 4 (100..103),
            // addr 98 with qty 3 covers 98..100 and overlaps, while addr 96 with qty 4 ends before
            // 100 and does not.
            if ((addr >= Address + Quantity) || (addr + qty <= Address))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get address offset.
        /// </summary>
        public int GetAddressOffset(int addr)
        {
            //Check owning address
            if ((addr >= Address) && (addr < (Address + Quantity)))
            {
                // Zero-based position inside the block: with Address 100, addr 102 gives 2;
                // addresses outside the block give -1 instead.
                return (addr - Address);
            }

            return -1;
        }
        #endregion

        #endregion

        /// <summary>
        /// Returns Label, which is null when the element had no Label attribute.
        /// </summary>
        public override string ToString() { return Label;  }
    }
}
