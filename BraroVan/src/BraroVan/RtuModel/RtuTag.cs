/*
 * Builds a tree of Modbus tags from TAG and GRP XML elements and maps each leaf tag onto byte,
 * 16-bit, 32-bit or 64-bit elements of a RtuModbusRegister. When the manager already returns a
 * register for a tag's address and quantity, the tag shares it and reads its slot at an offset;
 * otherwise a new register is created and added to the manager. setParams turns that offset into
 * an element index, element width and element count. GetValue, SetValue and WriteValuesToCSV pass
 * these to getRegValue and setRegValue, which convert to and from text. The list methods walk the
 * tree depth-first to collect registers or tags.
 */
namespace BraroVan.RtuModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using BraroVan.GraphModel;

    public class RtuTag
    {
        #region private data

        /// <summary>
        /// Supplies tag types and shared registers, and indexes every TAG and labelled GRP by its
        /// label.
        /// </summary>
        private RtuModelManager _mngr;
        private RtuTag _parent;
        /// <summary>
        /// Only GRP tags get children; every other tag keeps an empty list.
        /// </summary>
        private List<RtuTag> _childrens;

        private string _label;
        private bool _checked;

        /// <summary>
        /// Null for groups and for tags whose XML lacked an attribute; the value methods then
        /// return fallback text.
        /// </summary>
        private RtuModbusRegister _register;

        private int _paramOffset; // the array index of the first array value  
        private int _paramBytes;  // the size of one value
        private int _params; // the array size in values
        private int _paramQuantity; // the tag size in registers
        /// <summary>
        /// Stays UNDEF until readXML succeeds; set to GROUP for GRP elements.
        /// </summary>
        private RtuTagTypeId _paramType = RtuTagTypeId.UNDEF;
        /// <summary>
        /// The raw Type attribute text, kept for the prefix match in AssertType.
        /// </summary>
        private string _paramTypeLabel;

        #endregion

        #region Public data access

        public string Label { get { return _label; } }
        public RtuTagTypeId ParamType { get { return _paramType; } }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds this node and, for GRP, its whole subtree; TAG and GRP elements need a non-null
        /// manager.
        /// </summary>
        public RtuTag(RtuModelManager mngr, RtuTag parent, XmlNode xml)
        {
            _mngr = mngr;
            _parent = parent;
            _childrens = new List<RtuTag>();

            // Nodes that are neither TAG nor GRP elements, including text and comment nodes, yield
            // a tag with UNDEF type, a null label and no register, and that tag is not added to
            // the manager.
            if (xml is XmlElement)
            {
                XmlElement root = xml as XmlElement;
                if (root.Name == "TAG")
                {
                    readXML(xml);
                    // Added to the manager whether or not readXML found every attribute it needs.
                    _mngr.AddTag(_label, this);
                }
                else
                    if (root.Name == "GRP")
                    {
                        // Groups carry no value: zero offset, width and count, and no register.
                        _paramType = RtuTagTypeId.GROUP;
                        _paramOffset = 0;
                        _paramBytes = 0;
                        _params = 0;

                        XmlAttribute attlabel = root.Attributes["Label"];
                        if (attlabel != null)
                        {
                            _label = attlabel.Value;
                            _checked = true;
                            _mngr.AddTag(_label, this);
                        }

                        XmlNodeList childNodeList = root.ChildNodes;
                        // Each child node becomes a child tag, recursively, in document order.
                        foreach (XmlNode node in childNodeList)
                        {
                            RtuTag tag = new RtuTag(mngr, this, node);
                            _childrens.Add(tag);
                        }
                    }
            }
        }

        #endregion

        #region Debug function

        /// <summary>
        /// Leaf tags show their register's name, which readXML builds as label:address when it
        /// creates the register. Tags without a register, such as groups, show STRUCT.
        /// </summary>
        public string GetDebugDescription()
        {
            if (_register != null)
            {
                if (_register.Name != null)
                    return _label + "-->" + _register.Name;
                else
                    return _label + "-->UNDEF!!!";
            }
            return _label + "-->STRUCT";
        }

        #endregion

        #region Public Function
        
        /// <summary>
        /// Prefix match on the stored Type text: a stored "U8MSB" matches "U8". Empty or null
        /// input, or a tag with no Type, returns false.
        /// </summary>
        public bool AssertType(string typelabel)
        {
            if (_paramTypeLabel == null || typelabel == null || typelabel == string.Empty)
                return false;
            return _paramTypeLabel.StartsWith(typelabel);
        }
        
        public RtuModbusRegister GetRegister()
        {
            return _register;
        }

        /// <summary>
        /// Needs a register; on a group or a tag with incomplete XML, _register is null and this
        /// throws.
        /// </summary>
        public int GetRegisterAddress()
        {
            return _register.Address;
        }

        public int GetRegisterRequestAddress()
        {
            return _register.RequestAddress;
        }

        /// <summary>
        /// Depth-first and pre-order: a tag's own register wins, and otherwise the first child
        /// subtree that yields one.
        /// </summary>
        public RtuModbusRegister GetFirstRegister()
        {
            if (_register != null)
                return _register;
            if (_childrens != null && _childrens.Count > 0)
                foreach (RtuTag child in _childrens)
                {
                    RtuModbusRegister childreg = child.GetFirstRegister();
                    if (childreg != null)
                        return childreg;
                }
            return null;
        }

        /// <summary>
        /// Stops at the first tag that has a register and does not descend below it. Since tags can
        /// share a register, the same register may be added more than once.
        /// </summary>
        public void AddRegistersToList(List<RtuModbusRegister> list)
        {
            if (_register != null)
                list.Add(_register);
            else
                if (_childrens != null && _childrens.Count > 0)
                    foreach (RtuTag child in _childrens)
                    {
                        child.AddRegistersToList(list);
                    }
        }

        /// <summary>
        /// The register object is shared, so any effect of Clear shows in every tag that uses it.
        /// </summary>
        public void ClearRegister()
        {
            if (_register != null)
                _register.Clear();
        }

        /// <summary>
        /// Collects tags that have registers; groups and tags without a register are skipped, but
        /// their children are visited.
        /// </summary>
        public void AddTagsToList(List<RtuTag> list)
        {
            if (_register != null)
                list.Add(this);
            else
                if (_childrens != null && _childrens.Count > 0)
                    foreach (RtuTag child in _childrens)
                    {
                        child.AddTagsToList(list);
                    }
        }

        /// <summary>
        /// Includes every tag, groups and tags without a register too, each parent before its
        /// children.
        /// </summary>
        public void AddAllTagsToList(List<RtuTag> list)
        {
            list.Add(this);
            if (_childrens != null && _childrens.Count > 0)
                foreach (RtuTag child in _childrens)
                {
                    child.AddAllTagsToList(list);
                }
        }

        #endregion

        #region Access value function

        /// <summary>
        /// Array tags join their elements with single spaces, starting at _paramOffset; a U16 tag
        /// with Quantity 3 at offset 0 gives three values such as "1 2 3".
        /// </summary>
        public string GetValue()
        {
            if (_register == null)
                return "NULL";
            if (_params > 1)
            {
                StringBuilder strbldr = new StringBuilder();
                for (int i = 0; i < _params; i++)
                {
                    if (i > 0)
                        strbldr.Append(" ");
                    strbldr.Append(getRegValue(_paramOffset + i));
                }
                return strbldr.ToString();
            }
            else
                return getRegValue(_paramOffset);
        }

        /// <summary>
        /// Inverse of GetValue: the text is split on single spaces. Extra values are ignored, and
        /// missing ones leave the remaining elements unchanged. Null or empty text does nothing.
        /// </summary>
        public void SetValue(string value)
        {
            if (value != null && value != string.Empty)
            {
                if (_params > 1)
                {
					string[] values = value.Split(' ');
                    for (int i = 0; i < _params; i++)
                    {
                        if (i < values.Length)
                            setRegValue(_paramOffset + i, values[i]);
                        else
                            break;
                    }
                }
                else
                    setRegValue(_paramOffset, value);
            }
        }

        #endregion
        
        #region OUT 

        public void WriteValuesToCSV(System.IO.TextWriter w)
        {
            // The order of checks matters. Groups have no register and zero size, so they must be
            // caught before the VOID test. The null-register test must come before IsReadOnly is
            // read.
            if (_paramType == RtuTagTypeId.GROUP)
            {
                w.WriteLine("#;" + _label);
                return;
            }

            if (_paramType == RtuTagTypeId.ERROR)
            {
                w.WriteLine("#;" + _label + ";ERROR!!!");
                return;
            }

            if (_paramType == RtuTagTypeId.UNDEF)
            {
                w.WriteLine("#;" + _label + ";UNDEF!!!");
                return;
            }

            if (_register == null || _params == 0 || _paramBytes == 0)
            {
                w.WriteLine("#;" + _label + ";VOID!!!");
                return;
            }

            // EXEC tags and read-only registers are valid but are left out of the CSV.
            if (_paramType == RtuTagTypeId.EXEC)
                return;

            if (_register.IsReadOnly)
                return;
            
            if (_params > 1)
            {
                StringBuilder strbldr = new StringBuilder();
                for (int i = 0; i < _params; i++)
                {
                    if (i > 0)
                        strbldr.Append(" ");
                    strbldr.Append(getRegValue(_paramOffset + i));
                }
                // Data lines are label;value with no # prefix, unlike the status lines above.
                w.WriteLine(_label + ";" + strbldr.ToString());
            }
            else
                w.WriteLine(_label + ";" + getRegValue(_paramOffset));
        }

        #endregion

        #region private function

        private void readXML(XmlNode xml)
        {
            if (xml != null)
            {
                // Set to true when any of Address, Quantity, Label, Type or Mode is missing; the
                // tag is then left without a register and keeps UNDEF.
                bool validxml = false;
                XmlElement root = xml as XmlElement;
                XmlAttribute att;
                bool ReadOnly= false;
                // An unparsable Address stays -1 and an unparsable Quantity stays 0; neither one
                // stops the tag from being set up.
                int Address = -1;
                int Quantity=0;
                string Type=null;

                att = root.Attributes["Address"];
                if (att != null)
                {
                    int add;
                    if (int.TryParse(att.Value, out add))
                        Address = add;

                }
                else
                    validxml = true;

                att = root.Attributes["Quantity"];
                if (att != null)
                {
                    int qua;
                    if (int.TryParse(att.Value, out qua))
                        Quantity = qua;
                }
                else
                    validxml = true;


                att = root.Attributes["Label"];
                if (att != null)
                    _label = att.Value;
                else
                    validxml = true;

                att = root.Attributes["Type"];
                if (att != null)
                    Type = att.Value;
                else
                    validxml = true;

                att = root.Attributes["Mode"];
                if (att != null)
                {
                    // Only the exact text Read-Only marks the register read-only; any other Mode
                    // value leaves it writable.
                    if (att.Value != null && att.Value == "Read-Only")
                        ReadOnly = true;
                }
                else
                    validxml = true;

                if (!validxml)
                {
                    RtuTagTypeId tagType = _mngr.GetTagType(Type);
                    _paramQuantity = Quantity;
                    // A register that the manager returns for this address and quantity is shared.
                    // Otherwise a new register starting at Address is created and added to the
                    // manager, and the tag starts at offset 0. The read-only flag is applied only
                    // to a new register, never to a shared one.
                    RtuModbusRegister register = _mngr.GetRegister(Address, Quantity);

                    if (register == null)
                    {
                        _checked = true;
                        _register = new RtuModbusRegister(ReadOnly, _label + ":" + Address.ToString(), Address, Quantity);
                        _paramTypeLabel = Type;
                        _paramType = tagType;
                        setParams(0);
                        _mngr.AddModbusRegister(Address, _register);

                    }
                    else
                    {
                        _checked = true;
                        _register = register;
                        _paramTypeLabel = Type;
                        _paramType = tagType;
                        // The shared register reports where Address falls inside it, and setParams
                        // turns that into an element index for this tag's width.
                        int addressoffset = register.GetAddressOffset(Address);
                        setParams(addressoffset);
                    }

                }
            }
        }

        /// <summary>
        /// Converts a register offset into an element index for the type's width. With offset 3 for
        /// a Quantity 4 tag: U8 gives index 6 with 8 params, U8MSB gives 7, U16 gives 3 with 4
        /// params, U32 gives 1 with 2 params, and U64 gives 0 with 1 param.
        /// </summary>
        private void setParams(int offset)
        {
            // A tag without a register, or with an UNDEF or ERROR type, gets zero count and width,
            // so GetValue reads just index 0.
            if (_register == null || _paramType == RtuTagTypeId.UNDEF || _paramType == RtuTagTypeId.ERROR)
            {
                _paramOffset = 0;
                _paramBytes = 0;
                _params = 0;
            }
            else
            {
                // The tag size in bytes, at two bytes per register.
                int paramsize = _paramQuantity * 2;
                
                if (_paramType == RtuTagTypeId.U8)
                {
                    _paramOffset = offset * 2;
                    _paramBytes = 1;
                    // Every byte of the tag is one element, so Quantity 4 gives 8 elements.
                    _params = paramsize;
                }
                else if (_paramType == RtuTagTypeId.U8LSB)
                {
                    _paramOffset = offset * 2;
                    _paramBytes = 1;
                    _params = 1;
                }
                else if (_paramType == RtuTagTypeId.U8MSB)
                {
                    // U8LSB and U8MSB each select one byte of the register at the offset: the even
                    // byte index or the odd one after it.
                    _paramOffset = offset * 2 + 1;
                    _paramBytes = 1;
                    _params = 1;
                }
                else if (_paramType == RtuTagTypeId.U16 || _paramType == RtuTagTypeId.S16 || _paramType == RtuTagTypeId.RegHex || _paramType == RtuTagTypeId.EXEC)
                {
                    _paramOffset = offset;
                    _paramBytes = 2;
                    _params = paramsize / 2;
                }
                else if (_paramType == RtuTagTypeId.U32 || _paramType == RtuTagTypeId.S32 || _paramType == RtuTagTypeId.F32 || _paramType == RtuTagTypeId.Timestamp || _paramType == RtuTagTypeId.IpAddress || _paramType == RtuTagTypeId.DRegHex)
                {
                    _paramOffset = offset / 2;
                    _paramBytes = 4;
                    // Integer division drops any remainder. A 32-bit type with Quantity 3 gives 6
                    // bytes and one element, and a 64-bit type with Quantity 3 gives zero
                    // elements, which the CSV reports as VOID. An odd offset also truncates, so
                    // offset 3 gives index 1.
                    _params = paramsize / 4;
                }
                else if (_paramType == RtuTagTypeId.U64 || _paramType == RtuTagTypeId.S64 || _paramType == RtuTagTypeId.F64)
                {
                    _paramOffset = offset / 4;
                    _paramBytes = 8;
                    _params = paramsize / 8;
                }
                else
                {
                    // Remaining types, such as Lstring and RTC, become one element spanning the
                    // whole tag.
                    _paramOffset = 0;
                    _paramBytes = paramsize;
                    _params = 1;
                }
            }
        }

        private void setRegValue(int idx, string value)
        {
            if (_register == null || (value == null && value == string.Empty))
                return;

            // Each case checks the index against the register's element count for that width and
            // writes only if the text parses. Text that fails to parse, or an index past the end,
            // leaves the register unchanged.
            switch (_paramType)
            {
                case RtuTagTypeId.U8:
                case RtuTagTypeId.U8LSB:
                case RtuTagTypeId.U8MSB:
                    if (idx < _register.Quantity * 2)
                    {
                        int u8val;
                        // A leading 0x selects hexadecimal: "0x1F" becomes "1F" and parses as 31.
                        // Any other text is read as decimal.
                        if (value.StartsWith("0x"))
                        {
                            value = value.Replace("0x", string.Empty);
                            if (int.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out u8val))
                                _register.SetRegByte(idx, u8val);
                        }
                        else
                        {
                            if (int.TryParse(value, out u8val))
                                _register.SetRegByte(idx, u8val);
                        }
                    }
                    break;
                case RtuTagTypeId.RegHex:
                case RtuTagTypeId.U16:
                case RtuTagTypeId.S16:
                case RtuTagTypeId.EXEC:
                    if (idx < _register.Quantity)
                    {
                        int u16val;
                        if (value.StartsWith("0x"))
                        {
                            value = value.Replace("0x", string.Empty);
                            if (int.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out u16val))
                                _register.SetReg(idx, u16val);
                        }
                        else
                        {
                            if (int.TryParse(value, out u16val))
                                _register.SetReg(idx, u16val);
                        }
                    }
                    break;
                case RtuTagTypeId.DRegHex:
                case RtuTagTypeId.U32:
                case RtuTagTypeId.S32:
                    // 32-bit values are parsed as long, so unsigned values above Int32.MaxValue,
                    // such as 4000000000, still fit.
                    if (idx < _register.Quantity / 2)
                    {
                        long u32val;
                        if (value.StartsWith("0x"))
                        {
                            value = value.Replace("0x", string.Empty);
                            if (long.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out u32val))
                                _register.SetRegDouble(idx, u32val);
                        }
                        else
                            if (long.TryParse(value, out u32val))
                                _register.SetRegDouble(idx, u32val);
                    }
                    break;
                case RtuTagTypeId.Timestamp:
                    if (idx < _register.Quantity / 2)
                    {
                        // Accepts a hex count, a decimal count of seconds, or date text. Numbers
                        // are tried first, so a bare number is always taken as seconds.
                        long u32val;
                        if (value.StartsWith("0x"))
                        {
                            value = value.Replace("0x", string.Empty);
                            if (long.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out u32val))
                                _register.SetRegDouble(idx, u32val);
                        }
                        else
                            if (long.TryParse(value, out u32val))
                                _register.SetRegDouble(idx, u32val);
                            else
                            {
                                DateTime dt;
                                if (DateTime.TryParse(value, out dt))
                                {
                                    // Converts to whole seconds since RtuModelManager.DatetimeOrg,
                                    // rounding to the nearest second. Ticks are 100 ns, so adding
                                    // 5,000,000 adds half a second before dividing by 10,000,000;
                                    // 2.6 s after the origin stores 3.
                                    u32val = (dt.Ticks - RtuModelManager.DatetimeOrg.Ticks + 5000000) / 10000000;
                                    _register.SetRegDouble(idx, u32val);

                                }
                            }


                    }
                    break;
                case RtuTagTypeId.IpAddress:
                    if (idx < _register.Quantity / 2)
                    {
                        long u32val;
                        if (value.StartsWith("0x"))
                        {
                            value = value.Replace("0x", string.Empty);
                            if (long.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out u32val))
                                _register.SetRegDouble(idx, u32val);
                        }
                        else
                        {
                            System.Net.IPAddress ipadd;
                            if (System.Net.IPAddress.TryParse(value, out ipadd))
                            {
                                byte[] addrbytes = ipadd.GetAddressBytes();
                                u32val = addrbytes[3] + (((long)addrbytes[2]) << 8) + (((long)addrbytes[1]) << 16) + (((long)addrbytes[0]) << 24);
                                _register.SetRegDouble(idx, u32val);
                            }
                        }
                    }
                    break;
                case RtuTagTypeId.F32:
                    if (idx < _register.Quantity / 2)
                    {
                        float f32val;
                        // Floats have no hex form and are parsed with the current culture's number
                        // format.
                        if (float.TryParse(value, out f32val))
                            _register.SetRegFloat(idx, f32val);
                    }
                    break;
                case RtuTagTypeId.F64:
                    if (idx < _register.Quantity / 4)
                    {
                        double f64val;
                        if (double.TryParse(value, out f64val))
                            _register.SetRegDoubleFloat(idx, f64val);
                    }
                    break;
                // The whole string goes to the register regardless of idx, with all double quotes
                // removed.
                case RtuTagTypeId.Lstring:
                    string str = value.Replace("\"", string.Empty);
                    _register.SetRegLString(str);
                    break;
            }
        }

        /// <summary>
        /// Turns one element into text, using the same widths and bounds as setRegValue. An
        /// out-of-range index, or a type with no case, gives UNDEF.
        /// </summary>
        private string getRegValue(int idx)
        {
            if (_register == null)
                return "NULL";

            switch (_paramType)
            {
                case RtuTagTypeId.U8:
                case RtuTagTypeId.U8LSB:
                case RtuTagTypeId.U8MSB:
                    // Bytes and hex types print with a 0x prefix at fixed width, as in 0x0A or
                    // 0x00FF, which setRegValue accepts back.
                    if (idx < _register.Quantity * 2)
                        return "0x" + _register.GetRegByte(idx).ToString("X2");
                    break;
                case RtuTagTypeId.RegHex:
                case RtuTagTypeId.EXEC:
                    if (idx < _register.Quantity)
                        return "0x" + _register.GetReg(idx).ToString("X4");
                    break;
                case RtuTagTypeId.U16:
                    if (idx < _register.Quantity)
                        return _register.GetReg(idx).ToString();

                    break;
                case RtuTagTypeId.S16:
                    if (idx < _register.Quantity)
                    {                        
                        // The cast keeps the low 16 bits as signed, so a register value of 65535
                        // reads as -1.
                        Int16 i16val = (Int16)_register.GetReg(idx);
                        return i16val.ToString();
                    }
                   break;
                case RtuTagTypeId.DRegHex:
                    if (idx < _register.Quantity/2)
                        return "0x" + _register.GetRegDouble(idx).ToString("X8");
                    break;
                case RtuTagTypeId.U32:
                    if (idx < _register.Quantity/2)
                        return _register.GetRegDouble(idx).ToString();
                   
                    break;
                case RtuTagTypeId.S32:
                    if (idx < _register.Quantity/2)
                    {
                        // The cast keeps the low 32 bits as signed, so 4294967295 reads as -1.
                        Int32 i32val = (Int32)_register.GetRegDouble(idx);
                        return i32val.ToString();
                    }

                    break;
                case RtuTagTypeId.F32:
                    if (idx < _register.Quantity/2)
                        return _register.GetRegFloat(idx).ToString();
                    break;
                case RtuTagTypeId.F64:
                    if (idx < _register.Quantity/4)
                        return _register.GetRegDoubleFloat(idx).ToString();
                    break;
                case RtuTagTypeId.IpAddress:
                    if (idx < _register.Quantity/2)
                    {
                        long val = _register.GetRegDouble(idx);
                        // The stored value's decimal text is parsed by IPAddress.Parse and printed
                        // in that address's standard form.
                        return System.Net.IPAddress.Parse(val.ToString()).ToString();
                    }
                    break;
                case RtuTagTypeId.Timestamp:
                    if (idx < _register.Quantity/2)
                    {
                        long val = _register.GetRegDouble(idx);
                        // Inverse of the setRegValue conversion: seconds times 10,000,000 ticks
                        // are added to the origin, so 60 reads as one minute after
                        // RtuModelManager.DatetimeOrg. The text uses the current culture's date
                        // format.
                        long valticks=(val * 10000000) + RtuModelManager.DatetimeOrg.Ticks;
                        DateTime datestamp = new DateTime(valticks);
                        return datestamp.ToString();
                    }
                    break;
                case RtuTagTypeId.Lstring:
                    return _register.GetRegLString();
                // RTC ignores idx and reads the first four registers. Register 0 holds the year
                // and the low byte of register 1 the month. Registers 2 and 3 hold hour and day,
                // then minute and second, in their high and low bytes. setRegValue has no RTC
                // case, so these tags cannot be written through SetValue.
                case RtuTagTypeId.RTC: 
                    bool interror = false;
                    int bufdata = _register.GetReg(0);
                    int year = bufdata;
                    bufdata = _register.GetReg(1);
                    int month = bufdata & 0xff;
                    bufdata = _register.GetReg(2);
                    int hour = (bufdata >> 8) & 0xff;
                    int dayofmonth = bufdata & 0xff;
                    bufdata = _register.GetReg(3);
                    int min = (bufdata >> 8) & 0xff;
                    int sec = bufdata & 0xff;
                    // Any field out of range returns ERROR before the DateTime is built; the year
                    // must be 2000 or later.
                    if (year < 2000)
                        interror = true;
                    if (month < 1 || month > 12)
                        interror = true;
                    if (dayofmonth < 1 || dayofmonth > 31)
                        interror = true;
                    if (hour < 0 || hour > 23)
                        interror = true;
                    if (sec < 0 || sec > 59)
                        interror = true;
                    if (min < 0 || min > 59)
                        interror = true;
                    if (interror)
                        return "ERROR";

                    DateTime rtc = new DateTime(year, month, dayofmonth, hour, min, sec, 0);
                    return rtc.ToString();
            }
            return "UNDEF";
        }

        #endregion
    }
}
