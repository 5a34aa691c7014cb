/*
 * Describes a logger controller element to the project build. At construction it registers the
 * configuration flag names and tag names that fit the element's version. At build time it packs
 * the user's boolean parameters into one 32-bit FLAGS tag and copies group and action values into
 * their own tags. The version is read once from the element's VER option and decides every branch:
 * which flag and tag names are asserted, which timer element is attached, and whether
 * generate1Tags or generate2Tags runs. The timer wrapper found by AssignTimerWrapper receives each
 * tag-generation call before the logger writes its own tags.
 */
#region Imports

using System;
using System.Collections.Generic;
using Seal.Rtu;
using Seal.Elements;
using System.Diagnostics;
using Seal.Properties;
using Seal.Workspace;

#endregion

namespace Seal.Document.RtuWrappers
{
    /// <summary>
    /// Wrapper class for the logger controller
    /// </summary>
    public class CtrlLogWrapper : BaseElementWrapper
    {
        /// <summary>
        /// Set once in the constructor from the VER option and read by every version check below.
        /// The thresholds run from below 2 up to above 4, so a value of 5 passes every "greater
        /// than" check and fails the "below 2" one.
        /// </summary>
        private uint _version;
        /// <summary>
        /// Timer element paired with this logger. It stays null until AssignTimerWrapper finds one
        /// and is set back to null by Remove. Tag generation is forwarded to it only while it is
        /// set.
        /// </summary>
        private BaseElementWrapper _timerwrapper;

        /// <summary>
        /// Main element version (not runtime version)
        /// </summary>
        public uint Version
        {
            get { return _version; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="target">Target wrapper</param>
        /// <param name="obj">Object wrapped</param>
        public CtrlLogWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            // The version has to be read before any assert call, because every branch that follows
            // depends on it.
            _version = _object.GetOptionValue("VER");
            // Versions 0 and 1 only: the INFO and DIAG flag names belong to these layouts and are
            // not asserted from version 2 on.
            if (_version < 2)
            {
                //FLAGS
                assertFlag("LOG.CFG.INFO.LOG.SD");
                assertFlag("LOG.CFG.INFO.LOG.POST");

                assertFlag("LOG.CFG.DIAG.LOG.SMS");
                assertFlag("LOG.CFG.DIAG.LOG.EMAIL");
                assertFlag("LOG.CFG.DIAG.LOG.SD");
                assertFlag("LOG.CFG.DIAG.LOG.POST");

                assertFlag("LOG.CFG.INFO.ENABLE");
                assertFlag("LOG.CFG.DIAG.ENABLE");
            }
            // Example: version 1 passes this check and the one above, so it asserts both the
            // INFO/DIAG names and the report STOP/ASYNC names. Version 0 asserts the INFO/DIAG
            // names but not STOP or ASYNC.
            if (_version > 0)
            {
                assertFlag("LOG.CFG.DATA.REPORT.STOP");
                assertFlag("LOG.CFG.DATA.REPORT.ASYNC");
            }
            // Version 2 and later add the event-log and event-report flag names.
            if (_version > 1)
            {
                assertFlag("LOG.CFG.EVENT.LOG.SMS");
                assertFlag("LOG.CFG.EVENT.LOG.EMAIL");

                // From version 5 the web output flag is asserted under the PUBLISH name instead of
                // POST, so exactly one of the two names exists for any given version.
                if (_version > 4) assertFlag("LOG.CFG.EVENT.LOG.PUBLISH");
                else assertFlag("LOG.CFG.EVENT.LOG.POST");

                assertFlag("LOG.CFG.EVENT.REPORT.FTP");
                assertFlag("LOG.CFG.EVENT.REPORT.EMAIL");
                assertFlag("LOG.CFG.EVENT.REPORT.SD");
            }
            // Versions 3 and up add the report shutdown flag.
            if (_version > 2)
            {
                assertFlag("LOG.CFG.REPORT.SHUTDOWN");
            }
            // Versions 4 and up add the asynchronous data-log flag.
            if (_version > 3)
            {
                assertFlag("LOG.CFG.DATA.LOG.ASYNC");
            }


            // The names from here to the tag section are asserted for every version.
            assertFlag("LOG.CFG.CTRL.ENABLE");
            assertFlag("LOG.CFG.CTRL.SLOT");
            assertFlag("LOG.CFG.CTRL.CYCLE");

            assertFlag("LOG.CFG.DATA.LOG.SMS");
            assertFlag("LOG.CFG.DATA.LOG.EMAIL");

            // Same POST-to-PUBLISH switch as for event output, at the same version 5 threshold
            // that generate2Tags uses when it fills the flag.
            if (_version > 4) assertFlag("LOG.CFG.DATA.LOG.PUBLISH");
            else assertFlag("LOG.CFG.DATA.LOG.POST");

            assertFlag("LOG.CFG.DATA.REPORT.TOT");
            assertFlag("LOG.CFG.DATA.REPORT.SMS");
            assertFlag("LOG.CFG.DATA.REPORT.FTP");
            assertFlag("LOG.CFG.DATA.REPORT.EMAIL");
            assertFlag("LOG.CFG.DATA.REPORT.SD");

            assertFlag("LOG.CFG.DATA.ENABLE");
            assertFlag("LOG.CFG.ENABLE");

            //TAG
            assertTag("FLAGS");
            assertTag("DATA.GROUP");
            assertTag("EVENT.GROUP");

            // Versions 4 and up use the ASYNC, DATA and EVENT run-group tags in place of
            // RUN.GROUP.ACTION and REPORT.ACTION. RUN.GROUP.LOGGER is asserted on both sides.
            if (_version > 3)
            {
                assertTag("RUN.GROUP.ASYNC");
                assertTag("RUN.GROUP.LOGGER");
                assertTag("RUN.GROUP.DATA");
                assertTag("RUN.GROUP.EVENT");
            }
            else
            {
                assertTag("RUN.GROUP.ACTION");
                assertTag("RUN.GROUP.LOGGER");
                assertTag("REPORT.ACTION");
            }

            // These run last, after every flag and tag name for this version has been asserted.
            appendActions();
            appendConditions();
        }

        /// <summary>
        /// Assign the timer wrapper
        /// </summary>
        public bool AssignTimerWrapper()
        {
            // The timer element key depends on the version: TLG from version 2, TRG1 for versions
            // 0 and 1. A wrapper that was already found is kept, so repeat calls skip the lookup.
            // A failed lookup leaves the field null, and the next call tries again.
            if (_version > 1)
            {
                if (_timerwrapper == null) _timerwrapper = _target.GetElementWrapper("TLG");
            }
            else
            {
                if (_timerwrapper == null) _timerwrapper = _target.GetElementWrapper("TRG1");
            }

            // Marks the timer wrapper as assigned. The result is true whenever a timer is held,
            // including one cached from an earlier call.
            if (_timerwrapper != null) _timerwrapper.IsAssigned = true;
            return _timerwrapper != null;
        }

        /// <summary>
        /// Generate the default tags assocated to the logger controller
        /// </summary>
        /// <param name="build">Current build</param>
        public override void GenerateDefaultTags(ProjectBuild build)
        {
            // The timer's default tags are written first. FLAGS is then written as a zero 32-bit
            // hex value whatever the build settings are.
            if (_timerwrapper != null) _timerwrapper.GenerateDefaultTags(build);
            build.GenerateTag(null, GetTag("FLAGS"), DataHelper.ParamU32Hex(0));
            // The remaining tags get zero defaults only when the build is set to emit unused tags.
            // Both run-group tags use 8-bit hex values, the two group tags plain 32-bit values,
            // and REPORT.ACTION 32-bit hex.
            if (build.Settings.IsBuildUnusedTags)
            {
                build.GenerateTag(null, GetTag("RUN.GROUP.LOGGER"), DataHelper.ParamU8Hex(0));
                build.GenerateTag(null, GetTag("RUN.GROUP.ACTION"), DataHelper.ParamU8Hex(0));
                build.GenerateTag(null, GetTag("EVENT.GROUP"), DataHelper.ParamU32(0));
                build.GenerateTag(null, GetTag("DATA.GROUP"), DataHelper.ParamU32(0));
                build.GenerateTag(null, GetTag("REPORT.ACTION"), DataHelper.ParamU32Hex(0));
            }
        }

        /// <summary>
        /// Generate the tags assocated to the logger controller
        /// </summary>
        /// <param name="build">Current build</param>
        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // With null data neither the timer nor the logger writes anything, unlike
            // GenerateDefaultTags, which writes whatever data is.
            if (_timerwrapper != null && data != null) _timerwrapper.GenerateTags(build, data);
            if (data != null)
            {
                // Versions 2 and up use the layout that has event flags, and versions 0 and 1 the
                // older one. This is the same split as in the constructor and AssignTimerWrapper.
                if (_version > 1) generate2Tags(build, data);
                else generate1Tags(build, data);
            }
        }

        /// <summary>
        /// Remove the wrapper
        /// </summary>
        public override void Remove()
        {
            // Clearing the timer reference after the base removal means a later AssignTimerWrapper
            // call has to look the timer up again.
            base.Remove();
            _timerwrapper = null;
        }

        /// <summary>
        /// Builds the tags for versions 0 and 1 in a fixed order: debug analytics, the FLAGS word,
        /// a warning check, then the group and action tags.
        /// </summary>
        private void generate1Tags(ProjectBuild build, IElementData data)
        {
            if (data != null)
            {
                //Debug analytics
                if (build.DebugAnalytics != null && data.Params.GetValueBoolean("LOG.FLG.CTRL.ENABLE") && data.Params.GetValueBoolean("LOG.FLG.DATA.ENABLE"))
                {
                    // Analytics are recorded only when the build carries a DebugAnalytics object
                    // and both controller and data logging are enabled. Each selected channel only
                    // switches its analytics property on and never off.
                    build.DebugAnalytics.IsLoggerDATA = true;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.SMS")) build.DebugAnalytics.IsMessageSMS = true;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.EMAIL")) build.DebugAnalytics.IsMessageSmtpClient = true;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.POST")) build.DebugAnalytics.IsMessageHttpClient = true;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.FTP")) build.DebugAnalytics.IsLoggerFtpClient = true;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL")) build.DebugAnalytics.IsLoggerSmtpClient = true;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SD")) build.DebugAnalytics.IsLoggerSD = true;
                }

                // FLAGS starts at zero, and each AddFlag call returns the updated word. That word
                // must be assigned back, or the parameter's contribution is lost. Each call pairs
                // a LOG.FLG parameter from data.Params with a LOG.CFG name asserted in the
                // constructor.
                uint flag = 0;
                flag = AddFlag(flag, data.Params, "LOG.FLG.CTRL.ENABLE", "LOG.CFG.CTRL.ENABLE");
                flag = AddFlag(flag, data.Params, "LOG.FLG.CTRL.ENABLE", "LOG.CFG.CTRL.SLOT");
                flag = AddFlag(flag, data.Params, "LOG.FLG.CTRL.CYCLE", "LOG.CFG.CTRL.CYCLE");

                flag = AddFlag(flag, data.Params, "LOG.FLG.INFO.LOG.SD", "LOG.CFG.INFO.LOG.SD");
                flag = AddFlag(flag, data.Params, "LOG.FLG.INFO.LOG.POST", "LOG.CFG.INFO.LOG.POST");

                flag = AddFlag(flag, data.Params, "LOG.FLG.DIAG.LOG.SMS", "LOG.CFG.DIAG.LOG.SMS");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DIAG.LOG.EMAIL", "LOG.CFG.DIAG.LOG.EMAIL");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DIAG.LOG.SD", "LOG.CFG.DIAG.LOG.SD");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DIAG.LOG.POST", "LOG.CFG.DIAG.LOG.POST");

                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.LOG.SMS", "LOG.CFG.DATA.LOG.SMS");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.LOG.EMAIL", "LOG.CFG.DATA.LOG.EMAIL");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.LOG.POST", "LOG.CFG.DATA.LOG.POST");
                // Report STOP and ASYNC are added only from version 1, the same threshold at which
                // the constructor asserts them.
                if (_version > 0)
                {
                    flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.STOP", "LOG.CFG.DATA.REPORT.STOP");
                    flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.ASYNC", "LOG.CFG.DATA.REPORT.ASYNC");
                }

                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.TOT", "LOG.CFG.DATA.REPORT.TOT");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.SMS", "LOG.CFG.DATA.REPORT.SMS");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.FTP", "LOG.CFG.DATA.REPORT.FTP");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.EMAIL", "LOG.CFG.DATA.REPORT.EMAIL");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.SD", "LOG.CFG.DATA.REPORT.SD");

                flag = AddFlag(flag, data.Params, "LOG.FLG.INFO.ENABLE", "LOG.CFG.INFO.ENABLE");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DIAG.ENABLE", "LOG.CFG.DIAG.ENABLE");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.ENABLE", "LOG.CFG.DATA.ENABLE");
                flag = AddFlag(flag, data.Params, "LOG.FLG.ENABLE", "LOG.CFG.ENABLE");

                // The accumulated word is written to the FLAGS tag with the same 32-bit hex
                // formatter that GenerateDefaultTags uses for its zero default.
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU32Hex(flag));

                // When the logger and data logging are both enabled but none of seven output
                // choices is set, a warning is added. The seven are data-log SMS, email and POST,
                // and report SMS, FTP, email and SD. REPORT.TOT is not among them, so setting only
                // that flag still produces the warning.
                if (data.Params.GetValueBoolean("LOG.FLG.ENABLE") && data.Params.GetValueBoolean("LOG.FLG.DATA.ENABLE"))
                {
                    bool fEnable = true;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.SMS")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.EMAIL")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.POST")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SMS")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.FTP")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SD")) fEnable = false;
                    // fEnable is still true here only if every channel check above came out false.
                    if (fEnable) build.AddWarningMessage(Resources.BuildLogDataWarning);
                }

                // Index 0 of the RUN.GROUP parameter feeds RUN.GROUP.LOGGER and index 1 feeds
                // RUN.GROUP.ACTION. Each of these five tags is written only when its parameter
                // holds a value, so an absent value produces no tag here.
                if (data.Params.ContainsValue("RUN.GROUP", 0)) build.GenerateTag(data, GetTag("RUN.GROUP.LOGGER"), data.Params.GetValue("RUN.GROUP", 0));
                if (data.Params.ContainsValue("RUN.GROUP", 1)) build.GenerateTag(data, GetTag("RUN.GROUP.ACTION"), data.Params.GetValue("RUN.GROUP", 1));
                if (data.Params.ContainsValue("LOG.EVENT.GROUP")) build.GenerateTag(data, GetTag("EVENT.GROUP"), data.Params.GetValue("LOG.EVENT.GROUP"));
                if (data.Params.ContainsValue("LOG.DATA.GROUP")) build.GenerateTag(data, GetTag("DATA.GROUP"), data.Params.GetValue("LOG.DATA.GROUP"));
                if (data.Params.ContainsValue("LOG.REPORT.ACTION")) build.GenerateTag(data, GetTag("REPORT.ACTION"), data.Params.GetValue("LOG.REPORT.ACTION"));
            }
        }

        /// <summary>
        /// Builds the tags for version 2 and later. It follows generate1Tags but adds the event
        /// flags and the variants for versions 3, 4 and 5.
        /// </summary>
        private void generate2Tags(ProjectBuild build, IElementData data)
        {
            if (data != null)
            {
                //Debug analytics
                if (build.DebugAnalytics != null && data.Params.GetValueBoolean("LOG.FLG.CTRL.ENABLE"))
                {
                    // Under the controller enable, data and event analytics are checked
                    // separately. Both sections set the same message and logger properties, so
                    // either one can switch a channel on.
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.ENABLE"))
                    {
                        build.DebugAnalytics.IsLoggerDATA = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.SMS")) build.DebugAnalytics.IsMessageSMS = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.EMAIL")) build.DebugAnalytics.IsMessageSmtpClient = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.POST")) build.DebugAnalytics.IsMessageHttpClient = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.FTP")) build.DebugAnalytics.IsLoggerFtpClient = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL")) build.DebugAnalytics.IsLoggerSmtpClient = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SD")) build.DebugAnalytics.IsLoggerSD = true;

                        // The async data-log analytic applies only from version 4, matching when
                        // the constructor asserts LOG.CFG.DATA.LOG.ASYNC.
                        if (_version > 3 && data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.ASYNC")) build.DebugAnalytics.IsLoggerAsync = true;
                    }

                    if (data.Params.GetValueBoolean("LOG.FLG.EVENT.ENABLE"))
                    {
                        build.DebugAnalytics.IsLoggerEVENT = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.EVENT.LOG.SMS")) build.DebugAnalytics.IsMessageSMS = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.EVENT.LOG.EMAIL")) build.DebugAnalytics.IsMessageSmtpClient = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.EVENT.LOG.POST")) build.DebugAnalytics.IsMessageHttpClient = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.EVENT.REPORT.FTP")) build.DebugAnalytics.IsLoggerFtpClient = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.EVENT.REPORT.EMAIL")) build.DebugAnalytics.IsLoggerSmtpClient = true;
                        if (data.Params.GetValueBoolean("LOG.FLG.EVENT.REPORT.SD")) build.DebugAnalytics.IsLoggerSD = true;
                    }
                }

                uint flag = 0;
                flag = AddFlag(flag, data.Params, "LOG.FLG.CTRL.ENABLE", "LOG.CFG.CTRL.ENABLE");
                flag = AddFlag(flag, data.Params, "LOG.FLG.CTRL.ENABLE", "LOG.CFG.CTRL.SLOT");
                flag = AddFlag(flag, data.Params, "LOG.FLG.CTRL.CYCLE", "LOG.CFG.CTRL.CYCLE");

                //event
                flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.LOG.SD", "LOG.CFG.EVENT.LOG.SD");
                flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.LOG.SMS", "LOG.CFG.EVENT.LOG.SMS");
                flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.LOG.EMAIL", "LOG.CFG.EVENT.LOG.EMAIL");
                // From version 5 the same LOG.FLG.EVENT.LOG.POST parameter sets the config flag
                // named PUBLISH. The parameter name read from data does not change.
                if (_version > 4) flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.LOG.POST", "LOG.CFG.EVENT.LOG.PUBLISH");
                else flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.LOG.POST", "LOG.CFG.EVENT.LOG.POST");
                flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.REPORT.STOP", "LOG.CFG.EVENT.REPORT.STOP");
                flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.REPORT.FTP", "LOG.CFG.EVENT.REPORT.FTP");
                flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.REPORT.EMAIL", "LOG.CFG.EVENT.REPORT.EMAIL");
                flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.REPORT.SD", "LOG.CFG.EVENT.REPORT.SD");

                //data
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.STOP", "LOG.CFG.DATA.REPORT.STOP");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.ASYNC", "LOG.CFG.DATA.REPORT.ASYNC");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.LOG.SMS", "LOG.CFG.DATA.LOG.SMS");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.LOG.EMAIL", "LOG.CFG.DATA.LOG.EMAIL");
                // Same version 5 switch for data-log output: the POST parameter feeds the PUBLISH
                // config name.
                if (_version > 4) flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.LOG.POST", "LOG.CFG.DATA.LOG.PUBLISH");
                else flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.LOG.POST", "LOG.CFG.DATA.LOG.POST");
                // The async data-log flag is included only from version 4.
                if (_version > 3) flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.LOG.ASYNC", "LOG.CFG.DATA.LOG.ASYNC");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.TOT", "LOG.CFG.DATA.REPORT.TOT");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.SMS", "LOG.CFG.DATA.REPORT.SMS");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.FTP", "LOG.CFG.DATA.REPORT.FTP");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.EMAIL", "LOG.CFG.DATA.REPORT.EMAIL");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.REPORT.SD", "LOG.CFG.DATA.REPORT.SD");

                flag = AddFlag(flag, data.Params, "LOG.FLG.INFO.ENABLE", "LOG.CFG.INFO.ENABLE");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DIAG.ENABLE", "LOG.CFG.DIAG.ENABLE");

                // Versions 3 and up add the two shutdown entries.
                if (_version > 2)
                {
                    flag = AddFlag(flag, data.Params, "LOG.FLG.LOG.SHUTDOWN", "LOG.CFG.LOG.SHUTDOWN");
                    flag = AddFlag(flag, data.Params, "LOG.FLG.REPORT.SHUTDOWN", "LOG.CFG.REPORT.SHUTDOWN");
                }

                flag = AddFlag(flag, data.Params, "LOG.FLG.EVENT.ENABLE", "LOG.CFG.EVENT.ENABLE");
                flag = AddFlag(flag, data.Params, "LOG.FLG.DATA.ENABLE", "LOG.CFG.DATA.ENABLE");
                flag = AddFlag(flag, data.Params, "LOG.FLG.ENABLE", "LOG.CFG.ENABLE");

                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU32Hex(flag));

                // Same warning rule as in generate1Tags. Only data-log and data-report channels
                // count, so an enabled event output does not stop the warning.
                if (data.Params.GetValueBoolean("LOG.FLG.ENABLE") && data.Params.GetValueBoolean("LOG.FLG.DATA.ENABLE"))
                {
                    bool fEnable = true;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.SMS")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.EMAIL")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.POST")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SMS")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.FTP")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL")) fEnable = false;
                    if (data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SD")) fEnable = false;
                    if (fEnable) build.AddWarningMessage(Resources.BuildLogDataWarning);
                }

                // As in generate1Tags, each of these five tags is written only when its parameter
                // holds a value, with RUN.GROUP index 0 and index 1 feeding the logger and action
                // run-group tags.
                if (data.Params.ContainsValue("RUN.GROUP", 0)) build.GenerateTag(data, GetTag("RUN.GROUP.LOGGER"), data.Params.GetValue("RUN.GROUP", 0));
                if (data.Params.ContainsValue("RUN.GROUP", 1)) build.GenerateTag(data, GetTag("RUN.GROUP.ACTION"), data.Params.GetValue("RUN.GROUP", 1));
                if (data.Params.ContainsValue("LOG.EVENT.GROUP")) build.GenerateTag(data, GetTag("EVENT.GROUP"), data.Params.GetValue("LOG.EVENT.GROUP"));
                if (data.Params.ContainsValue("LOG.DATA.GROUP")) build.GenerateTag(data, GetTag("DATA.GROUP"), data.Params.GetValue("LOG.DATA.GROUP"));
                if (data.Params.ContainsValue("LOG.REPORT.ACTION")) build.GenerateTag(data, GetTag("REPORT.ACTION"), data.Params.GetValue("LOG.REPORT.ACTION"));
            }
        }
    }
}
