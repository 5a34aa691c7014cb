/*
 * Converts Modbus entities between their text or number forms and a pair of zero-based 16-bit
 * address and entity table, and moves values in and out of int arrays that hold 16-bit registers.
 * StringModbusEntityNumber and ParseModbusEntityNumber handle text in the two directions, and the
 * flag bits of a ModbusNumberConvention choose hex or decimal digits, zero- or one-based counting,
 * and prefixed, extended or short numbering. The Get...EntityNumber, GetRequestAddress... and
 * GetSortOrder... methods do the same arithmetic with plain integers. The other Parse methods map
 * configuration strings to enum values, and each returns a fixed default when the text is null,
 * empty or unknown. The register readers take each register's low byte before its high byte, and
 * on a little-endian host the SetReg writers fill from regs[0] with the least significant word
 * first.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace IxvaBex
{
    /// <summary>
    /// Every member is static and no method keeps state between calls. The limit fields below are
    /// public static fields, not const or readonly, so any caller can reassign them at run time,
    /// and they cannot be used where a compile-time constant is needed, such as a case label.
    /// </summary>
    public static class ModbusHelper
    {
        //max registers able to read
        public static int MAX_READ_QTY = 125;
        /// <summary>
        /// Both limits follow from the 253-byte PDU. Reading 125 registers returns 250 data bytes
        /// plus the 2-byte RSP_RHR_SIZE header, which is 252. Writing 123 registers sends 246 data
        /// bytes plus the 6-byte REQ_WMR_SIZE header, which is also 252.
        /// </summary>
        public static int MAX_WRITE_QTY = 123;
        //Modbus address even < broadcasting address reserved
        public static int MAX_UID = 247;
        /// <summary>
        /// Ordinary unit ids run from MIN_UID to MAX_UID, that is 1 to 247; 0 and 255 are kept
        /// apart below.
        /// </summary>
        public static int MIN_UID = 1;

        public static int BROADCAST_UID = 0;
        /// <summary>
        /// The default unit id is the same as the lowest ordinary id.
        /// </summary>
        public static int DEFAULT_UID = 1;

        //Modbus address even < broadcasting address reserved
        public static int BRIDGE_UID = 255;

        //Limits of the modbus frame

        public const bool MSB_MCU = false;                     //should be change the flag depends on how the project controller works
        public const int PDU_SIZE = 253;                //the maximum size of the PDU
        /// <summary>
        /// The serial frame size is the sum of its parts: SER_HEAD_SIZE 1 + PDU_SIZE 253 +
        /// SER_CRC_SIZE 2 = 256.
        /// </summary>
        public const int SER_ADU_SIZE = 256;            //serial ADU length
        public const int TCP_MBAP_SIZE = 7;             //MBAP header size in tcp
        public const int TCP_ADU_SIZE = 264;            //max TCP ADU size which is MBAP + max PDU
        /// <summary>
        /// Holds the same 7-byte length as TCP_MBAP_SIZE under a second name.
        /// </summary>
        public const int TCP_HEAD_SIZE = 7;             //tcp header length
        public const int SER_HEAD_SIZE = 1;             //serial header length
        public const int SER_CRC_SIZE = 2;              //serial CRC length
        /// <summary>
        /// The REQ_ and RSP_ sizes count PDU bytes only, from the function code onward. A full
        /// read-input-registers response for n registers is RSP_RIR_SIZE + n × REG_SIZE, so 10
        /// registers take 2 + 20 = 22 bytes.
        /// </summary>
        public const int REQ_RIR_SIZE = 5;              //request to read input registers size (function code + starting address + number of registers)
        public const int RSP_RIR_SIZE = 2;              //response to read input registers with no data (function code + number of registers to follow)
        public const int REQ_RHR_SIZE = 5;              //request to read holding registers size (function code + starting address + number of registers)
        public const int RSP_RHR_SIZE = 2;              //response to read holding registers with no data
        public const int REQ_RFR_SIZE = 9;              //request to read file record
        public const int RSP_RFR_SIZE = 4;              //response to read file record with no data
        public const int REQ_WSR_SIZE = 5;              //request to write single register (function code + register address + register value)
        public const int RSP_WSR_SIZE = 5;              //response to write single register - should echo the request
        /// <summary>
        /// A write-multiple request is 1 function byte + 2 address bytes + 2 count bytes + 1 byte
        /// count = 6. The registers follow it, so n registers need 6 + 2n bytes.
        /// </summary>
        public const int REQ_WMR_SIZE = 6;              //request to write multiple register (function code + register address + number of registers + write count)
        public const int RSP_WMR_SIZE = 5;              //response to write single register - should echo the request - with no data
        /// <summary>
        /// An exception reply is only the function code and one exception byte, with no data.
        /// </summary>
        public const int RSP_EXC_SIZE = 2;              //response for exception with error code (function code + exception code)
        public const int REG_SIZE = 2;                  //number of octets for one register

        /// <summary>
        /// This is a text marker, not a null reference. GetRegLStringASCII returns it when the
        /// length byte is zero, but returns real null for a null array, so callers must test for
        /// both.
        /// </summary>
        public const string NULL = "<NULL>";

       

        //convert a string to a Modbus Number convention
        public static ModbusNumberConvention ParseModbusNumberConvention(string name)
        {
            // An exact, case-sensitive enum name is tried first; the Contains check ensures that
            // Enum.Parse then succeeds. Null, empty or unmatched text reaches the Modicon default
            // at the end.
            if (!string.IsNullOrEmpty(name))
            {
                if (Enum.GetNames(typeof(ModbusNumberConvention)).Contains(name))
                {
                    return (ModbusNumberConvention)Enum.Parse(typeof(ModbusNumberConvention), name);
                }

                int nbr;
                // Numeric text is cast straight to the enum through uint with no check that it is
                // a defined value or flag combination. Any integer is therefore accepted as it is,
                // and a negative one is reinterpreted as a large unsigned value.
                if (int.TryParse(name, out nbr))
                {
                    return (ModbusNumberConvention)((uint)nbr);
                }
            }
            return ModbusNumberConvention.Modicon;
        }

        //formatting functions

        //Return the modbus entity number in a string depending on the MOdbus number convention
        //- Hex
        //- Extended (with 0x prefix or not)
        //- ModBus (Short)
        //- the default is the short notation
        public static string StringModbusEntityNumber(ModbusNumberConvention cnv, ModbusEntityTable table, int addr)
        {
            // Only a table other than Undefined with an address in 0..65535 produces text;
            // anything else returns null at the end. Hex is tested before Extended, so Hex wins
            // when both are set, and the short Modicon form is used when neither is set.
            if (table != ModbusEntityTable.Undefined && addr >= 0 && addr <= 0xFFFF)
            {
                // Hex output always carries the table prefix and at least four uppercase hex
                // digits. A coil at addr 0x20 without ZeroBased gives 0x0021. Because X4 is only a
                // minimum width, addr 65535 gives 0x10000.
                if ((cnv & ModbusNumberConvention.Hex) == ModbusNumberConvention.Hex)
                {
                    //number must be displayed in hexdecimal
                    if (table == ModbusEntityTable.Coil)
                    {
                        // With ZeroBased the address is shown unchanged; otherwise it is shown as
                        // addr + 1, the one-based entity number. The same test repeats in every
                        // branch below.
                        if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                            return string.Format("0x{0}", addr.ToString("X4"));
                        else
                            return string.Format("0x{0}", (addr + 1).ToString("X4"));
                    }
                    else if (table == ModbusEntityTable.DiscreteInput)
                    {
                        if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                            return string.Format("1x{0}", addr.ToString("X4"));
                        else
                            return string.Format("1x{0}", (addr + 1).ToString("X4"));
                    }
                    else if (table == ModbusEntityTable.InputRegister)
                    {
                        if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                            return string.Format("3x{0}", addr.ToString("X4"));
                        else
                            return string.Format("3x{0}", (addr + 1).ToString("X4"));
                    }
                    else
                    {
                        // Any table other than the three tested above is written with the 4x
                        // prefix.
                        if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                            return string.Format("4x{0}", addr.ToString("X4"));
                        else
                            return string.Format("4x{0}", (addr + 1).ToString("X4"));
                    }
                }
                else if ((cnv & ModbusNumberConvention.Extended) == ModbusNumberConvention.Extended)
                {
                    //number must be displayed in extended manner
                    if ((cnv & ModbusNumberConvention.Prefix) == ModbusNumberConvention.Prefix)
                    {
                        //0x, 1x, 3x, 4x prefix mandatory
                        if (table == ModbusEntityTable.Coil)
                        {
                            // D5 pads to five decimal digits. A one-based holding register at addr
                            // 0 gives 4x00001, and at addr 65535 gives 4x65536.
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("0x{0}", addr.ToString("D5"));
                            else
                                return string.Format("0x{0}", (addr + 1).ToString("D5"));
                        }
                        else if (table == ModbusEntityTable.DiscreteInput)
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("1x{0}", addr.ToString("D5"));
                            else
                                return string.Format("1x{0}", (addr + 1).ToString("D5"));
                        }
                        else if (table == ModbusEntityTable.InputRegister)
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("3x{0}", addr.ToString("D5"));
                            else
                                return string.Format("3x{0}", (addr + 1).ToString("D5"));
                        }
                        else
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("4x{0}", addr.ToString("D5"));
                            else
                                return string.Format("4x{0}", (addr + 1).ToString("D5"));
                        }
                    }
                    else
                    {
                        //prefix not mandatory
                        if (table == ModbusEntityTable.Coil)
                        {
                            // Without the prefix the table digit is placed in front of the five
                            // digits, giving six digits. For example, one-based coil addr 5 gives
                            // 000006, and input register addr 5 gives 300006.
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("0{0}", addr.ToString("D5"));
                            else
                                return string.Format("0{0}", (addr + 1).ToString("D5"));
                        }
                        else if (table == ModbusEntityTable.DiscreteInput)
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("1{0}", addr.ToString("D5"));
                            else
                                return string.Format("1{0}", (addr + 1).ToString("D5"));
                        }
                        else if (table == ModbusEntityTable.InputRegister)
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("3{0}", addr.ToString("D5"));
                            else
                                return string.Format("3{0}", (addr + 1).ToString("D5"));
                        }
                        else
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("4{0}", addr.ToString("D5"));
                            else
                                return string.Format("4{0}", (addr + 1).ToString("D5"));
                        }
                    }
                }
                else
                {
                    //modbus short notation (the default)
                    if (table == ModbusEntityTable.Coil)
                    {
                        // Coil addresses up to 9999 give a plain five-digit number, so addr 0
                        // one-based is 00001. Larger addresses switch to the six-digit extended
                        // form, so addr 10000 one-based gives 010001.
                        if (addr > 9999)
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("0{0}", addr.ToString("D5"));
                            else
                                return string.Format("0{0}", (addr + 1).ToString("D5"));
                        }
                        else
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("{0}", addr.ToString("D5"));
                            else
                                return string.Format("{0}", (addr + 1).ToString("D5"));
                        }
                    }
                    else if (table == ModbusEntityTable.DiscreteInput)
                    {
                        // Up to 9999 the table offset is added, so addr 5 gives 10006 one-based or
                        // 10005 zero-based. Past 9999 the six-digit form is used, so addr 20000
                        // one-based gives 120001.
                        if (addr > 9999)
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("1{0}", addr.ToString("D5"));
                            else
                                return string.Format("1{0}", (addr + 1).ToString("D5"));
                        }
                        else
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("{0}", addr + 10000);
                            else
                                return string.Format("{0}", addr + 10001);
                        }
                    }
                    else if (table == ModbusEntityTable.InputRegister)
                    {
                        // This follows the discrete input pattern with base 30000. For example,
                        // addr 0 one-based gives 30001, and addr 12000 one-based gives 312001.
                        if (addr > 9999)
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("3{0}", addr.ToString("D5"));
                            else
                                return string.Format("3{0}", (addr + 1).ToString("D5"));
                        }
                        else
                        {
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                return string.Format("{0}", addr + 30000);
                            else
                                return string.Format("{0}", addr + 30001);
                        }
                    }
                    else
                    {
                        // Holding registers never switch to six digits: addr 65535 one-based gives
                        // 105536. ParseModbusEntityNumber accepts this same range as Modicon
                        // holding registers.
                        if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                            return string.Format("{0}", addr + 40000);
                        else
                            return string.Format("{0}", addr + 40001);
                    }
                }
            }

            //not defined
            return null;
        }

        //parsing functions

        //parse a Modbus entity number in a string depending on the MOdbus number convention specified
        //return the real convention	
        //in addr the address and table the table
        //the return value is set with the Modbus number convention and the other out parameters can be used
        public static ModbusNumberConvention ParseModbusEntityNumber(ModbusNumberConvention cnv, string text, out int addr, out ModbusEntityTable table)
        {
            // On success the method returns the convention it actually recognised, which can
            // differ from cnv, and sets addr and table. Every failure falls through to the end,
            // which returns Error. cnv decides how the digits are read (Hex, ZeroBased) and which
            // numbering is tried.
            if (!string.IsNullOrEmpty(text))
            {
                string txt = text.Trim();

                // A 0x, 1x, 3x or 4x prefix fixes the table directly, and only a lower-case x
                // matches. The four prefix branches repeat the same steps with a different table.
                if (txt.StartsWith("0x"))
                {
                    //exemple 0x00001
                    if (txt.Length > 2)
                    {
                        int nbr = 0;

                        // With Hex set, the digits after the prefix are read as hexadecimal, so
                        // 0x0021 is 33 and becomes coil address 32 unless ZeroBased is set. A
                        // successful result always adds Prefix and Extended to the Hex and
                        // ZeroBased flags that were used.
                        if ((cnv & ModbusNumberConvention.Hex) == ModbusNumberConvention.Hex)
                        {
                            //exemple 0x0021
                            if (int.TryParse(txt.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out nbr))
                            {
                                // Zero-based accepts 0..0xFFFF unchanged, and one-based accepts
                                // 1..0x10000 minus one, so both cover all 65536 addresses. Any
                                // value outside these ranges, including 0 when one-based, ends in
                                // Error.
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    if (nbr >= 0 && nbr <= 0xFFFF)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.Coil;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Hex | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                    }
                                }
                                else if (nbr >= 1 && nbr <= 0x10000)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.Coil;
                                    return ModbusNumberConvention.Hex | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                }
                            }
                        }
                        else
                        {
                            //exemple 0x00033
                            if (int.TryParse(txt.Substring(2), out nbr))
                            {
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    if (nbr >= 0 && nbr <= 0xFFFF)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.Coil;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                    }
                                }
                                else if (nbr >= 1 && nbr <= 0x10000)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.Coil;
                                    return ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                }
                            }
                        }
                    }
                }
                else if (txt.StartsWith("1x"))
                {
                    //exemple 1x00001
                    if (txt.Length > 2)
                    {
                        int nbr = 0;
                        // These are the same steps as the 0x branch, but they produce discrete
                        // inputs; 1x0021 in hex one-based is discrete input 32.
                        if ((cnv & ModbusNumberConvention.Hex) == ModbusNumberConvention.Hex)
                        {
                            //exemple 1x0021
                            if (int.TryParse(txt.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out nbr))
                            {
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    if (nbr >= 0 && nbr <= 0xFFFF)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.DiscreteInput;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Hex | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                    }
                                }
                                else if (nbr >= 1 && nbr <= 0x10000)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.DiscreteInput;
                                    return ModbusNumberConvention.Hex | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                }
                            }
                        }
                        else
                        {
                            //exemple 1x00033
                            if (int.TryParse(txt.Substring(2), out nbr))
                            {
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    if (nbr >= 0 && nbr <= 0xFFFF)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.DiscreteInput;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                    }
                                }
                                else if (nbr >= 1 && nbr <= 0x10000)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.DiscreteInput;
                                    return ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                }
                            }
                        }
                    }
                }
                else if (txt.StartsWith("3x"))
                {
                    //exemple 3x00001
                    if (txt.Length > 2)
                    {
                        int nbr = 0;
                        // These are the same steps again for input registers; decimal 3x00001
                        // one-based is input register 0.
                        if ((cnv & ModbusNumberConvention.Hex) == ModbusNumberConvention.Hex)
                        {
                            //exemple 3x0021
                            if (int.TryParse(txt.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out nbr))
                            {
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    if (nbr >= 0 && nbr <= 0xFFFF)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.InputRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Hex | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                    }
                                }
                                else if (nbr >= 1 && nbr <= 0x10000)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.InputRegister;
                                    return ModbusNumberConvention.Hex | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                }
                            }
                        }
                        else
                        {
                            //exemple 3x00033
                            if (int.TryParse(txt.Substring(2), out nbr))
                            {
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    if (nbr >= 0 && nbr <= 0xFFFF)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.InputRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                    }
                                }
                                else if (nbr >= 1 && nbr <= 0x10000)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.InputRegister;
                                    return ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                }
                            }
                        }
                    }
                }
                else if (txt.StartsWith("4x"))
                {
                    //exemple 4x00001
                    if (txt.Length > 2)
                    {
                        int nbr = 0;
                        // These are the same steps for holding registers; decimal 4x00033
                        // zero-based is holding register 33.
                        if ((cnv & ModbusNumberConvention.Hex) == ModbusNumberConvention.Hex)
                        {
                            //exemple 4x0021
                            if (int.TryParse(txt.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out nbr))
                            {
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    if (nbr >= 0 && nbr <= 0xFFFF)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.HoldingRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Hex | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                    }
                                }
                                else if (nbr >= 1 && nbr <= 0x10000)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.HoldingRegister;
                                    return ModbusNumberConvention.Hex | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                }
                            }
                        }
                        else
                        {
                            //exemple 4x00033
                            if (int.TryParse(txt.Substring(2), out nbr))
                            {
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    if (nbr >= 0 && nbr <= 0xFFFF)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.HoldingRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                    }
                                }
                                else if (nbr >= 1 && nbr <= 0x10000)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.HoldingRegister;
                                    return ModbusNumberConvention.Prefix | ModbusNumberConvention.Extended;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Unprefixed text must parse as a decimal int. The ranges tried next depend on
                    // whether cnv has Extended, has Modicon, or has neither.
                    int nbr;
                    if (int.TryParse(txt, out nbr))
                    {
                        // Extended numbers carry the table in the sixth digit from the right: 0
                        // for coil, 1 for discrete input, 3 for input register and 4 for holding
                        // register. Numbers in the gaps, such as 70000 or 200000, match nothing
                        // and end in Error.
                        if ((cnv & ModbusNumberConvention.Extended) == ModbusNumberConvention.Extended)
                        {
                            //try extended number no prefix
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                            {
                                // In zero-based form the bare table base is subtracted, so 300000
                                // is input register 0 and 465535 is holding register 65535.
                                if (nbr >= 0 && nbr <= 0xFFFF)
                                {
                                    addr = nbr;
                                    table = ModbusEntityTable.Coil;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                }
                                else if (nbr >= 100000 && nbr <= 165535)
                                {
                                    addr = nbr - 100000;
                                    table = ModbusEntityTable.DiscreteInput;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                }
                                else if (nbr >= 300000 && nbr <= 365535)
                                {
                                    addr = nbr - 300000;
                                    table = ModbusEntityTable.InputRegister;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                }
                                else if (nbr >= 400000 && nbr <= 465535)
                                {
                                    addr = nbr - 400000;
                                    table = ModbusEntityTable.HoldingRegister;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                }
                            }
                            else
                            {
                                // In one-based form each base ends in 1, so 300010 is input
                                // register 9, 100001 is discrete input 0, and 65536 is coil 65535.
                                if (nbr >= 1 && nbr <= 0x10000)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.Coil;
                                    return ModbusNumberConvention.Extended;
                                }
                                else if (nbr >= 100001 && nbr <= 165536)
                                {
                                    addr = nbr - 100001;
                                    table = ModbusEntityTable.DiscreteInput;
                                    return ModbusNumberConvention.Extended;
                                }
                                else if (nbr >= 300001 && nbr <= 365536)
                                {
                                    addr = nbr - 300001;
                                    table = ModbusEntityTable.InputRegister;
                                    return ModbusNumberConvention.Extended;
                                }
                                else if (nbr >= 400001 && nbr <= 465536)
                                {
                                    addr = nbr - 400001;
                                    table = ModbusEntityTable.HoldingRegister;
                                    return ModbusNumberConvention.Extended;
                                }
                            }
                        }
                        else if ((cnv & ModbusNumberConvention.Modicon) == ModbusNumberConvention.Modicon)
                        {
                            // Short numbers carry the table in the fifth digit from the right.
                            // Holding registers run up to 105535 zero-based, or 105536 one-based,
                            // so that all 65536 addresses fit. As a result, one-based 100001
                            // resolves here to holding register 60000, not to a discrete input.
                            if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                            {
                                if (nbr >= 0 && nbr <= 9999)
                                {
                                    addr = nbr;
                                    table = ModbusEntityTable.Coil;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Modicon;
                                }
                                else if (nbr >= 10000 && nbr <= 19999)
                                {
                                    addr = nbr - 10000;
                                    table = ModbusEntityTable.DiscreteInput;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Modicon;
                                }
                                else if (nbr >= 30000 && nbr <= 39999)
                                {
                                    addr = nbr - 30000;
                                    table = ModbusEntityTable.InputRegister;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Modicon;
                                }
                                else if (nbr >= 40000 && nbr <= 105535)
                                {
                                    addr = nbr - 40000;
                                    table = ModbusEntityTable.HoldingRegister;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Modicon;
                                }
                                //try an extended number
                                else if (nbr >= 300000 && nbr <= 365535)
                                {
                                    // Only input and holding register extended numbers are
                                    // accepted as a fallback in this branch. The result reports
                                    // Extended, so the caller can see that the text was not a
                                    // Modicon number.
                                    addr = nbr - 300000;
                                    table = ModbusEntityTable.InputRegister;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                }
                                else if (nbr >= 400000 && nbr <= 465535)
                                {
                                    addr = nbr - 400000;
                                    table = ModbusEntityTable.HoldingRegister;
                                    return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                }
                            }
                            else
                            {
                                // The hex bounds are the decimal Modicon limits: 0x2710 = 10000,
                                // 0x2711 = 10001, 0x4E20 = 20000, 0x7531 = 30001 and 0x9C40 =
                                // 40000. So 1..10000 are coils 0..9999, 10001..20000 are discrete
                                // inputs, 30001..40000 are input registers, and 20001..30000 match
                                // nothing.
                                if (nbr >= 1 && nbr <= 0x2710)
                                {
                                    addr = nbr - 1;
                                    table = ModbusEntityTable.Coil;
                                    return ModbusNumberConvention.Modicon;
                                }
                                else if (nbr >= 0x2711 && nbr <= 0x4E20)
                                {
                                    addr = nbr - 0x2711;
                                    table = ModbusEntityTable.DiscreteInput;
                                    return ModbusNumberConvention.Modicon;
                                }
                                else if (nbr >= 0x7531 && nbr <= 0x9C40)
                                {
                                    addr = nbr - 0x7531;
                                    table = ModbusEntityTable.InputRegister;
                                    return ModbusNumberConvention.Modicon;
                                }
                                else if (nbr >= 40001 && nbr <= 105536)
                                {
                                    addr = nbr - 40001;
                                    table = ModbusEntityTable.HoldingRegister;
                                    return ModbusNumberConvention.Modicon;
                                }
                                //try an extended number
                                else if (nbr >= 300001 && nbr <= 365536)
                                {
                                    // The fallback result carries no ZeroBased flag, because this
                                    // branch is the one-based one.
                                    addr = nbr - 300001;
                                    table = ModbusEntityTable.InputRegister;
                                    return ModbusNumberConvention.Extended;
                                }
                                else if (nbr >= 400001 && nbr <= 465536)
                                {
                                    addr = nbr - 400001;
                                    table = ModbusEntityTable.HoldingRegister;
                                    return ModbusNumberConvention.Extended;
                                }
                            }
                        }
                        else
                        {
                            //try to guess
                            int cnt = 0;
                            // With neither Extended nor Modicon set, the numbering is guessed from
                            // the digit count. The count runs over the original text, not the
                            // trimmed txt. Any character that is not a digit, including white
                            // space or a sign, resets the count to zero, which selects the short
                            // reading.
                            while (cnt < text.Length && char.IsDigit(text[cnt]))
                            {
                                cnt++;
                            }

                            if (cnt != text.Length)
                                cnt = 0;

                            // Exactly six digits means extended, so leading zeros matter. For
                            // example, 040001 one-based is coil 40000, whereas the five-digit
                            // 40001 is holding register 0.
                            if (cnt == 6)
                            {
                                //six digits -> Extended
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    if (nbr >= 0 && nbr <= 0xFFFF)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.Coil;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                    }
                                    else if (nbr >= 100000 && nbr <= 165535)
                                    {
                                        addr = nbr - 100000;
                                        table = ModbusEntityTable.DiscreteInput;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                    }
                                    else if (nbr >= 300000 && nbr <= 365535)
                                    {
                                        addr = nbr - 300000;
                                        table = ModbusEntityTable.InputRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                    }
                                    else if (nbr >= 400000 && nbr <= 465535)
                                    {
                                        addr = nbr - 400000;
                                        table = ModbusEntityTable.HoldingRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                    }
                                }
                                else
                                {
                                    // These are the same one-based extended ranges as the Extended
                                    // branch; 400001 is holding register 0.
                                    if (nbr >= 1 && nbr <= 0x10000)
                                    {
                                        addr = nbr - 1;
                                        table = ModbusEntityTable.Coil;
                                        return ModbusNumberConvention.Extended;
                                    }
                                    else if (nbr >= 100001 && nbr <= 165536)
                                    {
                                        addr = nbr - 100001;
                                        table = ModbusEntityTable.DiscreteInput;
                                        return ModbusNumberConvention.Extended;
                                    }
                                    else if (nbr >= 300001 && nbr <= 365536)
                                    {
                                        addr = nbr - 300001;
                                        table = ModbusEntityTable.InputRegister;
                                        return ModbusNumberConvention.Extended;
                                    }
                                    else if (nbr >= 400001 && nbr <= 465536)
                                    {
                                        addr = nbr - 400001;
                                        table = ModbusEntityTable.HoldingRegister;
                                        return ModbusNumberConvention.Extended;
                                    }
                                }
                            }
                            else
                            {
                                //assume a Modicon short number
                                if ((cnv & ModbusNumberConvention.ZeroBased) == ModbusNumberConvention.ZeroBased)
                                {
                                    // Every other length, including seven or more digits, uses the
                                    // same short ranges and extended fallbacks as the Modicon
                                    // branch above.
                                    if (nbr >= 0 && nbr <= 9999)
                                    {
                                        addr = nbr;
                                        table = ModbusEntityTable.Coil;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Modicon;
                                    }
                                    else if (nbr >= 10000 && nbr <= 19999)
                                    {
                                        addr = nbr - 10000;
                                        table = ModbusEntityTable.DiscreteInput;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Modicon;
                                    }
                                    else if (nbr >= 30000 && nbr <= 39999)
                                    {
                                        addr = nbr - 30000;
                                        table = ModbusEntityTable.InputRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Modicon;
                                    }
                                    else if (nbr >= 40000 && nbr <= 105535)
                                    {
                                        addr = nbr - 40000;
                                        table = ModbusEntityTable.HoldingRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Modicon;
                                    }
                                    //try an extended number
                                    else if (nbr >= 300000 && nbr <= 365535)
                                    {
                                        addr = nbr - 300000;
                                        table = ModbusEntityTable.InputRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                    }
                                    else if (nbr >= 400000 && nbr <= 465535)
                                    {
                                        addr = nbr - 400000;
                                        table = ModbusEntityTable.HoldingRegister;
                                        return ModbusNumberConvention.ZeroBased | ModbusNumberConvention.Extended;
                                    }
                                }
                                else
                                {
                                    // One-based short ranges, as in the Modicon branch; 30001 is
                                    // input register 0 and 40001 is holding register 0.
                                    if (nbr >= 1 && nbr <= 0x2710)
                                    {
                                        addr = nbr - 1;
                                        table = ModbusEntityTable.Coil;
                                        return ModbusNumberConvention.Modicon;
                                    }
                                    else if (nbr >= 0x2711 && nbr <= 0x4E20)
                                    {
                                        addr = nbr - 0x2711;
                                        table = ModbusEntityTable.DiscreteInput;
                                        return ModbusNumberConvention.Modicon;
                                    }
                                    else if (nbr >= 0x7531 && nbr <= 0x9C40)
                                    {
                                        addr = nbr - 0x7531;
                                        table = ModbusEntityTable.InputRegister;
                                        return ModbusNumberConvention.Modicon;
                                    }
                                    else if (nbr >= 40001 && nbr <= 105536)
                                    {
                                        addr = nbr - 40001;
                                        table = ModbusEntityTable.HoldingRegister;
                                        return ModbusNumberConvention.Modicon;
                                    }
                                    //try an extended number
                                    else if (nbr >= 300001 && nbr <= 365536)
                                    {
                                        addr = nbr - 300001;
                                        table = ModbusEntityTable.InputRegister;
                                        return ModbusNumberConvention.Extended;
                                    }
                                    else if (nbr >= 400001 && nbr <= 465536)
                                    {
                                        addr = nbr - 400001;
                                        table = ModbusEntityTable.HoldingRegister;
                                        return ModbusNumberConvention.Extended;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // This path is reached for null or empty text, unparsable digits, or a number outside
            // every range. The out parameters must be assigned here for the method to compile, and
            // the caller should test for Error before using them.
            addr = 0;
            table = ModbusEntityTable.HoldingRegister;
            return ModbusNumberConvention.Error;
        }

        //Parse an extended Modbus number in an address
        public static bool GetAddressAndTableFromExtendedEntityNumber(int extnumber, out int addr, out ModbusEntityTable table)
        {
            // Only one-based extended numbers are read. For example, 400001 gives holding register
            // 0 and 165536 gives discrete input 65535. Anything else, including 0 and
            // 65537..100000, returns false with address 0 and Undefined.
            if (extnumber >= 1 && extnumber <= 65536)
            {
                addr = extnumber - 1;
                table = ModbusEntityTable.Coil;
                return true;
            }
            else if (extnumber >= 100001 && extnumber <= 165536)
            {
                addr = extnumber - 100001;
                table = ModbusEntityTable.DiscreteInput;
                return true;
            }
            else if (extnumber >= 300001 && extnumber <= 365536)
            {
                addr = extnumber - 300001;
                table = ModbusEntityTable.InputRegister;
                return true;
            }
            else if (extnumber >= 400001 && extnumber <= 465536)
            {
                addr = extnumber - 400001;
                table = ModbusEntityTable.HoldingRegister;
                return true;
            }

            addr = 0;
            table = ModbusEntityTable.Undefined;
            return false;
        }

        //get the table from a modicon entity number
        public static ModbusEntityTable GetTableFromModiconEntityNumber(int modiconnumber)
        {
            // Numbers that match no range, such as 0, negatives or 20001..30000, are reported as
            // HoldingRegister. So is everything from 40001 upward with no upper limit, so the
            // result alone cannot tell a real match from the fallback.
            if (modiconnumber >= 1 && modiconnumber <= 10000)
                return ModbusEntityTable.Coil;
            else if (modiconnumber >= 10001 && modiconnumber <= 20000)
                return ModbusEntityTable.DiscreteInput;
            else if (modiconnumber >= 30001 && modiconnumber <= 40000)
                return ModbusEntityTable.InputRegister;
            else if (modiconnumber >= 40001)
                return ModbusEntityTable.HoldingRegister;
            else
                return ModbusEntityTable.HoldingRegister;
        }

        //get the start address of a request from a modicon number : returns a 16bit address (no tables like modicon)
        public static int GetRequestAddressFromModiconEntityNumber(ModbusEntityTable table, int modiconnumber)
        {
            // Subtracts the one-based Modicon base of the given table. For a table other than the
            // four, addr stays 0.
            int addr = 0;

            switch (table)
            {
                case ModbusEntityTable.Coil:
                    addr = (modiconnumber - 1);
                    break;
                case ModbusEntityTable.DiscreteInput:
                    addr = (modiconnumber - 10001);
                    break;
                case ModbusEntityTable.InputRegister:
                    addr = (modiconnumber - 30001);
                    break;
                case ModbusEntityTable.HoldingRegister:
                    addr = (modiconnumber - 40001);
                    break;
            }
            // A negative result means the number was below the table base, so the number itself is
            // taken as a raw protocol address. For example, InputRegister with 123 gives 123,
            // while with 30005 it gives 4. Zero or negative input gives 0, and no upper bound is
            // applied.
            if (addr < 0) // eg < 30000 or < 40000
            {
                if (modiconnumber > 0)
                    addr = modiconnumber;
                else
                    addr = 0;
            }
            return addr;
        }

        //get the start address of a request from an extedednumber : returns a 16bit address (no tables like modicon)
        public static int GetRequestAddressFromExtededEntityNumber(ModbusEntityTable table, int extnumber)
        {
            // This is the same scheme with the six-digit extended bases. For example,
            // HoldingRegister with 400011 gives 10, and with 25 gives 25 because 25 is below the
            // base.
            int addr = 0;

            switch (table)
            {
                case ModbusEntityTable.Coil:
                    addr = (extnumber - 1);
                    break;
                case ModbusEntityTable.DiscreteInput:
                    addr = (extnumber - 100001);
                    break;
                case ModbusEntityTable.InputRegister:
                    addr = (extnumber - 300001);
                    break;
                case ModbusEntityTable.HoldingRegister:
                    addr = (extnumber - 400001);
                    break;
            }
            if (addr < 0) // eg < 300000 or < 400000
            {
                if (extnumber > 0)
                    addr = extnumber;
                else
                    addr = 0;
            }
            return addr;
        }

        //get an entity number from the address
        public static int GetExtendedEntityNumber(ModbusEntityTable table, int addr)
        {
            // The result is -1 for an address outside 0..65535 or a table other than the four.
            // Otherwise DiscreteInput addr 0 gives 100001, and HoldingRegister addr 65535 gives
            // 465536.
            int res = -1;

            if (addr >= 0 && addr <= 65535)
            {
                switch (table)
                {
                    case ModbusEntityTable.Coil:
                        res = addr + 1;
                        break;
                    case ModbusEntityTable.DiscreteInput:
                        res = addr + 100001;
                        break; ;
                    case ModbusEntityTable.InputRegister:
                        res = addr + 300001;
                        break;
                    case ModbusEntityTable.HoldingRegister:
                        res = addr + 400001;
                        break;
                }
            }

            return res;
        }

        //get an entity number from the address
        public static int GetModiconEntityNumber(ModbusEntityTable table, int addr)
        {
            // Coils, discrete inputs and input registers fit only addresses 0..9999 in the short
            // form and give -1 beyond that. Holding registers take any 16-bit address, so addr
            // 65535 gives 105536, matching what StringModbusEntityNumber writes.
            int res = -1;

            if (addr >= 0 && addr <= 65535)
            {
                switch (table)
                {
                    case ModbusEntityTable.Coil:
                        if (addr >= 0 && addr <= 9999)
                            res = addr + 1;
                        break;
                    case ModbusEntityTable.DiscreteInput:
                        if (addr >= 0 && addr <= 9999)
                            res = addr + 10001;
                        break; ;
                    case ModbusEntityTable.InputRegister:
                        if (addr >= 0 && addr <= 9999)
                            res = addr + 30001;
                        break;
                    case ModbusEntityTable.HoldingRegister:
                        res = addr + 40001;
                        break;
                }
            }

            return res;
        }

        //get an average sort order
        public static int GetSortOrder(ModbusEntityTable table, int addr)
        {
            // The table goes in bits 16 and 17 above the 16-bit address, so one integer compare
            // orders first by table (coils, discrete inputs, input registers, holding registers)
            // and then by address. For example, HoldingRegister addr 5 gives 0x30005. Undefined
            // gives 0, the same key as coil 0, and the mask folds addresses above 0xFFFF back into
            // range.
            int sortorder = 0;

            switch (table)
            {
                case ModbusEntityTable.Coil:
                    sortorder = addr & 0xFFFF;
                    break;
                case ModbusEntityTable.DiscreteInput:
                    sortorder = 0x10000 + (addr & 0xFFFF);
                    break;
                case ModbusEntityTable.InputRegister:
                    sortorder = 0x20000 + (addr & 0xFFFF);
                    break;
                case ModbusEntityTable.HoldingRegister:
                    sortorder = 0x30000 + (addr & 0xFFFF);
                    break;
            }

            return sortorder;
        }

        //get an average sort order by entity number
        public static int GetSortOrderByModiconEntityNumber(ModbusEntityTable table, int modiconnumber)
        {
            // Turns the one-based Modicon number back into an address before masking. A number
            // below the base wraps: HoldingRegister 40000 gives -1 & 0xFFFF = 0xFFFF, so the key
            // is 0x3FFFF.
            int sortorder = 0;

            switch (table)
            {
                case ModbusEntityTable.Coil:
                    sortorder = (modiconnumber - 1) & 0xFFFF;
                    break;
                case ModbusEntityTable.DiscreteInput:
                    sortorder = 0x10000 + ((modiconnumber - 10001) & 0xFFFF);
                    break;
                case ModbusEntityTable.InputRegister:
                    sortorder = 0x20000 + ((modiconnumber - 30001) & 0xFFFF);
                    break;
                case ModbusEntityTable.HoldingRegister:
                    sortorder = 0x30000 + ((modiconnumber - 40001) & 0xFFFF);
                    break;
            }
            return sortorder;
        }

        //get an average sort order by entity number
        public static int GetSortOrderByExtendedEntityNumber(ModbusEntityTable table, int extnumber)
        {
            // Produces the same keys as GetSortOrder, starting from extended numbers. For example,
            // InputRegister 300001 gives 0x20000, and DiscreteInput 100011 gives 0x1000A.
            int sortorder = 0;

            switch (table)
            {
                case ModbusEntityTable.Coil:
                    sortorder = (extnumber - 1) & 0xFFFF;
                    break;
                case ModbusEntityTable.DiscreteInput:
                    sortorder = 0x10000 + ((extnumber - 100001) & 0xFFFF);
                    break;
                case ModbusEntityTable.InputRegister:
                    sortorder = 0x20000 + ((extnumber - 300001) & 0xFFFF);
                    break;
                case ModbusEntityTable.HoldingRegister:
                    sortorder = 0x30000 + ((extnumber - 400001) & 0xFFFF);
                    break;
            }
            return sortorder;
        }

        //get the baud rate option from bits/s
        public static ModbusBaudRate GetModbusBaudRate(int baud)
        {
            // Only the eight listed speeds map to an option. Any other value, such as 1200 or 0,
            // silently becomes Option9600.
            if (baud == 2400)
                return ModbusBaudRate.Option2400;
            if (baud == 4800)
                return ModbusBaudRate.Option4800;
            if (baud == 9600)
                return ModbusBaudRate.Option9600;
            if (baud == 19200)
                return ModbusBaudRate.Option19200;
            if (baud == 38400)
                return ModbusBaudRate.Option38400;
            if (baud == 57600)
                return ModbusBaudRate.Option57600;
            if (baud == 115200)
                return ModbusBaudRate.Option115200;
            if (baud == 230400)
                return ModbusBaudRate.Option230400;
            return ModbusBaudRate.Option9600;
        }

        //get the baud rate in bits/s
        public static int GetModbusBaudRate(ModbusBaudRate baud)
        {
            // This is the inverse of the method above. Any other option value gives 9600, so
            // converting an int to an option and back returns the input only for the eight listed
            // speeds.
            if (baud == ModbusBaudRate.Option2400)
                return 2400;
            if (baud == ModbusBaudRate.Option4800)
                return 4800;
            if (baud == ModbusBaudRate.Option9600)
                return 9600;
            if (baud == ModbusBaudRate.Option19200)
                return 19200;
            if (baud == ModbusBaudRate.Option38400)
                return 38400;
            if (baud == ModbusBaudRate.Option57600)
                return 57600;
            if (baud == ModbusBaudRate.Option115200)
                return 115200;
            if (baud == ModbusBaudRate.Option230400)
                return 230400;
            return 9600;
        }

        //parse the modbus baudrate
        public static ModbusBaudRate ParseModbusBaudRate(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // Enum names are tried first, then the decimal speed text, and both comparisons
                // are exact. Text such as "19200 " with a trailing space therefore falls back to
                // Option9600.
                if (Enum.GetNames(typeof(ModbusBaudRate)).Contains(name))
                {
                    return (ModbusBaudRate)Enum.Parse(typeof(ModbusBaudRate), name);
                }

                if (name == "2400")
                    return ModbusBaudRate.Option2400;
                if (name == "4800")
                    return ModbusBaudRate.Option4800;
                if (name == "9600")
                    return ModbusBaudRate.Option9600;
                if (name == "19200")
                    return ModbusBaudRate.Option19200;
                if (name == "38400")
                    return ModbusBaudRate.Option38400;
                if (name == "57600")
                    return ModbusBaudRate.Option57600;
                if (name == "115200")
                    return ModbusBaudRate.Option115200;
                if (name == "230400")
                    return ModbusBaudRate.Option230400;

            }
            return ModbusBaudRate.Option9600;
        }

        //parse the parity
        public static ModbusParity ParseModbusParity(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // Only exact enum names are accepted, with no numeric or letter aliases; anything
                // else gives None.
                if (Enum.GetNames(typeof(ModbusParity)).Contains(name))
                {
                    return (ModbusParity)Enum.Parse(typeof(ModbusParity), name);
                }

            }
            return ModbusParity.None;

        }


        //parse the stop bits
        public static ModbusStopBits ParseModbusStopBits(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // Accepts the enum names or the digits 1 and 2. Any other text, such as 1.5, gives
                // One.
                if (Enum.GetNames(typeof(ModbusStopBits)).Contains(name))
                {
                    return (ModbusStopBits)Enum.Parse(typeof(ModbusStopBits), name);
                }
                if (name == "1")
                    return ModbusStopBits.One;
                if (name == "2")
                    return ModbusStopBits.Two;

            }
            return ModbusStopBits.One;

        }

        //parse an entity table
        public static ModbusEntityTable ParseModbusEntityTable(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // Unknown or empty text gives HoldingRegister, so a bad name cannot be told apart
                // from a genuine holding register entry.
                if (Enum.GetNames(typeof(ModbusEntityTable)).Contains(name))
                {
                    return (ModbusEntityTable)Enum.Parse(typeof(ModbusEntityTable), name);
                }
            }
            return ModbusEntityTable.HoldingRegister;
        }

        //parse a control mode between read, write, read/write confirm
        public static ModbusControlMode ParseModbusControlMode(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // Unknown or empty text gives Read, the mode that sends no writes.
                if (Enum.GetNames(typeof(ModbusControlMode)).Contains(name))
                {
                    return (ModbusControlMode)Enum.Parse(typeof(ModbusControlMode), name);
                }
            }
            return ModbusControlMode.Read;
        }

        /// <summary>
        /// Discrete inputs and input registers are read-only. Coils, holding registers and any
        /// other value, Undefined included, reach the ReadWrite case.
        /// </summary>
        public static ModbusRegMode GetRegModeByTable(ModbusEntityTable table)
        {
            switch (table)
            {
                case ModbusEntityTable.DiscreteInput:
                case ModbusEntityTable.InputRegister:
                    return ModbusRegMode.ReadOnly;
                case ModbusEntityTable.Coil:
                case ModbusEntityTable.HoldingRegister:
                default:
                    return ModbusRegMode.ReadWrite;

            }
        }

        /// <summary>
        /// Only an exact enum name is accepted, with no numeric parsing; anything else gives Zero.
        /// </summary>
        public static ModbusNoAnswerFunction ParseModbusModbusNoAnswerFunction(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (Enum.GetNames(typeof(ModbusNoAnswerFunction)).Contains(name))
                {
                    return (ModbusNoAnswerFunction)Enum.Parse(typeof(ModbusNoAnswerFunction), name);
                }
            }
            return ModbusNoAnswerFunction.Zero;
        }

        /// <summary>
        /// Unmatched text gives UNDEF, unlike most parsers above, which return a working value such
        /// as One or Read.
        /// </summary>
        public static ModbusComInterface ParseBusMasterComInterface(string name)
        {

            if (name != null && name != string.Empty && Enum.GetNames(typeof(ModbusComInterface)).Contains(name))
            {
                return (ModbusComInterface)Enum.Parse(typeof(ModbusComInterface), name);
            }
            return ModbusComInterface.UNDEF;
        }

        /// <summary>
        /// This works like ParseBusMasterComInterface: exact names only, otherwise UNDEF.
        /// </summary>
        public static ModbusComProtocol ParseBusMasterComProtocol(string name)
        {

            if (name != null && name != string.Empty && Enum.GetNames(typeof(ModbusComProtocol)).Contains(name))
            {
                return (ModbusComProtocol)Enum.Parse(typeof(ModbusComProtocol), name);
            }
            return ModbusComProtocol.UNDEF;
        }

        /// <summary>
        /// The result is true only for the two input tables, the same split as GetRegModeByTable;
        /// Undefined counts as writable.
        /// </summary>
        public static bool IsRegTypeReadOnly(ModbusEntityTable regtyp)
        {
            if (regtyp == ModbusEntityTable.DiscreteInput || regtyp == ModbusEntityTable.InputRegister)
                return true;
            return false;
        }

        //get modbus registers and return a ASCII lstring (including the prefix size)
        public static string GetRegLStringASCII(int[] regs)
        {
            // The low byte of regs[0] is the string length (0..255) and its high byte is the first
            // character; each later register supplies its low byte, then its high byte. For
            // example, {0x4103, 0x4342} gives length 3 and bytes 41 42 43, which is ABC. regs[0]
            // is read with no length check, so at least one register is expected.
            if (regs == null)
                return null;
            int size = regs[0] & 0xFF;
            // A length of zero returns the NULL marker text, not a null reference.
            if (size > 0)
            {
                byte[] octets = new byte[size];

                octets[0] = (byte)(regs[0] >> 8);
                int idx = 1;
                // The length byte, not regs.Length, decides how many bytes are copied. If the
                // registers run out first, the unfilled bytes stay zero and come out as NUL
                // characters.
                for (int cnt = 1; cnt < regs.Length; cnt++)
                {
                    if (idx < size)
                        octets[idx++] = (byte)(regs[cnt] & 0xFF);
                    // This check sits between the two bytes so that an odd length stops after a
                    // low byte and never writes past the end of octets.
                    if (idx >= size)
                        break;
                    octets[idx++] = (byte)((regs[cnt] >> 8) & 0xFF);
                }

                // Encoding.ASCII turns any byte above 0x7F into a question mark.
                return Encoding.ASCII.GetString(octets);
            }
            return NULL;
        }

        //get modbus registers and an index and return a ASCII lstring (including the prefix size)
        public static string GetRegLStringASCII(int[] regs, int startidx)
        {
            if (regs == null)
                return null;
            // Uses the same layout, starting at regs[startidx]. idx0 walks the registers while idx
            // fills the output. startidx must be a valid index, because regs[startidx] is read
            // before any check.
            int idx0 = startidx;
            int idx = 0;
            int size = regs[idx0] & 0xFF;
            if (size > 0)
            {
                byte[] octets = new byte[size];

                octets[idx++] = (byte)(regs[idx0] >> 8);
                idx0++;
                // cnt only caps the number of passes at regs.Length. The idx0 guard stops the copy
                // at the end of the array, and the rest of octets stays zero.
                for (int cnt = 1; cnt < regs.Length; cnt++)
                {
                    if (idx0 < regs.Length)
                    {
                        if (idx < size)
                            octets[idx++] = (byte)(regs[idx0] & 0xFF);
                        if (idx >= size)
                            break;
                        octets[idx++] = (byte)((regs[idx0] >> 8) & 0xFF);
                        idx0++;
                    }
                }
                return Encoding.ASCII.GetString(octets);
            }
            return NULL;
        }

        //return a SIM GID
        public static UInt64 GetRegSIM_GID(int[] regs)
        {
            // Exactly four registers are needed. Any other count, or null, gives 0xFF, which four
            // registers such as {0xFF, 0, 0, 0} can also produce.
            if (regs != null && regs.Length == 4)
            {
                byte[] octets = new byte[8];

                // The loop copies all four registers, so all eight octets of the result are set.
                if (BitConverter.IsLittleEndian)
                {
                    // On a little-endian host regs[0] becomes the least significant 16 bits, and
                    // each register's low byte comes before its high byte. The value is therefore
                    // regs[0] + regs[1]·2^16 + regs[2]·2^32 + regs[3]·2^48, using the low 16 bits
                    // of each; {0x1234, 0x5678, 0, 0} gives 0x56781234.
                    int idx = 0;
                    int ridx = 0;
                    for (int cnt = 0; cnt < 4; cnt++)
                    {
                        if (ridx < regs.Length)
                        {
                            octets[idx++] = (byte)(regs[ridx] & 0xFF);
                            octets[idx++] = (byte)((regs[ridx] >> 8) & 0xFF);
                            ridx++;
                        }
                    }
                }
                else
                {
                    // On a big-endian host the array is filled from octets[7] downward, starting
                    // with the high byte of regs[0].
                    int idx = 7;
                    int ridx = 0;
                    for (int cnt = 0; cnt < 4; cnt++)
                    {
                        if (ridx < regs.Length)
                        {
                            octets[idx--] = (byte)((regs[ridx] >> 8) & 0xFF);
                            octets[idx--] = (byte)(regs[ridx] & 0xFF);
                            ridx++;
                        }
                    }
                }


                // BitConverter.ToUInt64 reads the eight bytes in the host's byte order.
                return BitConverter.ToUInt64(octets, 0);
            }
            return 0xFF;
        }

        //return a Guid
        public static Guid GetRegGuid(int[] regs)
        {
            // Exactly eight registers are needed, giving 16 bytes, each register supplying its low
            // byte then its high byte. Guid(byte[]) reads the first 4, next 2 and next 2 bytes as
            // little-endian fields, so regs[0] and regs[1] form the first field with regs[0] in
            // its low half. Any other count gives a default Guid.
            if (regs != null && regs.Length == 8)
            {
                int cnt = 0;

                byte[] octets = new byte[16];

                foreach (int reg in regs)
                {
                    octets[cnt++] = (byte)(reg & 0xFF);
                    octets[cnt++] = (byte)((reg >> 8) & 0xFF);
                }

                return new Guid(octets);
            }
            return new Guid();
        }

        //return a MAC id
        public static String GetRegMAC_ID(int[] regs)
        {
            // Only the first three registers are used, and any further ones are ignored. Each is
            // printed low byte first as two uppercase hex digits with no separators, so {0x1100,
            // 0x3322, 0x5544} gives 001122334455.
            if (regs != null && regs.Length >= 3)
            {
                StringBuilder sb = new StringBuilder();
                for (int cnt = 0; cnt < 3; cnt++)
                {
                    int octet0 = regs[cnt] & 0xFF;
                    int octet1 = (regs[cnt] >> 8) & 0xFF;
                    sb.Append(octet0.ToString("X2"));
                    sb.Append(octet1.ToString("X2"));
                }

                return sb.ToString();
            }
            return null;
        }

        //return a MAC id
        public static String GetRegMAC_ID(int[] regs, int startidx)
        {
            // The length test is still against three, not startidx + 3. Registers past the end are
            // skipped, so a late startidx yields fewer than 12 hex digits, possibly an empty
            // string.
            if (regs != null && regs.Length >= 3)
            {
                StringBuilder sb = new StringBuilder();
                int idx0 = startidx;
                for (int cnt = 0; cnt < 3; cnt++)
                {
                    if (idx0 < regs.Length)
                    {
                        int octet0 = regs[idx0] & 0xFF;
                        int octet1 = (regs[idx0] >> 8) & 0xFF;
                        sb.Append(octet0.ToString("X2"));
                        sb.Append(octet1.ToString("X2"));
                        idx0++;
                    }
                }

                return sb.ToString();
            }
            return null;
        }

        //return a IMEI id
        public static String GetRegIMEI_ID(int[] regs)
        {
            // Uses the same length-prefixed layout as GetRegLStringASCII, but only over registers
            // 0..7, so at most 1 + 7 × 2 = 15 characters are copied. A larger length byte leaves
            // the tail as NUL characters. Fewer than eight registers, or a zero length, gives null
            // rather than the NULL marker.
            if (regs != null && regs.Length >= 8)
            {
                int size = regs[0] & 0xFF;
                if (size > 0)
                {
                    byte[] octets = new byte[size];

                    octets[0] = (byte)(regs[0] >> 8);
                    int idx = 1;
                    for (int cnt = 1; cnt < 8; cnt++)
                    {
                        if (idx < size)
                            octets[idx++] = (byte)(regs[cnt] & 0xFF);
                        if (idx >= size)
                            break;
                        octets[idx++] = (byte)((regs[cnt] >> 8) & 0xFF);
                    }

                    return Encoding.ASCII.GetString(octets);
                }
            }
            return null;
        }

        //return a IMEI id
        public static String GetRegIMEI_ID(int[] regs, int startidx)
        {
            if (regs != null && regs.Length >= 8)
            {
                // The eight-register check applies to the whole array, not to the part after
                // startidx. Reading begins at regs[startidx] and stops at the end of the array.
                int idx0 = startidx;
                int idx = 0;
                int size = regs[idx0] & 0xFF;
                if (size > 0)
                {
                    byte[] octets = new byte[size];

                    octets[idx++] = (byte)(regs[idx0] >> 8);
                    idx0++;
                    for (int cnt = 1; cnt < 8; cnt++)
                    {
                        if (idx0 < regs.Length)
                        {
                            if (idx < size)
                                octets[idx++] = (byte)(regs[idx0] & 0xFF);
                            if (idx >= size)
                                break;
                            octets[idx++] = (byte)((regs[idx0] >> 8) & 0xFF);
                            idx0++;
                        }
                    }

                    return Encoding.ASCII.GetString(octets);
                }
            }
            return null;
        }


        /// <summary>
        /// Writes the low 16 bits of val into regs[0] only; other elements are left untouched, and
        /// regs needs at least one element. On a little-endian host -2 gives bytes FE FF, so
        /// regs[0] = 0xFFFE, and negative values are stored in two's complement within 0..65535.
        /// </summary>
        public static void SetRegS16(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int reg_idx = 0;

            byte[] octets = BitConverter.GetBytes(val);

            // BitConverter.GetBytes(Int64) always returns eight bytes in host order, so on a
            // little-endian host octets[0] and octets[1] are the two lowest bytes of val.
            if (BitConverter.IsLittleEndian)
            {
                //octets[0] : LSB C
                //octets[1] : MSB C -> LSB Modbus
                regs[reg_idx] = octets[0] + (octets[1] << 8);
            }
            else
            {
                //index : i
                //octets[0] : MSB C -> LSB Modbus
                //octets[1] : LSB C
                regs[reg_idx] = octets[3] + (octets[2] << 8);
            }
        }
        /// <summary>
        /// Produces the same word as SetRegS16. Values above 65535 keep only their low 16 bits, so
        /// 70000 is stored as 4464.
        /// </summary>
        public static void SetRegU16(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int reg_idx = 0;

            byte[] octets = BitConverter.GetBytes(val);

            if (BitConverter.IsLittleEndian)
            {
                //octets[0] : LSB C
                //octets[1] : MSB C -> LSB Modbus
                regs[reg_idx] = octets[0] + (octets[1] << 8);
            }
            else
            {
                //index : i
                //octets[0] : MSB C -> LSB Modbus
                //octets[1] : LSB C
                regs[reg_idx] = octets[3] + (octets[2] << 8);
            }
        }

        /// <summary>
        /// Writes two registers: regs[0] gets the low word and regs[1] the high word. The guard
        /// needs regs.Length of at least 2 and otherwise writes nothing and raises no error. For
        /// example, 0x12345678 on a little-endian host gives regs[0] = 0x5678 and regs[1] = 0x1234.
        /// </summary>
        public static void SetRegS32(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int reg_idx = 0;

            byte[] octets = BitConverter.GetBytes(val);

            if (BitConverter.IsLittleEndian)
            {
                //octets[0] : LSB C
                //octets[1] : MSB C -> LSB Modbus
                //octets[2] : LSB C
                //octets[3] : MSB C -> LSB Modbus
                if (reg_idx >= 0 && reg_idx < regs.Length - 1)
                {
                    regs[reg_idx++] = octets[0] + (octets[1] << 8);
                    regs[reg_idx] = octets[2] + (octets[3] << 8);
                }
            }
            else
            {
                if (reg_idx >= 0 && reg_idx < regs.Length - 1)
                {
                    //index : i
                    //octets[0] : MSB C -> LSB Modbus
                    //octets[1] : LSB C
                    //octets[2] : MSB C -> LSB Modbus
                    //octets[3] : LSB C
                    regs[reg_idx++] = octets[3] + (octets[2] << 8);
                    regs[reg_idx] = octets[1] + (octets[0] << 8);
                }
            }
        }
        /// <summary>
        /// Writes the same words as SetRegS32. Bits above 32 are dropped, so 0x100000001 is stored
        /// as regs[0] = 1 and regs[1] = 0.
        /// </summary>
        public static void SetRegU32(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int reg_idx = 0;

            byte[] octets = BitConverter.GetBytes(val);

            if (BitConverter.IsLittleEndian)
            {
                //octets[0] : LSB C
                //octets[1] : MSB C -> LSB Modbus
                //octets[2] : LSB C
                //octets[3] : MSB C -> LSB Modbus
                if (reg_idx >= 0 && reg_idx < regs.Length - 1)
                {
                    regs[reg_idx++] = octets[0] + (octets[1] << 8);
                    regs[reg_idx] = octets[2] + (octets[3] << 8);
                }
            }
            else
            {
                if (reg_idx >= 0 && reg_idx < regs.Length - 1)
                {
                    //index : i
                    //octets[0] : MSB C -> LSB Modbus
                    //octets[1] : LSB C
                    //octets[2] : MSB C -> LSB Modbus
                    //octets[3] : LSB C
                    regs[reg_idx++] = octets[3] + (octets[2] << 8);
                    regs[reg_idx] = octets[1] + (octets[0] << 8);
                }
            }
        }

        /// <summary>
        /// Stores the IEEE 754 single-precision bits with the low word first. For example, 1.0f is
        /// 0x3F800000, so a little-endian host writes regs[0] = 0x0000 and regs[1] = 0x3F80. The
        /// parameter is a float, so a double argument needs an explicit cast.
        /// </summary>
        public static void SetRegF32(float val, int[] regs)
        {
            if (regs == null)
                return;
            int reg_idx = 0;

            byte[] octets = BitConverter.GetBytes(val);

            if (BitConverter.IsLittleEndian)
            {
                //octets[0] : LSB C
                //octets[1] : MSB C -> LSB Modbus
                //octets[2] : LSB C
                //octets[3] : MSB C -> LSB Modbus
                if (reg_idx >= 0 && reg_idx < regs.Length - 1)
                {
                    regs[reg_idx++] = octets[0] + (octets[1] << 8);
                    regs[reg_idx] = octets[2] + (octets[3] << 8);
                }
            }
            else
            {
                if (reg_idx >= 0 && reg_idx < regs.Length - 1)
                {
                    //index : i
                    //octets[0] : MSB C -> LSB Modbus
                    //octets[1] : LSB C
                    //octets[2] : MSB C -> LSB Modbus
                    //octets[3] : LSB C
                    regs[reg_idx++] = octets[3] + (octets[2] << 8);
                    regs[reg_idx] = octets[1] + (octets[0] << 8);
                }
            }
        }
        /// <summary>
        /// Writes four registers with the least significant word in regs[0]. The guard needs
        /// regs.Length of at least 4 and otherwise writes nothing. For example, -1 fills all four
        /// with 0xFFFF, and 1 gives {1, 0, 0, 0}.
        /// </summary>
        public static void SetRegS64(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int reg_idx = 0;

            byte[] octets = BitConverter.GetBytes(val);

            if (BitConverter.IsLittleEndian)
            {
                if (reg_idx >= 0 && reg_idx < regs.Length - 3)
                {
                    //octets[0] : LSB C
                    //octets[1] : MSB C -> LSB Modbus
                    //octets[2] : LSB C
                    //octets[3] : MSB C -> LSB Modbus
                    //....
                    //octets[6] : LSB C
                    //octets[7] : MSB C -> LSB Modbus
                    regs[reg_idx++] = octets[0] + (octets[1] << 8);
                    regs[reg_idx++] = octets[2] + (octets[3] << 8);
                    regs[reg_idx++] = octets[4] + (octets[5] << 8);
                    regs[reg_idx] = octets[6] + (octets[7] << 8);
                }
            }
            else
            {
                if (reg_idx >= 0 && reg_idx < regs.Length - 3)
                {
                    //index : i
                    //octets[0] : MSB C -> LSB Modbus
                    //octets[1] : LSB C
                    //octets[2] : MSB C -> LSB Modbus
                    //octets[3] : LSB C
                    //....
                    //octets[6] : MSB C -> LSB Modbus
                    //octets[7] : LSB C
                    regs[reg_idx++] = octets[7] + (octets[6] << 8);
                    regs[reg_idx++] = octets[5] + (octets[4] << 8);
                    regs[reg_idx++] = octets[3] + (octets[2] << 8);
                    regs[reg_idx] = octets[1] + (octets[0] << 8);
                }
            }
        }
        /// <summary>
        /// Takes an Int64 like SetRegS64 and writes the same words. A ulong above Int64.MaxValue
        /// must be cast by the caller, which in an unchecked context keeps its bits unchanged.
        /// </summary>
        public static void SetRegU64(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int reg_idx = 0;

            byte[] octets = BitConverter.GetBytes(val);

            if (BitConverter.IsLittleEndian)
            {
                if (reg_idx >= 0 && reg_idx < regs.Length - 3)
                {
                    //octets[0] : LSB C
                    //octets[1] : MSB C -> LSB Modbus
                    //octets[2] : LSB C
                    //octets[3] : MSB C -> LSB Modbus
                    //....
                    //octets[6] : LSB C
                    //octets[7] : MSB C -> LSB Modbus
                    regs[reg_idx++] = octets[0] + (octets[1] << 8);
                    regs[reg_idx++] = octets[2] + (octets[3] << 8);
                    regs[reg_idx++] = octets[4] + (octets[5] << 8);
                    regs[reg_idx] = octets[6] + (octets[7] << 8);
                }
            }
            else
            {
                if (reg_idx >= 0 && reg_idx < regs.Length - 3)
                {
                    //index : i
                    //octets[0] : MSB C -> LSB Modbus
                    //octets[1] : LSB C
                    //octets[2] : MSB C -> LSB Modbus
                    //octets[3] : LSB C
                    //....
                    //octets[6] : MSB C -> LSB Modbus
                    //octets[7] : LSB C
                    regs[reg_idx++] = octets[7] + (octets[6] << 8);
                    regs[reg_idx++] = octets[5] + (octets[4] << 8);
                    regs[reg_idx++] = octets[3] + (octets[2] << 8);
                    regs[reg_idx] = octets[1] + (octets[0] << 8);
                }
            }
        }

        /// <summary>
        /// Stores the IEEE 754 double-precision bits in four registers with the lowest word first.
        /// For example, 1.0 is 0x3FF0000000000000, so a little-endian host writes {0, 0, 0,
        /// 0x3FF0}.
        /// </summary>
        public static void SetRegF64(Double val, int[] regs)
        {
            if (regs == null)
                return;
            int reg_idx = 0;

            byte[] octets = BitConverter.GetBytes(val);

            if (BitConverter.IsLittleEndian)
            {
                if (reg_idx >= 0 && reg_idx < regs.Length - 3)
                {
                    //octets[0] : LSB C
                    //octets[1] : MSB C -> LSB Modbus
                    //octets[2] : LSB C
                    //octets[3] : MSB C -> LSB Modbus
                    //....
                    //octets[6] : LSB C
                    //octets[7] : MSB C -> LSB Modbus
                    regs[reg_idx++] = octets[0] + (octets[1] << 8);
                    regs[reg_idx++] = octets[2] + (octets[3] << 8);
                    regs[reg_idx++] = octets[4] + (octets[5] << 8);
                    regs[reg_idx] = octets[6] + (octets[7] << 8);
                }
            }
            else
            {
                if (reg_idx >= 0 && reg_idx < regs.Length - 3)
                {
                    //index : i
                    //octets[0] : MSB C -> LSB Modbus
                    //octets[1] : LSB C
                    //octets[2] : MSB C -> LSB Modbus
                    //octets[3] : LSB C
                    //....
                    //octets[6] : MSB C -> LSB Modbus
                    //octets[7] : LSB C
                    regs[reg_idx++] = octets[7] + (octets[6] << 8);
                    regs[reg_idx++] = octets[5] + (octets[4] << 8);
                    regs[reg_idx++] = octets[3] + (octets[2] << 8);
                    regs[reg_idx] = octets[1] + (octets[0] << 8);
                }
            }
        }
    }
}
