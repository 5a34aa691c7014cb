/*
 * Builds the GSM/GPRS modem configuration for an RTU project. The constructor attaches this object
 * to the RTU object found by ELEM_NAME and registers a fixed set of named build parameters.
 * Generate dispatches by pass: runStart copies the current GsmOptions and the DBM point's log
 * setting into those parameters, and runGenerate then turns them into flag words and tags.
 * GenerateLevel1 reads only what the Start pass stored in _params and _buildError, so Start has to
 * run first. Clean and Remove forward to the reference and parameter lists, and Remove also drops
 * the options reference.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.PhoneOperatorModel;
using BraroVan.ProjectModel.Admins;
using BraroVan.ProjectModel.DataForms;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.Data
{
    public class ReferenceGsmData : IProjectData
    {
        #region Constants

        /// <summary>
        /// Serves as TypeName, as Name and as the key used to look up the RTU object in the
        /// constructor, so changing it changes that lookup too.
        /// </summary>
        public const string ELEM_NAME = "CFG.GSM";
        public const string ELEM_LABEL = "GSM";
        public const string ELEM_SHORT_DESCRIPTION = "GSM/GPRS Modem";
        /// <summary>
        /// The leading newline is part of the text returned by LongDescription.
        /// </summary>
        public const string ELEM_LONG_DESCRIPTION = "\nConfigure GSM/GPRS Modem";

        #endregion Constants

        #region PrivateFields

        /// <summary>
        /// Remove sets this to null, after which runStart sets _buildError instead of reading
        /// options.
        /// </summary>
        GsmOptions _options;
        /// <summary>
        /// Assigned once in the constructor and dereferenced there without a null check, so the RTU
        /// model must contain an object named ELEM_NAME.
        /// </summary>
        RtuObject _obj;
        ProjectDataReferenceList _refs;
        ProjectDataParamList _params;
        /// <summary>
        /// Written by runStart on every Start pass and read by runGenerate; when true, no GSM tags
        /// are generated.
        /// </summary>
        bool _buildError;

        #endregion PrivateFields


        #region Initilization

        /// <summary>
        /// The RTU object's Data is pointed back at this instance, which links the RTU model entry
        /// to this GSM data.
        /// </summary>
        public ReferenceGsmData(GsmOptions options)
        {
            _options = options;

            // Configure required RTU object and data type.
            _obj = options.Manager.Project.RtuModel.GetObjectByDataName(ELEM_NAME);
            _obj.Data = this;

            // Create references.
            _refs = new ProjectDataReferenceList();

            // Create a list of custom parameters.
            _params = new ProjectDataParamList();
            // Every name registered here is the key that runStart writes and runGenerate reads, so
            // a renamed parameter must change in all three places.
            _params.AddBuild("GSM.FLG.LOG", null);
            _params.AddBuild("GSM.FLG.CREDIT.RING", null);
            _params.AddBuild("GSM.FLG.RING.ACK", null);
            _params.AddBuild("GSM.FLG.RING.ACK.SMS", null);
            _params.AddBuild("GSM.FLG.SMS.CSCA", null);
            _params.AddBuild("GSM.FLG.SMS.FORWARD", null);
            _params.AddBuild("GSM.FLG.EMAIL.FORWARD", null);
            _params.AddBuild("GSM.FLG.SMS.ACK", null);
            _params.AddBuild("GSM.FLG.SMS.ACK.SMS", null);
            _params.AddBuild("GSM.FLG.APN.ENABLE", null);
            _params.AddBuild("GSM.FLG.APN.SYNC", null);
            _params.AddBuild("GSM.FLG.APN.LOCATE", null);
            _params.AddBuild("GSM.FLG.ENABLE", null);
            // runStart never sets GSM.OPERATOR; runGenerate emits it only when the parameter list
            // reports a value for it.
            _params.AddBuild("GSM.OPERATOR", null);
            _params.AddBuild("GSM.RING.TOUT", null);
            _params.AddBuild("GSM.CSQ.TOUT", null);
            _params.AddBuild("GSM.PIN", null);
            _params.AddBuild("GSM.CREDIT.MSG", null);
            _params.AddBuild("GSM.CREDIT.PN", null);
            _params.AddBuild("GSM.CSCA.PN", null);
            _params.AddBuild("GSM.FLG.SIM.DATA", null);
            _params.AddBuild("GSM.FLG.SIM.PIN", null);
            _params.AddBuild("GSM.FLG.SIM.PHONEBOOK", null);
            _params.AddBuild("APN.NAME", null);
            _params.AddBuild("APN.USERNAME", null);
            _params.AddBuild("APN.PASSWORD", null);
        }

        #endregion Initilization


        #region IProjectData_Members

        public string TypeName { get { return ELEM_NAME; } }

        public string Name { get { return ELEM_NAME; } }

        public string Label { get { return ELEM_LABEL; } }

        public string ShortDescription { get { return ELEM_SHORT_DESCRIPTION; } }

        public string LongDescription { get { return ELEM_LONG_DESCRIPTION; } }

        public ProjectDataReferenceList References { get { return _refs; } }

        public ProjectDataParamList Params { get { return _params; } }

        /// <summary>
        /// Nothing to initialise, because the constructor already builds the object link and the
        /// parameter list.
        /// </summary>
        public void Init()
        {
        }

        public void ShowEditForm()
        {
            // Returns without opening a form while the window manager reports the edit form as
            // locked.
            if (_options.Manager.Project.WindowManager.IsLockedEditForm())
                return;

            GsmDataForm form = new GsmDataForm(_options.Manager.Project);
            _options.Manager.Project.WindowManager.ShowEditForm(form);
        }

        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            // Only Start and GenerateLevel1 do work; Abort and any other pass leave the parameters
            // untouched.
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    runStart(build);
                    break;

                case ProjectDataGeneratorPass.GenerateLevel1:
                    runGenerate(build);
                    break;

                case ProjectDataGeneratorPass.Abort:
                    break;
            }
        }

        /// <summary>
        /// Clean only forwards to the two lists, while Remove also clears _options, which makes
        /// later builds flag an error.
        /// </summary>
        public void Clean()
        {
            // Clean references.
            if (_refs != null)
                _refs.Clean();

            // Clean params.
            if (_params != null)
                _params.Clean();
        }

        public void Remove()
        {
            // Remove references.
            if (_refs != null)
                _refs.Remove();

            // Remove params.
            if (_params != null)
                _params.Remove();

            // Break references.
            _options = null;
        }

        #endregion IProjectData_Members


        #region DataGeneration

        private void runStart(ProjectBuild build)
        {
            // Clears debug tags before the parameter values are refreshed from the options for
            // this build.
            _params.CleanDebugTags();

            // Status log diagnostic flag.
            if (_obj != null)
            {
                // GetPointVariable("DBM") must return a point, and the log flag simply mirrors
                // whether that point is logged.
                if (_obj.GetPointVariable("DBM").IsLogged)
                    _params.SetValueBoolean("GSM.FLG.LOG", true);
                else
                    _params.SetValueBoolean("GSM.FLG.LOG", false);
            }

            // Add parameters from GSM/GRPS and set flags.
            if (_options != null)
            {
                // Reset on each Start pass so an earlier failure does not block a build that now
                // has options.
                _buildError = false;

                // GSM/GPRS flags.
                _params.SetValueBoolean("GSM.FLG.ENABLE", _options.IsEnabled);
                // True only for a Ring request with a phone number; for example, Ring with a null
                // number gives false while GSM.CREDIT.PN is still written as null.
                _params.SetValueBoolean("GSM.FLG.CREDIT.RING",
                    (_options.CreditRequest == PhoneOperatorCreditRequest.Ring && _options.CreditPhoneNumber != null));
                _params.SetValue("GSM.CREDIT.MSG", _options.CreditMessage);
                _params.SetValue("GSM.CREDIT.PN", _options.CreditPhoneNumber);

                // Ring ack is suppressed in SIM data mode, but RING.ACK.SMS depends only on
                // RingAck, so IsSimData true with RingAck SMS gives ACK false and ACK.SMS true.
                _params.SetValueBoolean("GSM.FLG.RING.ACK", (_options.RingAck != GsmAckResponse.Disabled && !_options.IsSimData));
                _params.SetValueBoolean("GSM.FLG.RING.ACK.SMS", (_options.RingAck == GsmAckResponse.SMS));
                _params.SetValueBoolean("GSM.FLG.SMS.ACK", (_options.SMSAck != GsmAckResponse.Disabled));
                _params.SetValueBoolean("GSM.FLG.SMS.ACK.SMS", (_options.SMSAck == GsmAckResponse.SMS));

                // Like the APN and PIN flags, this one needs both the enable option and a non-null
                // value, while the value itself is copied regardless of the flag.
                _params.SetValueBoolean("GSM.FLG.SMS.CSCA", (_options.IsCSCAEnabled && _options.CSCA != null));
                _params.SetValue("GSM.CSCA.PN", _options.CSCA);
                _params.SetValueBoolean("GSM.FLG.SMS.FORWARD", _options.IsSMSForwardEnabled);
                _params.SetValueBoolean("GSM.FLG.EMAIL.FORWARD", _options.IsEmailForwardEnabled);

                // APN flags.
                _params.SetValueBoolean("GSM.FLG.APN.ENABLE", (_options.IsAPNEnabled && _options.APN != null));
                _params.SetValueBoolean("GSM.FLG.APN.SYNC", _options.IsAPNSyncEnabled);
                _params.SetValueBoolean("GSM.FLG.APN.LOCATE", _options.IsAPNLocateEnabled);

                // APN settings.
                _params.SetValue("APN.NAME", _options.APN);
                // Credentials are copied only when APN authentication is enabled; otherwise they
                // are overwritten with null so values from an earlier build do not persist in the
                // list.
                if (_options.IsAPNAuthEnabled)
                {
                    _params.SetValue("APN.USERNAME", _options.APNUser);
                    _params.SetValue("APN.PASSWORD", _options.APNPass);
                }
                else
                {
                    _params.SetValue("APN.USERNAME", null);
                    _params.SetValue("APN.PASSWORD", null);
                }

                // SIM flags.
                _params.SetValueBoolean("GSM.FLG.SIM.DATA", _options.IsSimData);
                // The PIN flag needs PIN enabled and a non-null PIN, yet GSM.PIN is stored either
                // way and is emitted by runGenerate whenever the list holds a value.
                _params.SetValueBoolean("GSM.FLG.SIM.PIN", (_options.IsPINEnabled && _options.PIN != null));
                _params.SetValue("GSM.PIN", _options.PIN);
                _params.SetValueBoolean("GSM.FLG.SIM.PHONEBOOK", _options.IsPhonebookEnabled);

                // GSM/GPRS values.
                _params.SetValueU16("GSM.RING.TOUT", (uint)_options.RingTimeout);
                // Both timeouts are cast to uint and stored through SetValueU16.
                _params.SetValueU16("GSM.CSQ.TOUT", (uint)_options.CSQTimeout);
            }
            else
            {
                // With no options nothing is written, so the parameters keep their previous values
                // but runGenerate skips output.
                _buildError = true;
            }
        }

        private void runGenerate(ProjectBuild build)
        {
            // Output needs both a successful Start pass and the OPT_GSM publish option; otherwise
            // this pass produces nothing.
            if (!_buildError && build.Settings.PublishOption.OPT_GSM)
            {
                // Each true flag ORs in the symbol value looked up from the build; for example,
                // only LOG and ENABLE set gives flags equal to symbol GSM_CFG_FLG_LOG OR symbol
                // GSM_CFG_FLG_ENABLE.
                uint flags = 0x0000;
                if (_params.GetValueBoolean("GSM.FLG.LOG"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_LOG");
                if (_params.GetValueBoolean("GSM.FLG.CREDIT.RING"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_CREDIT_RING");
                if (_params.GetValueBoolean("GSM.FLG.RING.ACK"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_RING_ACK");
                if (_params.GetValueBoolean("GSM.FLG.RING.ACK.SMS"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_RING_ACK_SMS");

                if (_params.GetValueBoolean("GSM.FLG.SMS.CSCA"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_SMS_CSCA");
                if (_params.GetValueBoolean("GSM.FLG.SMS.FORWARD"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_SMS_FORWARD");
                if (_params.GetValueBoolean("GSM.FLG.EMAIL.FORWARD"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_EMAIL_FORWARD");

                if (_params.GetValueBoolean("GSM.FLG.SMS.ACK"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_SMS_ACK");
                if (_params.GetValueBoolean("GSM.FLG.SMS.ACK.SMS"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_SMS_ACK_SMS");

                // APN flags.
                if (_params.GetValueBoolean("GSM.FLG.APN.ENABLE"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_APN_ENABLE");
                if (_params.GetValueBoolean("GSM.FLG.APN.SYNC"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_APN_SYNC");
                if (_params.GetValueBoolean("GSM.FLG.APN.LOCATE"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_APN_LOCATE");
                if (_params.GetValueBoolean("GSM.FLG.ENABLE"))
                    flags |= build.GetSymbolU32("GSM_CFG_FLG_ENABLE");

                // The combined flag word is written as a 16-bit hex value under cfg.gsm .flags.
                build.GenerateTag(this, "cfg.gsm", ".flags", DataHelper.ParamU16Hex(flags));

                // SIM flags.
                uint simflags = 0x0000;
                // SIM flags use their own symbols and are written as an 8-bit hex value under
                // cfg.gsm .sim.
                if (_params.GetValueBoolean("GSM.FLG.SIM.DATA"))
                    simflags |= build.GetSymbolU32("GSM_CFG_SIM_DATA");
                if (_params.GetValueBoolean("GSM.FLG.SIM.PIN"))
                    simflags |= build.GetSymbolU32("GSM_CFG_SIM_PIN");
                if (_params.GetValueBoolean("GSM.FLG.SIM.PHONEBOOK"))
                    simflags |= build.GetSymbolU32("GSM_CFG_SIM_PHONEBOOK");

                build.GenerateTag(this, "cfg.gsm", ".sim", DataHelper.ParamU8Hex(simflags));

                // Generate standard parameters.
                if (_params.ContainsValue("GSM.OPERATOR"))
                    build.GenerateTag(this, "cfg.gsm", ".operator", _params.GetValue("GSM.OPERATOR"));
                // Value tags are emitted only when the list holds a value, so missing settings
                // leave the tag out rather than writing an empty one.
                if (_params.ContainsValue("GSM.RING.TOUT"))
                    build.GenerateTag(this, "cfg.gsm", ".ring_tout", _params.GetValue("GSM.RING.TOUT"));
                if (_params.ContainsValue("GSM.CSQ.TOUT"))
                    build.GenerateTag(this, "cfg.gsm", ".csq_tout", _params.GetValue("GSM.CSQ.TOUT"));

                if (_params.ContainsValue("GSM.PIN"))
                    build.GenerateTag(this, "cfg.gsm", ".pin", _params.GetValue("GSM.PIN"));
                // The credit message is the only value emitted through GetValueQuoted; the others
                // are written as returned by GetValue.
                if (_params.ContainsValue("GSM.CREDIT.MSG"))
                    build.GenerateTag(this, "cfg.gsm", ".credit_msg", _params.GetValueQuoted("GSM.CREDIT.MSG"));
                if (_params.ContainsValue("GSM.CREDIT.PN"))
                    build.GenerateTag(this, "cfg.gsm", ".credit_pn", _params.GetValue("GSM.CREDIT.PN"));
                if (_params.ContainsValue("GSM.CSCA.PN"))
                    build.GenerateTag(this, "cfg.gsm", ".csca_pn", _params.GetValue("GSM.CSCA.PN"));

                // APN settings.
                if (_params.ContainsValue("APN.NAME"))
                    build.GenerateTag(this, "cfg.gsm.apn", ".name", _params.GetValue("APN.NAME"));
                // APN credentials go under the separate cfg.gsm.apn group and are absent whenever
                // runStart cleared them because authentication was disabled.
                if (_params.ContainsValue("APN.USERNAME"))
                    build.GenerateTag(this, "cfg.gsm.apn", ".username", _params.GetValue("APN.USERNAME"));
                if (_params.ContainsValue("APN.PASSWORD"))
                    build.GenerateTag(this, "cfg.gsm.apn", ".password", _params.GetValue("APN.PASSWORD"));
            }
        }

        #endregion DataGeneration
    }
}
