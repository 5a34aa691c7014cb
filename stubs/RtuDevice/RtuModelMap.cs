// Stand-in for the RTU device (not available): what the firmware knows of its own register map. The
// real firmware is built from the same description the program loads, models/rtu.model, so the
// stand-in reads it: the MODBUS ids (machine, firmware code, revision, model), the DEF symbols (the
// MODBUS_EXE_* command codes) and the TAG addresses, the way RtuModelManager and RtuTag read them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace RtuDevice
{
    internal class RtuModelMap
    {
        public int MachineId, FwCode, FwRevision, FwModel;
        public readonly Dictionary<string, string> Symbols = new Dictionary<string, string>();
        /// <summary>Tag label to (request address, quantity).</summary>
        public readonly Dictionary<string, int[]> Tags = new Dictionary<string, int[]>();

        public RtuModelMap(string filename)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            XmlElement modbus = doc.GetElementsByTagName("MODBUS")[0] as XmlElement;
            if (modbus == null)
                throw new FormatException(filename + ": no MODBUS element");
            MachineId = parse(modbus.GetAttribute("MACHINE_ID"));
            FwCode = parse(modbus.GetAttribute("FW_CODE"));
            FwRevision = parse(modbus.GetAttribute("FW_REV"));
            FwModel = parse(modbus.GetAttribute("FW_MODEL"));
            foreach (XmlElement def in doc.GetElementsByTagName("DEF"))
            {
                Symbols[def.GetAttribute("Key")] = def.GetAttribute("Value");
            }
            foreach (XmlElement tag in doc.GetElementsByTagName("TAG"))
            {
                int addr, qty;
                if (int.TryParse(tag.GetAttribute("Address"), out addr) && int.TryParse(tag.GetAttribute("Quantity"), out qty) &&
                    tag.GetAttribute("Label") != string.Empty && !Tags.ContainsKey(tag.GetAttribute("Label")))
                {
                    Tags.Add(tag.GetAttribute("Label"), new int[] { requestAddress(addr), qty });
                }
            }
        }

        /// <summary>Value of a symbol, or -1 when the model has none.</summary>
        public int Symbol(string key)
        {
            string value;
            int result;
            if (!Symbols.TryGetValue(key, out value))
                return -1;
            if (value.StartsWith("0x"))
                return int.TryParse(value.Substring(2), NumberStyles.HexNumber, null, out result) ? result : -1;
            return int.TryParse(value, out result) ? result : -1;
        }

        /// <summary>Request address of a tag, or -1 when the model has none.</summary>
        public int Address(string label)
        {
            int[] tag;
            return Tags.TryGetValue(label, out tag) ? tag[0] : -1;
        }

        // holding register numbering as the program's ModbusHelper.GetRequestAddressByTable
        private static int requestAddress(int addr)
        {
            int req = addr - 40001;
            return req >= 0 ? req : (addr > 0 ? addr : 0);
        }

        private static int parse(string text)
        {
            if (text.StartsWith("0x"))
                return int.Parse(text.Substring(2), NumberStyles.HexNumber);
            return int.Parse(text);
        }
    }
}
