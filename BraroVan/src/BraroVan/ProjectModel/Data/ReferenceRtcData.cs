/*
 * Turns the project's real time clock options into build output for the configuration element
 * CFG.RTC and links that element to its RTU model object. The constructor finds the RTU object
 * registered under the element name, points its Data back at this instance and registers the build
 * parameters. Generate's Start pass clears debug tags and the object's assigned conditions, then
 * copies the options into parameters and clamps the time zone offset. The GenerateLevel1 pass
 * packs those parameters into flags, sync and time zone values, emits the remaining values and
 * emits start-condition flags for four named conditions. After Remove, a Start pass sets the error
 * flag and the generate pass emits nothing.
 */
using System;

namespace BraroVan.ProjectModel.Data
{
    public class ReferenceRtcData : IProjectData
    {
        /*
         * Constants
         */
        public const string ELEM_NAME              = "CFG.RTC";
        public const string ELEM_LABEL             = "RTC";
        public const string ELEM_SHORT_DESCRIPTION = "Real Time Clock";
        public const string ELEM_LONG_DESCRIPTION  = "\nConfigure Real Time Clock.";

        /*
         * Instance data
         */
        private ProjectModel.Admins.RealTimeClockOptions _options; // Owner options manager
        /// <summary>
        /// Cleared of assigned conditions at each Start pass and read for named conditions during
        /// generation; Remove nulls it, which skips both steps.
        /// </summary>
        private RtuModel.RtuObject                        _obj;     // Data object
        private ProjectDataReferenceList                  _refs;    // Resource references
        private ProjectDataParamList                      _params;  // Resource params
        private bool                                      _buildError;

        /*
         * Constructor
         */
        public ReferenceRtcData(ProjectModel.Admins.RealTimeClockOptions options)
        {
            // The RTU model must already hold an object for CFG.RTC when this runs, because the
            // lookup result is dereferenced right away to set its Data back-reference.
            _options = options;

            // Get data object
            _obj = options.Manager.Project.RtuModel.GetObjectByDataName(ELEM_NAME);

            // Create self-reference
            _obj.Data = this;

            // Create data containers
            _refs   = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();

            // Params for build generator
            _params.AddBuild("RTC.FLG.DAYLIGHT.ENABLE");
            _params.AddBuild("RTC.FLG.DAYLIGHT.CALCULATE");
            _params.AddBuild("RTC.FLG.DST.ENABLE");
            _params.AddBuild("RTC.FLG.YYYYMMDD");
            _params.AddBuild("RTC.FLG.AMPM");
            _params.AddBuild("RTC.FLG.SYNC.DAILY");
            _params.AddBuild("RTC.FLG.SYNC.WEEKLY");
            _params.AddBuild("RTC.FLG.SYNC.MONTHLY");
            _params.AddBuild("RTC.FLG.SYNC.YEARLY");
            // The three time zone entries are always written together in runStart, either as
            // disabled or from the clamped offset.
            _params.AddBuild("TZONE.ENABLE");
            _params.AddBuild("TZONE.SIGN");
            _params.AddBuild("TZONE.GMT.OFFSET");
            _params.AddBuild("ORG.LATITUDE");
            _params.AddBuild("ORG.LONGITUDE");
            _params.AddBuild("RTC.SUNRISE.OFFSET");
            _params.AddBuild("RTC.SUNSET.OFFSET");
        }

        /*
         * Properties
         */
        public string TypeName             { get { return ELEM_NAME;              } }
        public string Name                 { get { return ELEM_NAME;              } }
        public string Label                { get { return ELEM_LABEL;             } }
        public string ShortDescription     { get { return ELEM_SHORT_DESCRIPTION;  } }
        public string LongDescription      { get { return ELEM_LONG_DESCRIPTION;   } }
        public ProjectDataReferenceList References { get { return _refs;   } }
        public ProjectDataParamList Params         { get { return _params; } }

        /*
         * Initialize
         */
        public void Init()
        {
			// Nothing to do here..
        }

        /*
         * Display edit form
         */
        public void ShowEditForm()
        {
            // Verify
            if (!_options.Manager.Project.WindowManager.IsLockedEditForm())
            {
                    // Create data form
                var dataForm = new BraroVan.ProjectModel.DataForms.RtcDataForm(_options.Manager.Project, -1);

                    // Just show data edit form for new data
                _options.Manager.Project.WindowManager.ShowEditForm(dataForm);
            }
        }

        /*
         * Data management
         */
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            // Only the Start and GenerateLevel1 passes do anything; other passes fall through the
            // switch.
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    runStart(build);
                    break;
                case ProjectDataGeneratorPass.GenerateLevel1:
                    runGenerate(build);
                    break;
            }
        }
        public void Clean()
        {
            if (_refs   != null) { _refs.Clean();   }
            if (_params != null) { _params.Clean(); }
        }
        /// <summary>
        /// Besides forwarding to the containers, this drops _options and _obj, so a later Start
        /// pass records an error and skips clearing conditions.
        /// </summary>
        public void Remove()
        {
            if (_refs   != null) { _refs.Remove();   }
            if (_params != null) { _params.Remove(); }

                // Remove instance data objects
            _options = null;
            _obj     = null;
        }
        /// <summary>
        /// Debug tags and assigned conditions are reset first, even when _options is null and the
        /// pass ends in error.
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            // Cleanup debug message tags
            _params.CleanDebugTags();

                // Clear out any assigned conditions
            if (_obj != null)
            {
                 _obj.ClearAssignedConditions();
            }

                // Check status
            if (_options != null)
            {
                    // Clear error flag
                _buildError = false;

                    // Pass-thru values
                _params.SetValueBoolean("RTC.FLG.DAYLIGHT.ENABLE",    _options.IsDaylightEnabled);
                _params.SetValueBoolean("RTC.FLG.DAYLIGHT.CALCULATE", _options.IsDaylightCalculated);
                _params.SetValueF32(    "ORG.LATITUDE",               (float)_options.Latitude);
                _params.SetValueF32(    "ORG.LONGITUDE",              (float)_options.Longitude);
                _params.SetValueS16(    "RTC.SUNRISE.OFFSET",         (int)_options.SunriseOffset);
                _params.SetValueS16(    "RTC.SUNSET.OFFSET",          (int)_options.SunsetOffset);
                _params.SetValueBoolean("RTC.FLG.DST.ENABLE",         _options.IsDaylightSavingTimeEnabled);
                _params.SetValueBoolean("RTC.FLG.YYYYMMDD",           _options.IsFormatYYYMMDD);
                _params.SetValueBoolean("RTC.FLG.AMPM",               _options.IsFormatAMPM);
                // Each sync flag is true only when SyncMode equals that mode, so at most one of
                // the four is set; any other SyncMode value leaves all four false.
                _params.SetValueBoolean("RTC.FLG.SYNC.DAILY",         _options.SyncMode == ProjectModel.Admins.RealTimeClockSync.Daily);
                _params.SetValueBoolean("RTC.FLG.SYNC.WEEKLY",        _options.SyncMode == ProjectModel.Admins.RealTimeClockSync.Weekly);
                _params.SetValueBoolean("RTC.FLG.SYNC.MONTHLY",       _options.SyncMode == ProjectModel.Admins.RealTimeClockSync.Monthly);
                _params.SetValueBoolean("RTC.FLG.SYNC.YEARLY",        _options.SyncMode == ProjectModel.Admins.RealTimeClockSync.Yearly);

                    // Time zone
                if (_options.TimeZoneId == null)
                {
                    // With no time zone id the zone is stored as disabled, positive and zero,
                    // which packs to a .timezone value of 0.
                    _params.SetValueBoolean("TZONE.ENABLE",     false);
                    _params.SetValueBoolean("TZONE.SIGN",       false);
                    _params.SetValueU8(     "TZONE.GMT.OFFSET", 0u);
                }
                else
                {
                    // The offset is clamped to -47..48 and the clamped value is written back into
                    // the options object, so running a build changes what the options hold.
                    // Example: -50 becomes -47 and is stored as sign true with magnitude 47.
                    if (_options.TimeZoneOffset < -47m) { _options.TimeZoneOffset = -47m; }
                    if (_options.TimeZoneOffset >  48m) { _options.TimeZoneOffset =  48m; }
                    _params.SetValueBoolean("TZONE.ENABLE",     true);
                    _params.SetValueBoolean("TZONE.SIGN",       _options.TimeZoneOffset < 0m);
                    // The decimal-to-uint cast truncates toward zero: -5.5 stores sign true with
                    // magnitude 5, and -0.5 stores sign true with magnitude 0.
                    _params.SetValueU8(     "TZONE.GMT.OFFSET", (uint)Math.Abs(_options.TimeZoneOffset));
                }
            }
            else
            {
                    // Error
                _buildError = true;
            }
        }
        /// <summary>
        /// Emits nothing unless the Start pass succeeded and the build's publish options have RTC
        /// output turned on.
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            if (!_buildError)
            {
                    // Step-by-step generatation
                if (build.Settings.PublishOption.OPT_RTC)
                {
                    // CFG.FLAGS
                    uint u32 = 0;
                    if (_params.GetValueBoolean("RTC.FLG.DAYLIGHT.ENABLE"))    { u32 |= build.GetSymbolU32("RTC_CFG_FLG_DAYLIGHT_ENABLE");    }
                    if (_params.GetValueBoolean("RTC.FLG.DAYLIGHT.CALCULATE")) { u32 |= build.GetSymbolU32("RTC_CFG_FLG_DAYLIGHT_CALCULATE"); }
                    if (_params.GetValueBoolean("RTC.FLG.DST.ENABLE"))         { u32 |= build.GetSymbolU32("RTC_CFG_FLG_DST_ENABLE");         }
                    if (_params.GetValueBoolean("RTC.FLG.YYYYMMDD"))           { u32 |= build.GetSymbolU32("RTC_CFG_FLG_YYYYMMDD");           }
                    if (_params.GetValueBoolean("RTC.FLG.AMPM"))               { u32 |= build.GetSymbolU32("RTC_CFG_FLG_AMPM");               }
                    // Each true parameter ORs in the build's symbol value for that name; the flags
                    // go out as a 16-bit hex value and the sync bits below as an 8-bit hex value.
                    // With no sync mode selected the sync value is 0.
                    build.GenerateTag(this, "cfg.rtc", ".flags", DataHelper.ParamU16Hex(u32));

                    // SYNC
                    u32 = 0;
                    if (_params.GetValueBoolean("RTC.FLG.SYNC.DAILY"))   { u32 |= build.GetSymbolU32("RTC_CFG_FLG_SYNC_DAILY");   }
                    if (_params.GetValueBoolean("RTC.FLG.SYNC.WEEKLY"))  { u32 |= build.GetSymbolU32("RTC_CFG_FLG_SYNC_WEEKLY");  }
                    if (_params.GetValueBoolean("RTC.FLG.SYNC.MONTHLY")) { u32 |= build.GetSymbolU32("RTC_CFG_FLG_SYNC_MONTHLY"); }
                    if (_params.GetValueBoolean("RTC.FLG.SYNC.YEARLY"))  { u32 |= build.GetSymbolU32("RTC_CFG_FLG_SYNC_YEARLY");  }
                    build.GenerateTag(this, "cfg.rtc", ".sync", DataHelper.ParamU8Hex(u32));

                    // BASE TIMEZONE
                    u32 = 0;
                    // Packs the time zone into one byte: the low bits hold the magnitude, 0x40
                    // marks a negative offset and 0x80 marks the zone as enabled, and a disabled
                    // zone emits 0. Example: magnitude 20 with sign gives 20 | 0x40 | 0x80 = 0xD4,
                    // and magnitude 8 without sign gives 0x88.
                    if (_params.GetValueBoolean("TZONE.ENABLE"))
                    {
                        u32 = _params.GetValueU8("TZONE.GMT.OFFSET");
                        if (_params.GetValueBoolean("TZONE.SIGN"))
                        {
                            // These limits match runStart's clamp, so the magnitude stays within
                            // 47 or 48 whatever value Params holds.
                            if (u32 > 47) { u32 = 47;    }
                            // A zero magnitude never gets the sign bit, so the -0.5 case from
                            // runStart packs to 0x80, the same as an offset of 0.
                            if (u32 !=  0) { u32 |= 0x40; }
                        }
                        else
                        {
                            if (u32 > 48) { u32 = 48; }
                        }
                        u32 |= 0x80;
                    }
                    // The .timezone tag is always emitted once the gate passes. The sunrise,
                    // sunset, latitude and longitude values that follow are emitted only if
                    // present, and latitude and longitude go under the rec.rtc group rather than
                    // cfg.rtc.
                    build.GenerateTag(this, "cfg.rtc", ".timezone", DataHelper.ParamU8(u32));

                    // SUNRISE OFFSET
                    if (_params.ContainsValue("RTC.SUNRISE.OFFSET"))
                    { build.GenerateTag(this, "cfg.rtc", ".sunrise_offset", _params.GetValue("RTC.SUNRISE.OFFSET")); }

                    // SUNSET OFFSET
                    if (_params.ContainsValue("RTC.SUNSET.OFFSET"))
                    { build.GenerateTag(this, "cfg.rtc", ".sunset_offset", _params.GetValue("RTC.SUNSET.OFFSET")); }

                    // ORIGIN LATITUDE
                    if (_params.ContainsValue("ORG.LATITUDE"))
                    { build.GenerateTag(this, "rec.rtc", ".org_latitude", _params.GetValue("ORG.LATITUDE")); }

                    // ORIGIN LONGITUDE
                    if (_params.ContainsValue("ORG.LONGITUDE"))
                    { build.GenerateTag(this, "rec.rtc", ".org_longitude", _params.GetValue("ORG.LONGITUDE")); }

                    // CONDITIONAL EVENTS
                    if (_obj != null)
                    {
                        // A condition is emitted only if the RTU object has one by that name;
                        // DAYLIGHT passes status 3, while DAWN, DUSK and SYNC pass 4.
                        runGenerateStartCondition(build, _obj.GetCondition("DAYLIGHT"), 3);
                        runGenerateStartCondition(build, _obj.GetCondition("DAWN"),     4);
                        runGenerateStartCondition(build, _obj.GetCondition("DUSK"),     4);
                        runGenerateStartCondition(build, _obj.GetCondition("SYNC"),     4);
                    }
                }
            }
        }
        /// <summary>
        /// Emits the condition's start flags as an 8-bit hex value indexed by the condition's Id.
        /// The build model computes the flags from whether the condition is assigned and from the
        /// status value passed in. A null condition emits nothing.
        /// </summary>
        private void runGenerateStartCondition(ProjectBuild build,RtuModel.RtuCondition cnd, int cndsts)
        {
            if (cnd != null)
            {
                build.GenerateTag(this, "cfg.ev", ".cnd_flags", cnd.Id, DataHelper.ParamU8Hex(build.Model.GetStartConditionFlags(cnd.IsAssigned, cndsts)));
            }
        }
    }
}
