/*
 * Converts 1-based Modbus reference addresses (coils from 1, discrete inputs from 10001, input
 * registers from 30001, holding registers from 40001) to and from 0-based protocol offsets, and
 * maps enum names read as strings to values with fixed defaults. It also packs and unpacks values
 * in arrays of 16-bit registers held as ints. The getters decode length-prefixed ASCII strings,
 * GUIDs, MAC and IMEI identifiers from register blocks. The setters write integers and floats into
 * the first one, two or four elements of a caller's array. The static MSB_MCU flag is shared by
 * every caller and picks the order of words and string bytes.
 */
using System;
using System.Linq;
using System.Text;

namespace Seal
{
    static class ModbusHelper
    {
        /// <summary>
        /// Public, static and writable, so one assignment changes the layout for all later calls.
        /// When false, a length-prefixed string keeps its length in each register's low byte and
        /// multi-register numbers put the least significant word first. When true, the string
        /// length sits in the high byte and numbers put the most significant word first.
        /// </summary>
        public static bool MSB_MCU = false;
        /// <summary>
        /// 125 and 123 match the Modbus limits on registers per read request and per write-multiple
        /// request.
        /// </summary>
        public static int MAX_READ_QTY = 125;
        public static int MAX_WRITE_QTY = 123;
        /// <summary>
        /// Modbus unit ids run from 1 to 247, and id 0 addresses every device as a broadcast.
        /// </summary>
        public static int MAX_UID = 247;
        public static int MIN_UID = 1;
        public static int BROADCAST_UID = 0;
        public static int DEFAULT_UID = 1;
        public static int BRIDGE_UID = 255;

        /// <summary>
        /// Range checks are inclusive and run in order. Addresses 20001 to 30000, zero and negative
        /// numbers fall through to HoldingRegister, as does anything from 40001 up. Example: 30005
        /// gives InputRegister and 15000 gives DiscreteInput.
        /// </summary>
        public static ModbusEntityTable GetTableByAddress(int addr)
        {
            if (addr >= 1 && addr <= 10000)
                return ModbusEntityTable.Coil;
            if (addr >= 10001 && addr <= 20000)
                return ModbusEntityTable.DiscreteInput;
            if (addr >= 30001 && addr <= 40000)
                return ModbusEntityTable.InputRegister;
            if (addr >= 40001)
                return ModbusEntityTable.HoldingRegister;
            return ModbusEntityTable.HoldingRegister;
        }

        /// <summary>
        /// Subtracts the table's base to get the 0-based offset sent in a request. Example:
        /// (HoldingRegister, 40010) gives 9 and (Coil, 1) gives 0. Undefined leaves rv at 0.
        /// </summary>
        public static int GetRequestAddressByTable(ModbusEntityTable table, int addr)
        {
            int rv = 0;
            switch (table)
            {
                case ModbusEntityTable.Coil:
                    rv = addr - 1;
                    break;
                case ModbusEntityTable.DiscreteInput:
                    rv = addr - 10001;
                    break;
                case ModbusEntityTable.InputRegister:
                    rv = addr - 30001;
                    break;
                case ModbusEntityTable.HoldingRegister:
                    rv = addr - 40001;
                    break;
                default:
                    break;
            }
            // An address below its table's base, such as (HoldingRegister, 100) giving -39901, is
            // taken to be a raw offset already, so 100 is returned. Zero or negative input yields
            // 0, so the result is never negative.
            if (rv < 0)
            {
                if (addr > 0)
                    rv = addr;
                else
                    rv = 0;
            }
            return rv;
        }

        /// <summary>
        /// Inverse of GetRequestAddressByTable: it adds the table's base back to a 0-based offset.
        /// Example: (HoldingRegister, 9) gives 40010. Undefined returns 0.
        /// </summary>
        public static int GetAddressByTable(ModbusEntityTable table, int reqaddr)
        {
            int addr = 0;
            switch (table)
            {
                case ModbusEntityTable.Coil:
                    addr = reqaddr + 1;
                    break;
                case ModbusEntityTable.DiscreteInput:
                    addr = reqaddr + 10001;
                    break;
                case ModbusEntityTable.InputRegister:
                    addr = reqaddr + 30001;
                    break;
                case ModbusEntityTable.HoldingRegister:
                    addr = reqaddr + 40001;
                    break;
                default:
                    break;
            }
            // Sums above 65535 fall back to the raw offset, or to 1 if the offset itself exceeds
            // 65535. Example: (HoldingRegister, 30000) gives 70001, which is too large, so 30000
            // is returned.
            if (addr > 65535)
            {
                if (reqaddr <= 65535)
                    addr = reqaddr;
                else
                    addr = 1;
            }
            return addr;
        }

        /// <summary>
        /// Builds one integer key across all four tables. The table goes in bits 16 and 17 (Coil 0,
        /// DiscreteInput 65536, InputRegister 131072, HoldingRegister 196608) and the 16-bit offset
        /// goes below it. Keys from different tables therefore never collide. Example:
        /// (HoldingRegister, 40010) gives 196608 + 9 = 196617.
        /// </summary>
        public static int GetUniqueAddress(ModbusEntityTable table, int addr)
        {
            switch (table)
            {
                case ModbusEntityTable.Coil:
                    // The mask wraps out-of-range offsets into 0..65535 and keeps them inside the
                    // table's band. Example: Coil address 0 gives -1 & 0xFFFF = 65535.
                    return (addr - 1) & 0xFFFF;
                case ModbusEntityTable.DiscreteInput:
                    return 65536 + ((addr - 10001) & 0xFFFF);
                case ModbusEntityTable.InputRegister:
                    return 131072 + ((addr - 30001) & 0xFFFF);
                case ModbusEntityTable.HoldingRegister:
                    return 196608 + ((addr - 40001) & 0xFFFF);
                // Undefined and any other value give key 0.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Accepts only an exact, case-sensitive enum name. A numeric string such as "1", which
        /// Enum.Parse alone would take, is refused by the Contains check. Null, empty or unknown
        /// names give HoldingRegister.
        /// </summary>
        public static ModbusEntityTable ParseModbusRegisterTable(string name)
        {
            if (!String.IsNullOrEmpty(name) && Enum.GetNames(typeof(ModbusEntityTable)).Contains(name))
                return (ModbusEntityTable)Enum.Parse(typeof(ModbusEntityTable), name);
            else
                return ModbusEntityTable.HoldingRegister;
        }

        /// <summary>
        /// Same exact-name rule as ParseModbusRegisterTable, falling back to Read.
        /// </summary>
        public static ModbusControlMode ParseModbusControlMode(string name)
        {
            if (!String.IsNullOrEmpty(name) && Enum.GetNames(typeof(ModbusControlMode)).Contains(name))
                return (ModbusControlMode)Enum.Parse(typeof(ModbusControlMode), name);
            else
                return ModbusControlMode.Read;
        }

        public static ModbusRegMode GetRegModeByTable(ModbusEntityTable table)
        {
            switch (table)
            {
                case ModbusEntityTable.DiscreteInput:
                    break;
                default:
                    break;
            }
            return ModbusRegMode.ReadOnly;
        }
        /// <summary>
        /// Same exact-name rule, falling back to Zero. The null and empty tests are equivalent to
        /// String.IsNullOrEmpty.
        /// </summary>
        public static ModbusNoAnswerFunction ParseModbusModbusFailFunction(string name)
        {

            if (name != null && name != String.Empty && Enum.GetNames(typeof(ModbusNoAnswerFunction)).Contains(name))
                return (ModbusNoAnswerFunction)Enum.Parse(typeof(ModbusNoAnswerFunction), name);
            else
                return ModbusNoAnswerFunction.Zero;
        }
        /// <summary>
        /// Discrete inputs and input registers are the read-only tables. Coil, HoldingRegister and
        /// Undefined report false.
        /// </summary>
        public static bool IsRegTypeReadOnly(ModbusEntityTable regtyp)
        {
            switch (regtyp)
            {
                case ModbusEntityTable.DiscreteInput:
                case ModbusEntityTable.InputRegister:
                    return true;
                default:
                    return false;

            }
        }
        /// <summary>
        /// Decodes a string whose byte length is stored in the first register, with characters
        /// packed two per register after it. A null array returns null and a length of 0 returns
        /// "&lt;NULL&gt;". The length is one byte, so it is at most 255. If the registers run out
        /// first, the remaining bytes stay 0. Encoding.ASCII turns bytes above 0x7F into '?'.
        /// </summary>
        public static string GetRegLStringASCII(int[] regs)
        {
            if (regs == null)
                return null;

            // MSB_MCU layout: high byte of regs[0] is the length and its low byte is the first
            // character. Each later register gives its high byte first, then its low byte.
            if (MSB_MCU)
            {
                int LSTRLEN = regs[0] >> 8;
                if (LSTRLEN > 0)
                {
                    byte[] LSTR = new byte[LSTRLEN];
                    LSTR[0] = (byte)(regs[0] & 0xFF);

                    int cnt = 1;
                    for (int i = 1; i < regs.Length; i++)
                    {
                        // Each register may contribute one or two bytes. The check after the first
                        // byte stops an odd length from writing past the buffer.
                        if (cnt < LSTRLEN)
                            LSTR[cnt++] = (byte)((regs[i] >> 8) & 0xFF);
                        if (cnt >= LSTRLEN)
                            break;
                        LSTR[cnt++] = (byte)(regs[i] & 0xFF);
                    }
                    return Encoding.ASCII.GetString(LSTR);
                }
            }
            else
            {
                // Default layout: low byte is the length, high byte is the first character, and
                // later registers give low byte first. Example: {0x4103, 0x4342} means length 3
                // with bytes 0x41, 0x42, 0x43, which decodes to "ABC".
                int LSTRLEN = regs[0] & 0xFF;
                if (LSTRLEN > 0)
                {
                    byte[] LSTR = new byte[LSTRLEN];
                    LSTR[0] = (byte)(regs[0] >> 8);
                    int cnt = 1;
                    for (int i = 1; i < regs.Length; i++)
                    {
                        if (cnt < LSTRLEN)
                            LSTR[cnt++] = (byte)(regs[i] & 0xFF);
                        if (cnt >= LSTRLEN)
                            break;
                        LSTR[cnt++] = (byte)((regs[i] >> 8) & 0xFF);
                    }
                    return Encoding.ASCII.GetString(LSTR);
                }
            }
            return "<NULL>";
        }

        /// <summary>
        /// Same decoding as the one-argument overload, but the length register is regs[startidx]
        /// rather than regs[0]. Reading ends at the string length or at the end of the array,
        /// whichever comes first.
        /// </summary>
        public static string GetRegLStringASCII(int[] regs, int startidx)
        {
            if (regs == null)
                return null;

            if (MSB_MCU)
            {
                int idxS = startidx;
                int strcnt = 0;
                int LSTRLEN = regs[idxS] >> 8;
                if (LSTRLEN > 0)
                {
                    byte[] LSTR = new byte[LSTRLEN];
                    LSTR[strcnt++] = (byte)(regs[idxS] & 0xFF);
                    idxS++;

                    // i only caps the number of passes. idxS picks the register, and the idxS
                    // check makes passes beyond the array do nothing.
                    for (int i = 1; i < regs.Length; i++)
                    {
                        if (idxS < regs.Length)
                        {
                            if (strcnt < LSTRLEN)
                                LSTR[strcnt++] = (byte)((regs[idxS] >> 8) & 0xFF);
                            if (strcnt >= LSTRLEN)
                                break;
                            LSTR[strcnt++] = (byte)(regs[idxS] & 0xFF);
                            idxS++;
                        }
                    }
                    return Encoding.ASCII.GetString(LSTR);
                }
            }
            else
            {
                int idxS = startidx;
                int strcnt = 0;
                int LSTRLEN = regs[idxS] & 0xFF;
                if (LSTRLEN > 0)
                {
                    byte[] LSTR = new byte[LSTRLEN];
                    LSTR[strcnt] = (byte)(regs[idxS] >> 8);
                    strcnt++;
                    idxS++;

                    for (int i = 1; i < regs.Length; i++)
                    {
                        if (idxS < regs.Length)
                        {
                            if (strcnt < LSTRLEN)
                                LSTR[strcnt++] = (byte)(regs[idxS] & 0xFF);
                            if (strcnt >= LSTRLEN)
                                break;
                            LSTR[strcnt++] = (byte)((regs[idxS] >> 8) & 0xFF);
                            idxS++;
                        }
                    }
                    return Encoding.ASCII.GetString(LSTR);
                }
            }
            return "<NULL>";
        }
        /// <summary>
        /// Takes the first 8 registers as 16 bytes, low byte first in each, and passes them to the
        /// Guid(byte[]) constructor. That constructor reads its first three fields little-endian.
        /// Null input or fewer than 8 registers gives Guid.Empty.
        /// </summary>
        public static Guid GetRegGuid(int[] regs)
        {
            if (regs != null && regs.Length >= 8)
            {
                int cnt = 0;
                byte[] bytes = new byte[16];
                foreach (int r in regs.Take(8))
                {
                    bytes[cnt++] = (byte)(r & 0xFF);
                    bytes[cnt++] = (byte)((r >> 8) & 0xFF);
                }
                return new Guid(bytes);
            }
            return new Guid();
        }

        /// <summary>
        /// Formats the first 3 registers as 12 uppercase hex digits, low byte before high byte in
        /// each. Example: {0x2211, 0x4433, 0x6655} gives "112233445566". Null input or fewer than 3
        /// registers gives null.
        /// </summary>
        public static string GetRegMAC_ID(int[] regs)
        {
            if (regs != null && regs.Length >= 3)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 3; i++)
                {
                    int b = regs[i] & 0xFF;
                    int a = (regs[i] >> 8) & 0xFF;
                    sb.Append(b.ToString("X2"));
                    sb.Append(a.ToString("X2"));
                }
                return sb.ToString();
            }
            return null;
        }
        /// <summary>
        /// Starts at regs[startidx]. The length test still counts the whole array, and registers
        /// past its end are skipped. The result holds two hex digits per register read, up to 12.
        /// </summary>
        public static string GetRegMAC_ID(int[] regs, int startidx)
        {
            if (regs != null && regs.Length >= 3)
            {
                StringBuilder sb = new StringBuilder();
                int idxS = startidx;
                for (int i = 0; i < 3; i++)
                {
                    if (idxS < regs.Length)
                    {
                        int b = regs[idxS] & 0xFF;
                        int a = (regs[idxS] >> 8) & 0xFF;
                        sb.Append(b.ToString("X2"));
                        sb.Append(a.ToString("X2"));
                        idxS++;
                    }
                }
                return sb.ToString();
            }
            return null;
        }

        /// <summary>
        /// Same low-byte-first, length-prefixed layout as the default GetRegLStringASCII, whatever
        /// MSB_MCU is set to. It needs at least 8 registers and returns null on null, short input
        /// or a zero length.
        /// </summary>
        public static string GetRegIMEI_ID(int[] regs)
        {
            if (regs != null && regs.Length >= 8)
            {
                int LSTRLEN = regs[0] & 0xFF;
                if (LSTRLEN > 0)
                {
                    byte[] Imei = new byte[LSTRLEN];
                    Imei[0] = (byte)(regs[0] >> 8);
                    int cnt = 1;
                    // Only regs[0] to regs[7] are read, so at most 1 + 7 × 2 = 15 bytes are
                    // filled. Any longer declared length leaves the tail as zero bytes.
                    for (int i = 1; i < 8; i++)
                    {
                        if (cnt < LSTRLEN)
                            Imei[cnt++] = (byte)(regs[i] & 0xFF);
                        if (cnt >= LSTRLEN)
                            break;
                        Imei[cnt++] = (byte)((regs[i] >> 8) & 0xFF);
                    }
                    return Encoding.ASCII.GetString(Imei);
                }
            }
            return null;
        }
        /// <summary>
        /// Same as the one-argument overload, but it starts at regs[startidx] and reads at most 8
        /// registers from there. The 8-register test still counts the whole array.
        /// </summary>
        public static string GetRegIMEI_ID(int[] regs, int startidx)
        {
            if (regs != null && regs.Length >= 8)
            {
                int idxS = startidx;
                int strcnt = 0;
                int LSTRLEN = regs[idxS] & 0xFF;
                if (LSTRLEN > 0)
                {
                    byte[] Imei = new byte[LSTRLEN];
                    Imei[strcnt++] = (byte)(regs[idxS] >> 8);
                    idxS++;

                    for (int i = 1; i < 8; i++)
                    {
                        if (idxS < regs.Length)
                        {
                            if (strcnt < LSTRLEN)
                                Imei[strcnt++] = (byte)(regs[idxS] & 0xFF);
                            if (strcnt >= LSTRLEN)
                                break;
                            Imei[strcnt++] = (byte)((regs[idxS] >> 8) & 0xFF);
                            idxS++;
                        }
                    }
                    return Encoding.ASCII.GetString(Imei);
                }

            }
            return null;
        }
        /// <summary>
        /// Stores the low 16 bits of val in regs[0] and drops the higher bits. Example on a
        /// little-endian host: -2 has bytes FE FF, giving 0xFFFE = 65534. A single register does
        /// not depend on MSB_MCU.
        /// </summary>
        public static void SetRegS16(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int i = 0;
            byte[] bytes = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
            {
                regs[i] = (int)(bytes[0] + (bytes[1] << 8));
            }
            else
            {
                regs[i] = (int)(bytes[3] + (bytes[2] << 8));
            }
        }

        /// <summary>
        /// Same body as SetRegS16: the low 16 bits of val go into regs[0] and higher bits are
        /// dropped.
        /// </summary>
        public static void SetRegU16(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int i = 0;
            byte[] bytes = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
            {
                regs[i] = (int)(bytes[0] + (bytes[1] << 8));
            }
            else
            {
                regs[i] = (int)(bytes[3] + (bytes[2] << 8));
            }
        }

        /// <summary>
        /// Writes the low 32 bits of val into regs[0] and regs[1]. Each register holds a native
        /// 16-bit word, and MSB_MCU only picks which word comes first.
        /// </summary>
        public static void SetRegS32(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int i = 0;
            byte[] bytes = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
            {
                // Example for 0x12345678 on a little-endian host: MSB_MCU gives {0x1234, 0x5678}
                // and the default gives {0x5678, 0x1234}.
                if (MSB_MCU)
                {
                    // With i at 0, this test means the array must hold at least two registers. A
                    // shorter array is left unchanged.
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[2] + (bytes[3] << 8));
                        regs[i] = (int)(bytes[0] + (bytes[1] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[0] + (bytes[1] << 8));
                        regs[i] = (int)(bytes[2] + (bytes[3] << 8));
                        return;
                    }
                    else return;
                }
            }
            else
            {
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[1] + (bytes[0] << 8));
                        regs[i] = (int)(bytes[3] + (bytes[2] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[3] + (bytes[2] << 8));
                        regs[i] = (int)(bytes[1] + (bytes[0] << 8));
                        return;
                    }
                    else return;
                }

            }
        }


        /// <summary>
        /// Same body as SetRegS32: the low 32 bits of val go into two registers, ordered by
        /// MSB_MCU.
        /// </summary>
        public static void SetRegU32(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int i = 0;
            byte[] bytes = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
            {
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[2] + (bytes[3] << 8));
                        regs[i] = (int)(bytes[0] + (bytes[1] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[0] + (bytes[1] << 8));
                        regs[i] = (int)(bytes[2] + (bytes[3] << 8));
                        return;
                    }
                    else return;
                }
            }
            else
            {
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[1] + (bytes[0] << 8));
                        regs[i] = (int)(bytes[3] + (bytes[2] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[3] + (bytes[2] << 8));
                        regs[i] = (int)(bytes[1] + (bytes[0] << 8));
                        return;
                    }
                    else return;
                }

            }
        }
        /// <summary>
        /// Stores the IEEE 754 single-precision bits of val across two registers, ordered as in
        /// SetRegS32. Example: 1.0f is 0x3F800000, giving {0x3F80, 0x0000} with MSB_MCU and
        /// {0x0000, 0x3F80} by default. Arrays shorter than two registers are left unchanged.
        /// </summary>
        public static void SetRegF32(float val, int[] regs)
        {
            if (regs == null)
                return;
            int i = 0;
            byte[] bytes = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
            {
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[2] + (bytes[3] << 8));
                        regs[i] = (int)(bytes[0] + (bytes[1] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[0] + (bytes[1] << 8));
                        regs[i] = (int)(bytes[2] + (bytes[3] << 8));
                        return;
                    }
                    else return;
                }
            }
            else
            {
                // On a big-endian host the float's bytes come most significant first. The mirrored
                // indexes give the same register values as the little-endian branch.
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[1] + (bytes[0] << 8));
                        regs[i] = (int)(bytes[3] + (bytes[2] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 1)))
                    {
                        regs[i++] = (int)(bytes[3] + (bytes[2] << 8));
                        regs[i] = (int)(bytes[1] + (bytes[0] << 8));
                        return;
                    }
                    else return;
                }

            }
        }
        /// <summary>
        /// Writes all 64 bits of val into regs[0] to regs[3]. The i &lt; Length - 3 test requires
        /// at least four registers. Example for 0x0001000200030004: MSB_MCU gives {1, 2, 3, 4} and
        /// the default gives {4, 3, 2, 1}.
        /// </summary>
        public static void SetRegS64(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int i = 0;
            byte[] bytes = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
            {
                if (MSB_MCU)
                {
                    // The most significant word goes first, so bytes 6 and 7 fill regs[0].
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[6] + (bytes[7] << 8));
                        regs[i++] = (int)(bytes[4] + (bytes[5] << 8));
                        regs[i++] = (int)(bytes[2] + (bytes[3] << 8));
                        regs[i] = (int)(bytes[0] + (bytes[1] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[0] + (bytes[1] << 8));
                        regs[i++] = (int)(bytes[2] + (bytes[3] << 8));
                        regs[i++] = (int)(bytes[4] + (bytes[5] << 8));
                        regs[i] = (int)(bytes[6] + (bytes[7] << 8));
                        return;
                    }
                    else return;
                }
            }
            else
            {
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[1] + (bytes[0] << 8));
                        regs[i++] = (int)(bytes[3] + (bytes[2] << 8));
                        regs[i++] = (int)(bytes[5] + (bytes[4] << 8));
                        regs[i] = (int)(bytes[7] + (bytes[6] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[7] + (bytes[6] << 8));
                        regs[i++] = (int)(bytes[5] + (bytes[4] << 8));
                        regs[i++] = (int)(bytes[3] + (bytes[2] << 8));
                        regs[i] = (int)(bytes[1] + (bytes[0] << 8));
                        return;
                    }
                    else return;
                }

            }
        }
        /// <summary>
        /// Same body as SetRegS64: four registers, ordered by MSB_MCU. Shorter arrays are left
        /// unchanged.
        /// </summary>
        public static void SetRegU64(Int64 val, int[] regs)
        {
            if (regs == null)
                return;
            int i = 0;
            byte[] bytes = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
            {
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[6] + (bytes[7] << 8));
                        regs[i++] = (int)(bytes[4] + (bytes[5] << 8));
                        regs[i++] = (int)(bytes[2] + (bytes[3] << 8));
                        regs[i] = (int)(bytes[0] + (bytes[1] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[0] + (bytes[1] << 8));
                        regs[i++] = (int)(bytes[2] + (bytes[3] << 8));
                        regs[i++] = (int)(bytes[4] + (bytes[5] << 8));
                        regs[i] = (int)(bytes[6] + (bytes[7] << 8));
                        return;
                    }
                    else return;
                }
            }
            else
            {
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[1] + (bytes[0] << 8));
                        regs[i++] = (int)(bytes[3] + (bytes[2] << 8));
                        regs[i++] = (int)(bytes[5] + (bytes[4] << 8));
                        regs[i] = (int)(bytes[7] + (bytes[6] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[7] + (bytes[6] << 8));
                        regs[i++] = (int)(bytes[5] + (bytes[4] << 8));
                        regs[i++] = (int)(bytes[3] + (bytes[2] << 8));
                        regs[i] = (int)(bytes[1] + (bytes[0] << 8));
                        return;
                    }
                    else return;
                }

            }
        }
        /// <summary>
        /// Stores the IEEE 754 double-precision bits of val in four registers, ordered as in
        /// SetRegS64. Example: 1.0 is 0x3FF0000000000000, giving {0x3FF0, 0, 0, 0} with MSB_MCU and
        /// {0, 0, 0, 0x3FF0} by default.
        /// </summary>
        public static void SetRegF64(double val, int[] regs)
        {
            if (regs == null)
                return;
            int i = 0;
            byte[] bytes = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
            {
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[6] + (bytes[7] << 8));
                        regs[i++] = (int)(bytes[4] + (bytes[5] << 8));
                        regs[i++] = (int)(bytes[2] + (bytes[3] << 8));
                        regs[i] = (int)(bytes[0] + (bytes[1] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[0] + (bytes[1] << 8));
                        regs[i++] = (int)(bytes[2] + (bytes[3] << 8));
                        regs[i++] = (int)(bytes[4] + (bytes[5] << 8));
                        regs[i] = (int)(bytes[6] + (bytes[7] << 8));
                        return;
                    }
                    else return;
                }
            }
            else
            {
                // Big-endian hosts return the most significant byte at index 0. The reversed
                // indexes produce the same four words as on a little-endian host.
                if (MSB_MCU)
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[1] + (bytes[0] << 8));
                        regs[i++] = (int)(bytes[3] + (bytes[2] << 8));
                        regs[i++] = (int)(bytes[5] + (bytes[4] << 8));
                        regs[i] = (int)(bytes[7] + (bytes[6] << 8));
                        return;
                    }
                    else return;
                }
                else
                {
                    if (i >= 0 && (i < (regs.Length - 3)))
                    {
                        regs[i++] = (int)(bytes[7] + (bytes[6] << 8));
                        regs[i++] = (int)(bytes[5] + (bytes[4] << 8));
                        regs[i++] = (int)(bytes[3] + (bytes[2] << 8));
                        regs[i] = (int)(bytes[1] + (bytes[0] << 8));
                        return;
                    }
                    else return;
                }

            }
        }


    }
}
