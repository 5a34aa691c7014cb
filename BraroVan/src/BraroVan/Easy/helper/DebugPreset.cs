/*
 * Fills a ComboBox with named debug presets and applies the chosen one to a ListView of debug
 * flags. Each preset holds comma-separated name fragments, and Apply checks each item whose Name
 * contains any fragment, ignoring case. Presets must run before Apply, because Apply casts the
 * selected item to DebugFlagsGroup.
 */
using System;
using System.Linq;
using System.Windows.Forms;

// -------------------------------------------------------------------------
namespace BraroVan.Easy.helper
{
    // -------------------------------------------------------------------------
    // Helper class containing presets for Debug view
    // -------------------------------------------------------------------------
    public class DebugFlagsGroup
    {
        public string Name { get; set; }
        /// <summary>
        /// Comma-separated name fragments; an empty string means uncheck all items and * means
        /// check all items.
        /// </summary>
        public string Contains { get; set; }
    }
    // -------------------------------------------------------------------------
    // Helper class containing presets for Debug view
    // -------------------------------------------------------------------------
    class DebugPresets
    {
        public static void Presets(ComboBox comboPreset)
        {
            comboPreset.DisplayMember = "Name";
            comboPreset.Items.Add(new DebugFlagsGroup() { Name = "None", Contains = "" });
            comboPreset.Items.Add(new DebugFlagsGroup() { Name = "GSM", Contains = "GSM,GPRS,NTFY" });
            comboPreset.Items.Add(new DebugFlagsGroup() { Name = "Ethernet", Contains = "ETH,NTFY" });
            comboPreset.Items.Add(new DebugFlagsGroup() { Name = "Storage", Contains = "FLASH,SD,USB,NTFY" });
            comboPreset.Items.Add(new DebugFlagsGroup() { Name = "Event Controls", Contains = "EV,PROC,COND,IO,NTFY" });
            comboPreset.Items.Add(new DebugFlagsGroup() { Name = "Modbus", Contains = "RS485,MASTER,NTFY" });
            comboPreset.Items.Add(new DebugFlagsGroup() { Name = "RTC", Contains = "RTC,NTFY" });
            comboPreset.Items.Add(new DebugFlagsGroup() { Name = "Logs", Contains = "LOG,NTFY" });
            comboPreset.Items.Add(new DebugFlagsGroup() { Name = "All", Contains = "*" });
            comboPreset.SelectedIndex = 0;
        
        }

        public static void Apply(ComboBox comboPreset, ListView listViewDebug)
        {
            DebugFlagsGroup selItem = ((DebugFlagsGroup)comboPreset.SelectedItem);
            // Apply only ever adds checks for matching names and leaves other items as they were,
            // so choosing RTC keeps earlier checked GSM items checked.
            foreach (ListViewItem v in listViewDebug.Items)
            {
                foreach (string s in selItem.Contains.Split(','))
                {
                    if (v.Name.ToUpper().Contains(s.ToUpper()))
                        v.Checked = true;
                }
                // For None, splitting "" yields one empty fragment, which every name contains, so
                // the loop above checks each item and this line clears them all again.
                if (selItem.Contains == "")
                    v.Checked = false;
                // Checks each item whatever the fragment test gave.
                if (selItem.Contains == "*")
                    v.Checked = true;

            }
        }

        
    }
    // -------------------------------------------------------------------------
}
