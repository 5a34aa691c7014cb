/*
 * Describes one register request of a Modbus device, read from a REG element: the entity table and
 * start address it targets, how many entries it spans, its access mode, and its byte and word
 * order. The address can be given as a Table plus a raw Address. Otherwise it is a single
 * Modicon-style Address, which ModbusHelper splits into table and request address. OwnAddress and
 * GetOffsetOfAddress test a table and address against the half-open span from RequestAddress to
 * RequestAddress plus RequestQuantity.
 */
using System.Xml;
using IxvaBex;
using Seal.Document.ExtendedVariables;

namespace Seal.Workspace.DratefenDevices
{
    /// <summary>
    /// Definition of a Modbus device register request
    /// </summary>
    public class ModbusDeviceRequest
    {
        #region Variables
        private ModbusDevice _device;
        public ModbusDevice Device
        {
            get { return (_device); }
        }

        public ModbusEntityTable RequestEntityTable;

        /// <summary>
        /// Both entity numbers are computed on every read from the current table and address, so
        /// they follow any later change to either field.
        /// </summary>
        public int ModiconEntityNumber
        {
            get { return ModbusHelper.GetModiconEntityNumber(RequestEntityTable, RequestAddress); }
        }

        public int ExtendedEntityNumber
        {
            get { return ModbusHelper.GetExtendedEntityNumber(RequestEntityTable, RequestAddress); }
        }

        public ModbusNumberConvention NumberConvention = ModbusNumberConvention.BASE1;
        public int RequestAddress = -1;
        /// <summary>
        /// Address and quantity stay at -1 when not parsed. With quantity -1 the span is empty, so
        /// the single-address OwnAddress and GetOffsetOfAddress never match.
        /// </summary>
        public int RequestQuantity = -1;

        public bool IsDefaultWrite = false;
        public bool IsPollingWrite = false;
        public bool IsBitfield = false;
        public bool IsSigned = false;
        public bool IsMSBfirst = true;
        public bool IsMSWfirst = false;
        public bool IsReadOnly = false;

        public string TypeName = null;

        public string Name = null;
        public string Label = null;
        public string Description = null;

        #endregion

        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ModbusDeviceRequest(ModbusDevice device)
        {
            _device = device;
            // This constructor skips XML and defaults to the Modicon holding table, leaving
            // address and quantity at -1.
            RequestEntityTable = ModbusEntityTable.MODICON_HOLDING;
        }

        public ModbusDeviceRequest(ModbusDevice device, XmlNode xml)
        {
            if (xml == null) return;
            _device = device;
            XmlElement xmlElem = xml as XmlElement;
            XmlAttribute attr;
            attr = xmlElem.Attributes["Name"];
            if (attr != null) Name = attr.Value;
            attr = xmlElem.Attributes["Label"];
            if (attr != null) Label = attr.Value;
            attr = xmlElem.Attributes["DataType"];
            if (attr != null) TypeName = attr.Value;
            attr = xmlElem.Attributes["Table"];
            // With a Table attribute, Address is taken as a raw request address and
            // NumberConvention is read. Without one, NumberConvention keeps its BASE1 default.
            if (attr != null && attr.Value != null)
            {
                RequestEntityTable = ModbusHelper.ParseModbusEntityTable(attr.Value);
                attr = xmlElem.Attributes["Address"];
                int addr;
                // If TryParse fails, RequestAddress stays at -1 instead of an exception being
                // thrown.
                if (attr != null && attr.Value != null && int.TryParse(attr.Value, out addr)) RequestAddress = addr;
                attr = xmlElem.Attributes["NumberConvention"];
                if (attr != null && attr.Value != null) NumberConvention = ModbusHelper.ParseModbusNumberConvention(attr.Value);
            }
            else
            {
                //MODICON ADDRESS
                attr = xmlElem.Attributes["Address"];
                int modiconAddr;
                if (attr != null && attr.Value != null && int.TryParse(attr.Value, out modiconAddr))
                {
                    // The table must be derived first, because the request address conversion
                    // takes it as input.
                    RequestEntityTable = ModbusHelper.GetTableFromModiconEntityNumber(modiconAddr);
                    RequestAddress = ModbusHelper.GetRequestAddressFromModiconEntityNumber(RequestEntityTable, modiconAddr);
                }
            }
            attr = xmlElem.Attributes["Quantity"];
            int q;
            if (attr != null && attr.Value != null && int.TryParse(attr.Value, out q)) RequestQuantity = q;
            attr = xmlElem.Attributes["Mode"];
            // At most one of the three mode flags is set. Any other Mode value, or no Mode
            // attribute, leaves all three false.
            if (attr != null && attr.Value != null)
            {
                if (attr.Value == "Read-Only") IsReadOnly = true;
                else if (attr.Value == "Write") IsDefaultWrite = true;
                else if (attr.Value == "PollingWrite") IsPollingWrite = true;
            }
            
            attr = xmlElem.Attributes["ByteFirst"];
            // Byte order defaults to MSB first and IsMSWfirst defaults to false. Only the exact
            // strings LSB and MSW flip these two defaults.
            if (attr != null && attr.Value != null && attr.Value == "LSB") IsMSBfirst = false;
            attr = xmlElem.Attributes["WordFirst"];
            if (attr != null && attr.Value != null && attr.Value == "MSW") IsMSWfirst = true;

            XmlNodeList list;
            list = xmlElem.GetElementsByTagName("DESCRIPTION");
            if (list != null && list[0] != null) Description = list[0].InnerText;
        }

        /// <summary>
        /// Returns true if a table and address is own by this request
        /// </summary>
        public bool OwnAddress(ModbusEntityTable table, int addr)
        {
            // Example: RequestAddress 100 and RequestQuantity 4 own addresses 100 to 103 in that
            // table. Address 104, or address 100 in another table, returns false.
            if (table == this.RequestEntityTable && addr >= this.RequestAddress && addr < this.RequestAddress + this.RequestQuantity) return true;
            return false;
        }

        /// <summary>
        /// Returns true if a table and address range overlaps this request
        /// </summary>
        public bool OwnAddress(ModbusEntityTable table, int addr, int qty)
        {
            // The lower test uses addr + qty <= start, so a range ending exactly at the start does not
            // count. For example, with a request at 100, addr 98 and qty 2 returns false.
            if (table != this.RequestEntityTable || addr >= this.RequestAddress + this.RequestQuantity || addr + qty <= this.RequestAddress) return false;
            else return true;
        }

        /// <summary>
        /// Returns the offset from this Request Address for a table and a register
        /// </summary>
        public int GetOffsetOfAddress(ModbusEntityTable table, int addr)
        {
            // Uses the same span test as OwnAddress. With start 100 and quantity 4, address 102
            // gives offset 2 and address 104 gives -1.
            if (table == this.RequestEntityTable && addr >= this.RequestAddress && addr < this.RequestAddress + this.RequestQuantity) return addr - this.RequestAddress;
            return -1;
        }

        public override string ToString()
        {
            return Label;
        }
        #endregion
    }

}
