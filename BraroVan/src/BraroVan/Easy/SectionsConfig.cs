/*
 * Holds the static menu and device setup for the configuration tree. TREE_SECTIONS lays the tree
 * out as heading entries, each followed by its buttons, and most buttons carry a Section key. Each
 * TargetDevice lists the keys it supports in its comma-separated Sections text. Device starts null
 * and is filled by LoadTargetByID or DefaultDevice, so one of them must run before it is read.
 */
using System;
using System.Collections.Generic;
using BraroVan.Easy.Menu;
using BraroVan.Easy.Project.Data;

namespace BraroVan.Easy
{
    class SectionsConfig
    {
        /// <summary>
        /// Heading entries (FixedContainer or Container) are followed by the buttons listed under
        /// them. A button's Section value is the key that a device's Sections text uses, and
        /// ButtonImportant sets some buttons apart from plain Button entries.
        /// </summary>
        public static List<TabElement> TREE_SECTIONS = new List<TabElement>() {
            new TabElement() {Title="Configuration",Type=TabElementType.FixedContainer,Fixed=true,Visible=true},
            new TabElement() {Title="SIM (Gsm/Gprs/Credit)",Type=TabElementType.ButtonImportant,Section="gsm",Visible=true},
            new TabElement() {Title="Ethernet",Type=TabElementType.Button,Section="eth",Visible=true},
            new TabElement() {Title="Address Book",Type=TabElementType.ButtonImportant,Section="phoneemail",Visible=true},
            new TabElement() {Title="Date/Time Dawn/Dusk",Type=TabElementType.ButtonImportant,Section="datetime",Visible=true},
            new TabElement() {Title="Device Name",Type=TabElementType.Button,Section="app",Visible=true},
            new TabElement() {Title="Audio Message",Type=TabElementType.Button,Section="",Visible=false},
            new TabElement() {Title="GPS",Type=TabElementType.Button,Section="",Visible=false},
            new TabElement() {Title="I/O",Type=TabElementType.Button,Section="io",Visible=true},
            new TabElement() {Title="Remote I/O",Type=TabElementType.Button,Section="remoteio",Visible=true},

            new TabElement() {Title="Communication",Type=TabElementType.Container,Visible=true},
            new TabElement() {Title="Preferred Channel",Type=TabElementType.Button,Section="channel",Visible=true},
            new TabElement() {Title="Email Send",Type=TabElementType.Button,Section="mailsend",Visible=true},
            new TabElement() {Title="FTP Send/Receive",Type=TabElementType.Button,Section="ftpsend",Visible=true},
            new TabElement() {Title="HTTP Send",Type=TabElementType.Button,Section="httppost",Visible=true},
            new TabElement() {Title="Ethernet Services",Type=TabElementType.Button,Section="ethernet",Visible=true},

            new TabElement() {Title="Alarms",Type=TabElementType.Container,Visible=true},
            new TabElement() {Title="Blackout",Type=TabElementType.ButtonImportant,Section="blackout",Visible=true},
            new TabElement() {Title="Digitali IN",Type=TabElementType.ButtonImportant,Section="din",Visible=true},
            new TabElement() {Title="Analog IN",Type=TabElementType.ButtonImportant,Section="analogs",Visible=true},
            new TabElement() {Title="Dawn/Dusk",Type=TabElementType.Button,Section="dusksunrise",Visible=true},
            new TabElement() {Title="Counters",Type=TabElementType.Button,Section="counters",Visible=true},
            new TabElement() {Title="Totalizators",Type=TabElementType.Button,Section="totalizers",Visible=true},
            new TabElement() {Title="Work Counters",Type=TabElementType.Button,Section="worktime",Visible=true},
            new TabElement() {Title="Increments",Type=TabElementType.Button,Section="delta",Visible=true},
            new TabElement() {Title="Timers/Calendar",Type=TabElementType.Button,Section="timers",Visible=true},
            new TabElement() {Title="Modbus",Type=TabElementType.Button,Section="modbus",Visible=true},

            new TabElement() {Title="Datalogger",Type=TabElementType.Container,Visible=true},
            new TabElement() {Title="Sample time and Send",Type=TabElementType.ButtonImportant,Section="datalogger",Visible=true},
            new TabElement() {Title="Variables",Type=TabElementType.ButtonImportant,Section="variables",Visible=true},
            new TabElement() {Title="Advanced",Type=TabElementType.Button,Section="advancedlog",Visible=true},
            new TabElement() {Title="GPS Tracker",Type=TabElementType.Button,Visible=false},

            new TabElement() {Title="Commands/Controls",Type=TabElementType.Container,Visible=true},
            new TabElement() {Title="Fast Commands",Type=TabElementType.Button,Section="fastcommands",Visible=true},
            new TabElement() {Title="Ring Command",Type=TabElementType.Button,Section="ringcommand",Visible=true},
            new TabElement() {Title="Temperature Controls",Type=TabElementType.Button,Visible=false},
        };

        public const string ASSEMBLY = "BraroVan.Easy.Tabs";
        /// <summary>
        /// Tabs and DEFAULT hold the same fifteen keys in the same order.
        /// </summary>
        public const string Tabs = "app,gsm,phoneemail,dusksunrise,din,analogs,worktime,totalizers,counters,delta,timers,modbus,blackout,fastcommands,datalogger";
        public const string DEFAULT = "app,gsm,phoneemail,dusksunrise,din,analogs,worktime,totalizers,counters,delta,timers,modbus,blackout,fastcommands,datalogger";
        public const string ASSET1 = "network,network,dusksunrise";
        public const string ASSET2 = "network";

        /// <summary>
        /// Selected target, null until LoadTargetByID or DefaultDevice assigns it.
        /// </summary>
        public static TargetDevice Device = null;

        /// <summary>
        /// LoadTargetByID matches entries on ID, not Name. The first entry is also the fallback in
        /// DefaultDevice, so reordering the list changes the default device.
        /// </summary>
        public static List<TargetDevice> Devices = new List<TargetDevice>() {
            new TargetDevice() {
                // ZLOGGER's list is this one without gsm, channel, fastcommands and ringcommand.
                Name = "ZGPRS2",
                Sections = "gsm,eth,phoneemail,datetime,app,io,remoteio,channel,mailsend,ftpsend,httppost,ethernet,blackout,din,analogs,dusksunrise,counters,totalizers,worktime,delta,timers,modbus,datalogger,variables,advancedlog,fastcommands,ringcommand",
                ID = "ZGPRS2-1"
            },
            new TargetDevice() {
                Name = "ZLOGGER",
                Sections = "eth,phoneemail,datetime,app,io,remoteio,mailsend,ftpsend,httppost,ethernet,blackout,din,analogs,dusksunrise,counters,totalizers,worktime,delta,timers,modbus,datalogger,variables,advancedlog",
                ID = "ZLOGGER-1"
            }
        };
        /// <summary>
        /// Picks the device whose ID equals Target using ordinal, case-sensitive string equality.
        /// For example "ZLOGGER-1" picks the second entry, while "zlogger-1" or null matches
        /// nothing.
        /// </summary>
        public static void LoadTargetByID(string Target)
        {
            // The loop does not stop at a hit, so if IDs were duplicated the last match would win;
            // the two IDs shown are distinct.
            foreach (TargetDevice target in Devices)
            {
                if (target.ID == Target) Device = target;
            }
            // Device is not cleared before the loop, so an unmatched ID leaves any earlier
            // selection in place. It falls back to the first entry only when nothing has been
            // selected yet.
            if (Device == null) DefaultDevice();
        }

        public static void DefaultDevice()
        {
            // Devices[0] is ZGPRS2 in the list above; this indexer throws if the list is empty.
            Device = Devices[0];
        }
    }
}
