/*
 * Converts between five-digit Modbus table addresses and zero-based request offsets, turns stored
 * names into register-table and control-mode enum values, fills combo boxes with those enums, and
 * packs values into arrays of 16-bit register words. Address lookups work in pairs:
 * GetTableByAddress picks a table from a five-digit address, GetRequestAddressByTable strips that
 * table's base to get the offset sent on the wire, and GetAddressByTable adds the base back. The
 * only state is the static MSB_MCU flag, which sets the word and byte order for GetRegLString and
 * the three SetReg methods. Because it is static, one setting applies to every caller in the
 * process, so set it before packing or unpacking.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace BraroVan
{
    //==========================================================================
    static class ModbusHelper
    {

        //======================================================================
        // These statics are bad because impede to use the software with the same
        // pc connected to different kind of MCUs

        /// MSD/LSD flags for 32/64-Bit Modbus data stored in little endian MCU
        public static bool MSB_MCU = false;


        //======================================================================
        public static ModbusRegisterTable GetTableByAddress(int addr)
        {
            // The four ranges follow the classic five-digit numbering, e.g. 30005 falls in the
            // third range and maps to InputRegister.
            if (addr >= 1     && addr <= 10000) return ModbusRegisterTable.Coil;
            if (addr >= 10001 && addr <= 20000) return ModbusRegisterTable.DiscreteInput;
            if (addr >= 30001 && addr <= 40000) return ModbusRegisterTable.InputRegister;
            // Every value matched by none of the four ranges falls through to HoldingRegister: 0,
            // negatives, 20001–30000 and anything above 50000.
            if (addr >= 40001 && addr <= 50000) return ModbusRegisterTable.HoldingRegister;

            // Invalid: max
            return ModbusRegisterTable.HoldingRegister;
        }


        //======================================================================
        public static int GetRequestAddressByTable(ModbusRegisterTable table, int tabaddr)
        {
            // The address to send in modbus request message
            int reqaddr = 0;

            // The table's base is subtracted to get the zero-based offset, e.g. HoldingRegister
            // with 40010 gives 9. A table value not listed here leaves reqaddr at 0.
            switch (table)
            {
                case ModbusRegisterTable.Coil:           reqaddr = tabaddr - 1;     break;
                case ModbusRegisterTable.DiscreteInput:  reqaddr = tabaddr - 10001; break;
                case ModbusRegisterTable.InputRegister:  reqaddr = tabaddr - 30001; break;
                case ModbusRegisterTable.HoldingRegister: reqaddr = tabaddr - 40001; break;
            }

            // Not valid address inside a 5-digit table
            if (reqaddr < 0) {
                // We assume we are making an access with register address AND not with equipment address
                if (tabaddr > 0) { reqaddr = tabaddr; }
                // Otherwise we could be accessing EXACTLY to register 10000 (probably tab addr 1)
                else { reqaddr = 0; }
            }

            // A negative result means tabaddr was below the base, so it is taken as an offset
            // already: HoldingRegister with 12 returns 12, and tabaddr 0 or less returns 0.
            return reqaddr;
        }


        //======================================================================
        public static int GetAddressByTable(ModbusRegisterTable table, int reqaddr)
        {
            // Stays 0 for a table value not listed in the switch, and 0 passes the range check
            // below unchanged.
            int addr = 0;

            // Adds the table base back, reversing GetRequestAddressByTable, e.g. HoldingRegister
            // offset 9 gives 40010.
            switch (table)
            {
                case ModbusRegisterTable.Coil:           addr = reqaddr + 1;       break;
                case ModbusRegisterTable.DiscreteInput:  addr = reqaddr + 10001; break;
                case ModbusRegisterTable.InputRegister:  addr = reqaddr + 30001; break;
                case ModbusRegisterTable.HoldingRegister: addr = reqaddr + 40001; break;
            }

            // Avoid invalid address inside a 5-digit table (range 1-65535)
            if (addr > 65535) {
                // We assume we are making an access with register address AND not with equipment address
                if (reqaddr <= 65535) { addr = reqaddr; }
                // Otherwise we could be accessing EXACTLY to register 0 (probably tab addr 65536)
                else { addr = 1; }
            }

            // When the sum passes 65535, reqaddr is returned as is: HoldingRegister with 30000
            // gives 70001, so 30000 comes back. Offsets above 65535 become 1.
            return addr;
        }


        //======================================================================
        public static ModbusRegisterTable ParseModbusRegisterTable(string name)
        {
            // The Contains check is case-sensitive and guarantees Enum.Parse gets an exact name,
            // so null, empty, unknown or wrongly cased names fall back to HoldingRegister instead
            // of throwing.
            if (name != null && name != string.Empty && Enum.GetNames(typeof(ModbusRegisterTable)).Contains(name))
                return (ModbusRegisterTable)Enum.Parse(typeof(ModbusRegisterTable), name);
            else
                return ModbusRegisterTable.HoldingRegister;
        }


        //======================================================================
        public static ModbusControlMode ParseModbusControlMode(string name)
        {
            // Same guarded parse as the table version; anything that is not an exact
            // ModbusControlMode name yields Read.
            if (name != null && name != string.Empty && Enum.GetNames(typeof(ModbusControlMode)).Contains(name))
                return (ModbusControlMode)Enum.Parse(typeof(ModbusControlMode), name);
            else
                return ModbusControlMode.Read;
        }


        //======================================================================
        public static ModbusRegMode GetRegModeByType(ModbusRegisterTable regtyp)
        {
            // The switch has only a default branch, so every table value, including writable ones,
            // returns ReadOnly.
            switch ( regtyp ) {
                default:
                    return ModbusRegMode.ReadOnly;
            }
        }

        //======================================================================
        public static bool IsRegTypeReadOnly( ModbusRegisterTable regtyp )
        {
            // Discrete inputs and input registers count as read-only; coils, holding registers and
            // any other value do not.
            switch ( regtyp ) {
                case ModbusRegisterTable.DiscreteInput:
                case ModbusRegisterTable.InputRegister:
                    return true;

                default:
                    return false;
            }
        }


        //======================================================================
        public static void PopulateModbusRegisterTableCombo(ComboBox ctrl)
        {
            // Add items
            foreach (ModbusRegisterTable xType in Enum.GetValues(typeof(ModbusRegisterTable)))
            {
                // Items are appended in Enum.GetValues order (by underlying value) without
                // clearing the list first, so a second call lists each value twice.
                ctrl.Items.Add(xType);
            }
        }


        //======================================================================
        public static void PopulateModbusControlModeCombo(ComboBox ctrl)
        {
            // Add items
            foreach (ModbusControlMode xMode in Enum.GetValues(typeof(ModbusControlMode)))
            {
                // Appends every ModbusControlMode value as an item, again without clearing
                // existing items.
                ctrl.Items.Add(xMode);
            }
        }


        //======================================================================
        public static string GetRegLString(int[] regs, int size)
        {
            // regs[0] holds the string length in one byte and the first character in the other,
            // and later registers hold two characters each.
            if (regs == null) { return null; }

            // With MSB_MCU the length is the high byte of regs[0] and the first character the low
            // byte; otherwise the two swap, and each later register gives its low byte first.
            if ( MSB_MCU ) {
                int bfsize = regs[0] >> 8;
                if ( bfsize > 0 ) {
                    byte[] data = new byte[bfsize];
                    data[0] = (byte)(regs[0] & 0xFF);

                    int ladr = 1;
                    // Reads at most size registers and stops as soon as bfsize bytes are filled.
                    // If size is too small, the remaining bytes stay zero.
                    for ( int radr = 1; radr < size; ++radr ) {
                        if ( ladr < bfsize ) { data[ladr++] = (byte)((regs[radr] >> 8) & 0xFF); } else break;
                        if ( ladr < bfsize ) { data[ladr++] = (byte)((regs[radr] & 0xFF)); } else break;
                    }

                    // Example without MSB_MCU: regs {0x4103, 0x4342} gives length 3 and the bytes
                    // 0x41, 0x42, 0x43. The length byte caps strings at 255 bytes, and a length of
                    // 0 returns "<NULL>".
                    return Encoding.ASCII.GetString(data);
                }
                else { return "<NULL>"; }
            }
            else {
                // Low byte is the length, e.g. regs[0] 0x4103 gives 3 bytes, the first being 0x41
                // from the high byte.
                int bfsize = regs[0] & 0xFF;
                if ( bfsize > 0 ) {
                    byte[] data = new byte[bfsize];
                    data[0] = (byte)(regs[0] >> 8);

                    int ladr = 1;
                    for ( int radr = 1; radr < size; ++radr ) {
                        if ( ladr < bfsize ) { data[ladr++] = (byte)((regs[radr] & 0xFF)); } else break;
                        if ( ladr < bfsize ) { data[ladr++] = (byte)((regs[radr] >> 8) & 0xFF); } else break;
                    }

                    return Encoding.ASCII.GetString(data);
                }
                else { return "<NULL>"; }
            }
        }


        //======================================================================
        public static void SetRegDouble(long val, int[] regs)
        {
            // Only the low 32 bits of val are stored, as two 16-bit words in regs[0] and regs[1].
            if (regs == null) { return; }

            int radr = 0;

            // Convert in unsigned type to avoid crazy 32 bit filling
            uint xval = (uint)val;

            // MSB_MCU writes the high word first. Example: 0x12345678 gives {0x1234, 0x5678};
            // otherwise {0x5678, 0x1234}.
            if (MSB_MCU)
            {
                // With fewer than two elements, regs is left untouched.
                if (radr >= 0 && (radr + 1) < regs.Length)
                {
                    // The & 0xFFFF removes the sign bits that the shift on a negative int brings
                    // in, e.g. -1 gives 0xFFFF in both words.
                    regs[radr++] = (((int)xval >> 16) & 0xFFFF);
                    regs[radr] = (((int)xval >> 00) & 0xFFFF);
                }
            }
            else
            {
                if (radr >= 0 && (radr + 1) < regs.Length)
                {
                    regs[radr++] = (((int)xval >> 00) & 0xFFFF);
                    regs[radr] = (((int)xval >> 16) & 0xFFFF);
                }
            }
        }


        //======================================================================
        public static void SetRegFloat(float val, int[] regs)
        {
            if (regs == null) { return; }

            int radr = 0;

            // GetBytes follows the host's byte order, so the branches below pick byte pairs so
            // that each register gets the same 16-bit word on any host.
            byte[] fbin = BitConverter.GetBytes(val);

            if (BitConverter.IsLittleEndian)
            {
                // On a little-endian host, fbin[2..3] are the high word. Example: 1.0f
                // (0x3F800000) gives {0x3F80, 0x0000} with MSB_MCU and {0x0000, 0x3F80} without.
                if (MSB_MCU)
                {
                    if (radr >= 0 && (radr + 1) < regs.Length)
                    {
                        regs[radr++] = fbin[2] + (fbin[3] << 8);
                        regs[radr] = fbin[0] + (fbin[1] << 8);
                    }
                }
                else
                {
                    if (radr >= 0 && (radr + 1) < regs.Length)
                    {
                        regs[radr++] = fbin[0] + (fbin[1] << 8);
                        regs[radr] = fbin[2] + (fbin[3] << 8);
                    }
                }
            }
            else
            {
                // On a big-endian host, fbin[0] is the most significant byte, so pairs are joined
                // the other way round. The register values match the little-endian branches.
                if (MSB_MCU)
                {
                    if (radr >= 0 && (radr + 1) < regs.Length)
                    {
                        regs[radr++] = fbin[1] + (fbin[0] << 8);
                        regs[radr] = fbin[3] + (fbin[2] << 8);
                    }
                }
                else
                {
                    if (radr >= 0 && (radr + 1) < regs.Length)
                    {
                        regs[radr++] = fbin[3] + (fbin[2] << 8);
                        regs[radr] = fbin[1] + (fbin[0] << 8);
                    }
                }
            }
        }

        //======================================================================
        public static void SetRegDoubleFloat(double val, int[] regs)
        {
            if (regs == null) { return; }

            int radr = 0;

            // The 8 bytes of the IEEE double are split into four 16-bit words. Nothing is written
            // unless regs has at least four elements.
            byte[] fbin = BitConverter.GetBytes(val);

            if (BitConverter.IsLittleEndian)
            {
                if (MSB_MCU)
                {
                    // MSB_MCU writes the most significant word first, e.g. 1.0
                    // (0x3FF0000000000000) gives {0x3FF0, 0, 0, 0}; without it the order reverses
                    // to {0, 0, 0, 0x3FF0}.
                    if (radr >= 0 && (radr + 3) < regs.Length)
                    {
                        regs[radr++] = fbin[6] + (fbin[7] << 8);
                        regs[radr++] = fbin[4] + (fbin[5] << 8);
                        regs[radr++] = fbin[2] + (fbin[3] << 8);
                        regs[radr] = fbin[0] + (fbin[1] << 8);
                    }
                }
                else
                {
                    if (radr >= 0 && (radr + 3) < regs.Length)
                    {
                        regs[radr++] = fbin[0] + (fbin[1] << 8);
                        regs[radr++] = fbin[2] + (fbin[3] << 8);
                        regs[radr++] = fbin[4] + (fbin[5] << 8);
                        regs[radr] = fbin[6] + (fbin[7] << 8);
                    }
                }
            }
            else
            {
                // On a big-endian host, fbin[0..1] form the most significant word, so the same
                // word order comes from reversed byte indexes.
                if (MSB_MCU)
                {
                    if (radr >= 0 && (radr + 3) < regs.Length)
                    {
                        regs[radr++] = fbin[1] + (fbin[0] << 8);
                        regs[radr++] = fbin[3] + (fbin[2] << 8);
                        regs[radr++] = fbin[5] + (fbin[4] << 8);
                        regs[radr] = fbin[7] + (fbin[6] << 8);
                    }
                }
                else
                {
                    if (radr >= 0 && (radr + 3) < regs.Length)
                    {
                        regs[radr++] = fbin[7] + (fbin[6] << 8);
                        regs[radr++] = fbin[5] + (fbin[4] << 8);
                        regs[radr++] = fbin[3] + (fbin[2] << 8);
                        regs[radr] = fbin[1] + (fbin[0] << 8);
                    }
                }
            }
        }

    }
}
