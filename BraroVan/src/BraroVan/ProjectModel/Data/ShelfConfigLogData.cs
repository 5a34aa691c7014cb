/*
 * Holds the data logger configuration element. The constructor registers its build and config
 * parameters and allocates two application commands, ENABLE and DISABLE, under command ids 0 and
 * 1, whose codes come from the RTU action helper. Update ties the commands' fast assignment to
 * LOG.FLG.ENABLE, and Init has each command read its fast parameters. Generate dispatches the
 * build passes: Start resets the error flag and forces LOG.FLG.CTRL.ENABLE to false, then
 * GenerateLevel1 turns the parameters into RTC trigger tags and log tags, with boolean parameters
 * ORed into bitmasks from build symbols. Clean and Remove pass through to the reference and
 * parameter lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BraroVan.ProjectModel.Configs;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.DataForms;

namespace BraroVan.ProjectModel.Data
{
    /// <summary>
    /// Data Logger Configuration data object.
    /// </summary>
    public class ShelfConfigLogData : IProjectData
    {
        /// <summary>
        /// Gives access, through its model's project, to the application model, the RTU model and
        /// the window manager, which the constructor, the commands and ShowEditForm depend on.
        /// </summary>
        private ShelfItem _item;

        private string _typename;
        /// <summary>
        /// Project Data Unique Type Name.
        /// </summary>
        public string TypeName
        {
            get { return this._typename; }
        }

        private string _name;
        /// <summary>
        /// Project Data Unique Name.
        /// </summary>
        public string Name
        {
            get { return this._name; }
        }

        private string _label;
        /// <summary>
        /// Project Data user defined Label.
        /// </summary>
        public string Label
        {
            get { return this._label; }
        }

        private string _shortDescription;
        /// <summary>
        /// Project Data Short Description.
        /// </summary>
        public string ShortDescription
        {
            get { return this._shortDescription; }
        }

        private string _longDescription;
        /// <summary>
        /// Project Data Long Description.
        /// </summary>
        public string LongDescription
        {
            get { return this._longDescription; }
        }

        /// <summary>
        /// Reset to false by runStart; while it is true, runGenerate emits nothing.
        /// </summary>
        private bool _buildError;

        private ProjectDataReferenceList _refs;
        /// <summary>
        /// Project Data reference list.
        /// </summary>
        public ProjectDataReferenceList References
        {
            get { return this._refs; }
        }

        private ProjectDataParamList _params;
        /// <summary>
        /// Project Data parameters collector.
        /// </summary>
        public ProjectDataParamList Params
        {
            get { return this._params; }
        }

        private List<ApplicationCommand> _commands;
        
        /// <summary>
        /// Index used in every cfg.rtctrl.trg tag; the constructor sets it to 0.
        /// </summary>
        private Int32 _timerId;

        /// <summary>
        /// Data logger configuration constructor.
        /// </summary>
        /// <param name="item">shelf item</param>
        /// <param name="name">element name</param>
        /// <param name="label">element label</param>
        /// <param name="shortdesc">short description</param>
        /// <param name="longdesc">long description</param>
        public ShelfConfigLogData(ShelfItem item, string name, string label, string shortdesc, string longdesc)
        {
            this._timerId = 0;
            this._item = item;
            this._name = name;
            // The type name is the same string as the element name passed in.
            this._typename = name;
            this._label = label;
            this._shortDescription = shortdesc;
            this._longDescription = longdesc;

            this._refs = new ProjectDataReferenceList();

            this._params = new ProjectDataParamList();
            
            // no comunication parameter

            this._params.AddBuild("LOG.FLG.CTRL.ENABLE", null);

            this._params.AddConfig("LOG.FLG.INFO.LOG.SD", null);   // save log into SD Card
            this._params.AddConfig("LOG.FLG.INFO.LOG.POST", null); // send log with POST message to SRV
            this._params.AddConfig("LOG.FLG.DIAG.LOG.SMS", null); // send sms for NOK diag log
            this._params.AddConfig("LOG.FLG.DIAG.LOG.EMAIL", null); // send email for NOK diag log
            this._params.AddConfig("LOG.FLG.DIAG.LOG.SD", null); // save diag log into SD Card
            this._params.AddConfig("LOG.FLG.DIAG.LOG.POST", null); // send diag log with POST message
            this._params.AddConfig("LOG.FLG.DATA.LOG.SMS", null); // send sms for NOK data log
            this._params.AddConfig("LOG.FLG.DATA.LOG.EMAIL", null); // send email for NOK data log
            this._params.AddConfig("LOG.FLG.DATA.LOG.POST", null); // send data log with POST message
            this._params.AddConfig("LOG.FLG.DATA.REPORT.TOT", null); // send total report
            this._params.AddConfig("LOG.FLG.DATA.REPORT.SMS", null); // send report in SMS
            this._params.AddConfig("LOG.FLG.DATA.REPORT.FTP", null); // send report in FTP
            this._params.AddConfig("LOG.FLG.DATA.REPORT.EMAIL", null); // send report in EMAIL
            this._params.AddConfig("LOG.FLG.DATA.REPORT.SD", null); // send report in SD
            
            this._params.AddConfig("LOG.FLG.INFO.ENABLE", null);   // INFO:  enable logging
            this._params.AddConfig("LOG.FLG.DIAG.ENABLE", null);   // DIAG:  enable logging
            this._params.AddConfig("LOG.FLG.DATA.ENABLE", null);   // DATA:  enable logging
            this._params.AddConfig("LOG.FLG.ENABLE", null);     // enable logging
            
            // Index 0 feeds .run_group_logger and index 1 feeds .run_group_action in runGenerate;
            // the unindexed RUN.GROUP registered further down feeds the trigger's .run_group tag.
            this._params.AddConfig("RUN.GROUP", 0, null);          // LOGGER task run group
            this._params.AddConfig("RUN.GROUP", 1, null);          // ACTION task run group
            this._params.AddConfig("LOG.EVENT.GROUP", null);       // DIAG: event log group
            this._params.AddConfig("LOG.DATA.GROUP", null);        // DATA: data log group
            
            this._params.AddConfig("LOG.REPORT.ACTION", null);     // DATA: Report configuration action

            this._params.AddConfig("RTC.TRG.FLG.DAY", null);
            this._params.AddConfig("RTC.TRG.FLG.WDAY0", null);
            this._params.AddConfig("RTC.TRG.FLG.WDAY1", null);
            this._params.AddConfig("RTC.TRG.FLG.WDAY2", null);
            this._params.AddConfig("RTC.TRG.FLG.WDAY3", null);
            this._params.AddConfig("RTC.TRG.FLG.WDAY4", null);
            this._params.AddConfig("RTC.TRG.FLG.WDAY5", null);
            this._params.AddConfig("RTC.TRG.FLG.WDAY6", null);
            this._params.AddConfig("RTC.TRG.FLG.MONTHLY", null);
            this._params.AddConfig("RTC.TRG.FLG.YEARLY", null);
            // These two trigger flags start with the values "F" and "T" while the other trigger
            // flags start as null.
            this._params.AddConfig("RTC.TRG.FLG.ACTION", "F");
            this._params.AddConfig("RTC.TRG.FLG.LOG", "T");
            this._params.AddConfig("RTC.TRG.FLG.ENABLE", null);

            this._params.AddConfig("RUN.GROUP", null);
            
            this._params.AddConfig("LOG.LEVEL", null); // log level
            this._params.AddConfig("RTC.TRG.SLOTS", null);
            this._params.AddConfig("RTC.TRG.SUBSLOTS", null);
            this._params.AddConfig("RTC.TRG.OFFSET", null);
            this._params.AddConfig("RTC.TRG.SLOT.TIME", null);

            this._params.AddConfig("SCHEDULE.START", null);
            this._params.AddConfig("SCHEDULE.STOP", null);

            this._commands = new List<ApplicationCommand>();

            // Each command gets its own FAST.FLGS config and FAST.ACTION build parameter at its
            // command id, registered before AllocCommand is given those parameter names and the
            // same id.
            int command_id = 0;

            this._params.AddConfig("FAST.FLGS", command_id, null);
            this._params.AddBuild("FAST.ACTION", command_id, null);

            ApplicationCommand cmd = this._item.Model.Project.ApplicationModel.AllocCommand("ENABLE", this, "FAST.FLGS", "FAST.ACTION", command_id);
            // The ENABLE command carries the action code from GetLogEnableAction(true); the
            // DISABLE command below gets the code for false.
            cmd.SetCode(this._item.Model.Project.RtuModel.ActionHelper.GetLogEnableAction(true));
            this._commands.Add(cmd);
            
            command_id++;

            this._params.AddConfig("FAST.FLGS", command_id, null);
            this._params.AddBuild("FAST.ACTION", command_id, null);
            
            cmd = this._item.Model.Project.ApplicationModel.AllocCommand("DISABLE", this, "FAST.FLGS", "FAST.ACTION", command_id);
            cmd.SetCode(this._item.Model.Project.RtuModel.ActionHelper.GetLogEnableAction(false));
            this._commands.Add(cmd);

            // After this the counter is 2, one past the last id used; it is not read again.
            command_id++;
        }

        /// <summary>
        /// Both commands follow LOG.FLG.ENABLE together: both are assigned to fast when it is true
        /// and both are unassigned when it is false.
        /// </summary>
        public void Update()
        {
            if (this._commands != null)
            {
                bool enable = this._params.GetValueBoolean("LOG.FLG.ENABLE");

                foreach (ApplicationCommand cmd in this._commands)
                {
                    cmd.IsAssignedToFast = enable;
                }
            }
        }

        /// <summary>
        /// Has each allocated command read its FAST parameters.
        /// </summary>
        public void Init()
        {
            if (this._commands != null)
            {
                foreach (ApplicationCommand cmd in this._commands)
                {
                    cmd.ReadFastParam();
                }
            }
        }

        /// <summary>
        /// Show element edit form.
        /// </summary>
        public void ShowEditForm()
        {
            // While the window manager reports the edit form as locked the call does nothing.
            if (!this._item.Model.Project.WindowManager.IsLockedEditForm())
            {
                LogDataForm form = new LogDataForm(this._item.Model.Project, this);
                this._item.Model.Project.WindowManager.ShowEditForm(form);
            }
        }

        /// <summary>
        /// Generate code.
        /// </summary>
        /// <param name="build">build object</param>
        /// <param name="pass">code generator pass</param>
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            // Only Start and GenerateLevel1 do any work; Abort and any other pass leave the object
            // unchanged.
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    this.runStart(build);
                    break;
                case ProjectDataGeneratorPass.GenerateLevel1:
                    this.runGenerate(build);
                    break;
                case ProjectDataGeneratorPass.Abort:
                    break;
            }
        }

        /// <summary>
        /// Only the reference and parameter lists are cleaned; the command list is left as it is.
        /// </summary>
        public void Clean()
        {
            if (this._refs != null)
            {
                this._refs.Clean();
            }
            
            if (this._params != null)
            {
                this._params.Clean();
            }
        }

        /// <summary>
        /// Remove data object.
        /// Release all resources.
        /// </summary>
        public void Remove()
        {
            // The application commands allocated in the constructor are not touched here.
            if (this._refs != null)
            {
                this._refs.Remove();
            }

            if (this._params != null)
            {
                this._params.Remove();
            }
        }

        /// <summary>
        /// Runs at the Start pass, so each build begins with the error flag cleared and
        /// LOG.FLG.CTRL.ENABLE set to false before GenerateLevel1 reads it.
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            this._buildError = false;

            this._params.SetValueBoolean("LOG.FLG.CTRL.ENABLE", false);
        }

        //------------------------------------------------------------------------
        // logger data collector
        //------------------------------------------------------------------------

        private void runGenerate(ProjectBuild build)
        {
            // When the error flag is set or the publish option OPT_CTRL is off, no trigger or log
            // tags are generated at all.
            if (this._buildError || build.Settings.PublishOption.OPT_CTRL == false)
            {
                return;
            }

            // rtc trigger flags
            UInt32 rtc_trg_flags = 0;

            // Each set weekday, monthly or yearly flag ORs in its build symbol. Example: WDAY1,
            // WDAY3 and RTC.TRG.FLG.ENABLE set give WDAY1 | WDAY3 | LOG | ENABLE.
            if (this._params.GetValueBoolean("RTC.TRG.FLG.WDAY0"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY0");
            }

            if (this._params.GetValueBoolean("RTC.TRG.FLG.WDAY1"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY1");
            }

            if (this._params.GetValueBoolean("RTC.TRG.FLG.WDAY2"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY2");
            }

            if (this._params.GetValueBoolean("RTC.TRG.FLG.WDAY3"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY3");
            }

            if (this._params.GetValueBoolean("RTC.TRG.FLG.WDAY4"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY4");
            }

            if (this._params.GetValueBoolean("RTC.TRG.FLG.WDAY5"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY5");
            }

            if (this._params.GetValueBoolean("RTC.TRG.FLG.WDAY6"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY6");
            }

            if (this._params.GetValueBoolean("RTC.TRG.FLG.MONTHLY"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_MONTHLY");
            }

            if (this._params.GetValueBoolean("RTC.TRG.FLG.YEARLY"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_YEARLY");
            }
            
            // The LOG trigger bit is added on every generation, whatever the RTC.TRG.FLG.LOG
            // parameter holds.
            rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_LOG");

            if (this._params.GetValueBoolean("RTC.TRG.FLG.ENABLE"))
            {
                rtc_trg_flags |= build.GetSymbolU32("RTC_TRG_CFG_FLG_ENABLE");
            }

            // The trigger mask goes through ParamU16Hex, while the log mask below uses
            // ParamU32Hex.
            build.GenerateTag(this, "cfg.rtctrl.trg", this._timerId, ".flags", DataHelper.ParamU16Hex(rtc_trg_flags));

            // Each of the following trigger tags is written only when its parameter holds a value,
            // and the raw parameter value is emitted under the timer id with the given suffix.
            if (this._params.ContainsValue("RUN.GROUP"))
            {
                build.GenerateTag(this, "cfg.rtctrl.trg", this._timerId, ".run_group", this._params.GetValue("RUN.GROUP"));
            }

            if (this._params.ContainsValue("LOG.LEVEL"))
            {
                build.GenerateTag(this, "cfg.rtctrl.trg", this._timerId, ".log_level", this._params.GetValue("LOG.LEVEL"));
            }

            if (this._params.ContainsValue("RTC.TRG.SLOTS"))
            {
                build.GenerateTag(this, "cfg.rtctrl.trg", this._timerId, ".slots", this._params.GetValue("RTC.TRG.SLOTS"));
            }

            if (this._params.ContainsValue("RTC.TRG.SUBSLOTS"))
            {
                build.GenerateTag(this, "cfg.rtctrl.trg", this._timerId, ".subslots", this._params.GetValue("RTC.TRG.SUBSLOTS"));
            }

            if (this._params.ContainsValue("RTC.TRG.OFFSET"))
            {
                build.GenerateTag(this, "cfg.rtctrl.trg", this._timerId, ".offset", this._params.GetValue("RTC.TRG.OFFSET"));
            }

            if (this._params.ContainsValue("RTC.TRG.SLOT.TIME"))
            {
                build.GenerateTag(this, "cfg.rtctrl.trg", this._timerId, ".slot_time", this._params.GetValue("RTC.TRG.SLOT.TIME"));
            }

            if (this._params.ContainsValue("SCHEDULE.START"))
            {
                build.GenerateTag(this, "cfg.rtctrl.trg", this._timerId, ".schedule_start", this._params.GetValue("SCHEDULE.START"));
            }

            if (this._params.ContainsValue("SCHEDULE.STOP"))
            {
                build.GenerateTag(this, "cfg.rtctrl.trg", this._timerId, ".schedule_stop", this._params.GetValue("SCHEDULE.STOP"));
            }

            // log flags
            UInt32 log_flags = 0;

            // This one parameter sets two symbol bits, CTRL_ENABLE and CTRL_SLOT.
            if (this._params.GetValueBoolean("LOG.FLG.CTRL.ENABLE"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_CTRL_ENABLE");
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_CTRL_SLOT");
            }

            if (this._params.GetValueBoolean("LOG.FLG.INFO.LOG.SD"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_INFO_LOG_SD");
            }

            if (this._params.GetValueBoolean("LOG.FLG.INFO.LOG.POST"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_INFO_LOG_POST");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DIAG.LOG.SMS"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DIAG_LOG_SMS");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DIAG.LOG.EMAIL"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DIAG_LOG_EMAIL");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DIAG.LOG.SD"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DIAG_LOG_SD");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DIAG.LOG.POST"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DIAG_LOG_POST");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DATA.LOG.SMS"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DATA_LOG_SMS");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DATA.LOG.EMAIL"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DATA_LOG_EMAIL");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DATA.LOG.POST"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DATA_LOG_POST");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DATA.REPORT.TOT"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DATA_REPORT_TOT");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DATA.REPORT.SMS"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DATA_REPORT_SMS");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DATA.REPORT.FTP"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DATA_REPORT_FTP");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DATA_REPORT_EMAIL");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DATA.REPORT.SD"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DATA_REPORT_SD");
            }

            if (this._params.GetValueBoolean("LOG.FLG.INFO.ENABLE"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_INFO_ENABLE");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DIAG.ENABLE"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DIAG_ENABLE");
            }

            if (this._params.GetValueBoolean("LOG.FLG.DATA.ENABLE"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_DATA_ENABLE");
            }

            if (this._params.GetValueBoolean("LOG.FLG.ENABLE"))
            {
                log_flags |= build.GetSymbolU32("LOG_CFG_FLG_ENABLE");
            }

            // Unlike the trigger tags, the log tags carry no index.
            build.GenerateTag(this, "cfg.log", ".flags", DataHelper.ParamU32Hex(log_flags));

            // log run group
            if (this._params.ContainsValue("RUN.GROUP", 0))
            {
                // The indexed RUN.GROUP values are emitted only if present: index 0 as the logger
                // run group and index 1 as the action run group.
                build.GenerateTag(this, "cfg.log", ".run_group_logger", this._params.GetValue("RUN.GROUP", 0));
            }

            if (this._params.ContainsValue("RUN.GROUP", 1))
            {
                build.GenerateTag(this, "cfg.log", ".run_group_action", this._params.GetValue("RUN.GROUP", 1));
            }

            // log group
            if (this._params.ContainsValue("LOG.EVENT.GROUP"))
            {
                // The event and data groups are each written only when their parameter holds a
                // value.
                build.GenerateTag(this, "cfg.log", ".event_group", this._params.GetValue("LOG.EVENT.GROUP"));
            }

            if (this._params.ContainsValue("LOG.DATA.GROUP"))
            {
                build.GenerateTag(this, "cfg.log", ".data_group", this._params.GetValue("LOG.DATA.GROUP"));
            }

            // log report actions
            if (this._params.ContainsValue("LOG.REPORT.ACTION"))
            {
                // The report action value is passed through unchanged.
                build.GenerateTag(this, "cfg.log", ".report_action", this._params.GetValue("LOG.REPORT.ACTION"));
            }
        }
    }
}
