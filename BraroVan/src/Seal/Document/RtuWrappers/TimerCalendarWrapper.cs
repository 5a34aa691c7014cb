/*
 * Three element wrappers turn an element's parameter data into RTU tag values during a project
 * build: a timer, a calendar and an input filter for extended variables. Each constructor calls
 * the base class's assert and append helpers for the flag, tag, condition and action names that
 * the generate methods later fetch with GetTag, GetCondition or AddFlag. The timer packs its
 * TMR.MODE parameter into a FLAGS bit field, and which bits it uses depends on the VER option. The
 * calendar and filter wrappers look up the target's "APP" element wrapper and write program and
 * filter map tags through it. Whenever that wrapper is null, they generate nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seal.Rtu;
using Seal.Helpers;
using Seal.Document.ExtendedVariables;
using IxvaBex;
using Seal.Workspace;
using Seal.Document.ExtendedModel;

namespace Seal.Document.RtuWrappers
{
    public class CtrlTimerWrapper : BaseElementWrapper
    {
        /// <summary>
        /// Read from the VER option in the constructor. Above 0 it adds the TOUT.RESET flag, and
        /// above 1 it adds the TOUT.WRK flag, which GenerateTags then sets or clears.
        /// </summary>
        private uint _version; //VER
        private bool _option_ACTION_DELAY; //DELAYED

        public uint Version
        {
            get { return _version; }
        }

        /// <summary>
        /// Declares the timer's configuration bits, data tags, its two conditions (TON, TOFF) and
        /// its four control actions on the underlying RTU object.
        /// </summary>
        public CtrlTimerWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            _version = _object.GetOptionValue("VER");
            _option_ACTION_DELAY = _object.IsOptionDefined("DELAYED");

            assertFlag("TMR.CFG.ON.TIME");
            assertFlag("TMR.CFG.OFF.TIME");
            assertFlag("TMR.CFG.TOUT");
            // These two flags are declared only for newer object versions. The TOUT.WRK check in
            // GenerateTags uses the same `_version > 1` test, so the two tests must be changed
            // together.
            if (_version > 0) assertFlag("TMR.CFG.TOUT.RESET");
            if (_version > 1) assertFlag("TMR.CFG.TOUT.WRK");
            assertFlag("TMR.CFG.REC");
            assertFlag("TMR.CFG.ENABLE");
            assertTag("FLAGS");
            assertTag("RUN.GROUP");
            assertTag("TMR.GROUP");
            assertTag("OFF.ACTION");
            assertTag("OFF.TOUT");
            assertTag("ON.ACTION");
            assertTag("ON.TOUT");
            assertTag("TOUT.OFF.ACTION");
            assertTag("TOUT.ON.ACTION");
            assertCondition("TON");
            assertCondition("TOFF");
            appendActions();
            appendConditions();
            assertAction("RESET");
            assertAction("STOP");
            assertAction("START");
            assertAction("PAUSE");
        }

        /// <summary>
        /// Writes FLAGS as 0 in every case. The group, timeout and action tags are written as zeros
        /// only when the build asks for unused tags: groups as 8-bit hex, timeouts as signed
        /// 32-bit, actions as unsigned 32-bit.
        /// </summary>
        public override void GenerateDefaultTags(ProjectBuild build)
        {
            build.GenerateTag(null, GetTag("FLAGS"), DataHelper.ParamU16Hex(0));

            if (build.Settings.IsBuildUnusedTags)
            {
                build.GenerateTag(null, GetTag("TMR.GROUP"), DataHelper.ParamU8Hex(0));
                build.GenerateTag(null, GetTag("RUN.GROUP"), DataHelper.ParamU8Hex(0));
                build.GenerateTag(null, GetTag("OFF.TOUT"), DataHelper.ParamS32(0));
                build.GenerateTag(null, GetTag("ON.TOUT"), DataHelper.ParamS32(0));
                build.GenerateTag(null, GetTag("OFF.ACTION"), DataHelper.ParamU32(0));
                build.GenerateTag(null, GetTag("ON.ACTION"), DataHelper.ParamU32(0));
                build.GenerateTag(null, GetTag("TOUT.OFF.ACTION"), DataHelper.ParamU32(0));
                build.GenerateTag(null, GetTag("TOUT.ON.ACTION"), DataHelper.ParamU32(0));
            }
        }

        /// <summary>
        /// With null data nothing is written. Otherwise it writes the two condition flag tags, then
        /// FLAGS built from TMR.MODE, then each optional parameter whose key is present.
        /// </summary>
        public override void GenerateTags(ProjectBuild build, Seal.Elements.IElementData data)
        {
            if (data != null)
            {
                //conditions
                if (data.Params.GetValueBoolean("CND.ENABLE", 0))
                {
                    // Condition slot 0 drives TOFF. Its mode defaults to OffState and is replaced
                    // by the integer in TMR.TOFF.CONDITION, cast to ConditionMode, only when that
                    // parameter exists.
                    ConditionMode mode = ConditionMode.OffState;
                    if (data.Params.ContainsValue("TMR.TOFF.CONDITION")) mode = (ConditionMode)data.Params.GetValueS32("TMR.TOFF.CONDITION");
                    build.GenerateConditionFlagsTag(data, GetCondition("TOFF"), true, mode);
                }
                else build.GenerateConditionFlagsTag(data, GetCondition("TOFF"), ConditionMode.OffState);

                // Condition slot 1 drives TON and also needs a CND.IDX entry at index 1. If that
                // entry is missing or not enabled, the tag is generated with the plain OffState
                // overload instead of the enabled form.
                if (data.Params.ContainsValue("CND.IDX", 1) && data.Params.GetValueBoolean("CND.ENABLE", 1))
                {
                    ConditionMode mode = ConditionMode.OffState;
                    if (data.Params.ContainsValue("TMR.TON.CONDITION")) mode = (ConditionMode)data.Params.GetValueS32("TMR.TON.CONDITION");
                    build.GenerateConditionFlagsTag(data, GetCondition("TON"), true, mode);
                }
                else build.GenerateConditionFlagsTag(data, GetCondition("TON"), ConditionMode.OffState);

                // Stays 0 when TMR.MODE is absent or -1. FLAGS is then written as 0, the timer is
                // not counted in the analytics, and not even ENABLE is set.
                uint flag = 0;
                if (data.Params.ContainsValue("TMR.MODE"))
                {
                    int mode = data.Params.GetValueS32("TMR.MODE");
                    if (mode != -1)
                    {
                        if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfTMR++;

                        // Mode table: 0 and 3 use ON.TIME only, 1 and 4 use OFF.TIME only, and 2,
                        // 5 and 6 use both. Modes 0–2 set TOUT. Modes 3–5 clear TOUT and set
                        // TOUT.WRK, but only when the version is above 1. Mode 6 sets neither.
                        // Example: mode 4 on version 2 sets OFF.TIME and TOUT.WRK. A mode outside
                        // 0–6 matches no case and sets none of these bits.
                        switch(mode)
                        {
                            case 0:
                                flag = AddFlag(flag, true, "TMR.CFG.TOUT");
                                flag = AddFlag(flag, true, "TMR.CFG.ON.TIME");
                                flag = AddFlag(flag, false, "TMR.CFG.OFF.TIME");
                                if (_version > 1) flag = AddFlag(flag, false, "TMR.CFG.TOUT.WRK");
                                break;
                            case 1:
                                flag = AddFlag(flag, true, "TMR.CFG.TOUT");
                                flag = AddFlag(flag, false, "TMR.CFG.ON.TIME");
                                flag = AddFlag(flag, true, "TMR.CFG.OFF.TIME");
                                if (_version > 1) flag = AddFlag(flag, false, "TMR.CFG.TOUT.WRK");
                                break;
                            case 2:
                                flag = AddFlag(flag, true, "TMR.CFG.TOUT");
                                flag = AddFlag(flag, true, "TMR.CFG.ON.TIME");
                                flag = AddFlag(flag, true, "TMR.CFG.OFF.TIME");
                                if (_version > 1) flag = AddFlag(flag, false, "TMR.CFG.TOUT.WRK");
                                break;
                            case 3:
                                flag = AddFlag(flag, false, "TMR.CFG.TOUT");
                                flag = AddFlag(flag, true, "TMR.CFG.ON.TIME");
                                flag = AddFlag(flag, false, "TMR.CFG.OFF.TIME");
                                if (_version > 1) flag = AddFlag(flag, true, "TMR.CFG.TOUT.WRK");
                                break;
                            case 4:
                                flag = AddFlag(flag, false, "TMR.CFG.TOUT");
                                flag = AddFlag(flag, false, "TMR.CFG.ON.TIME");
                                flag = AddFlag(flag, true, "TMR.CFG.OFF.TIME");
                                if (_version > 1) flag = AddFlag(flag, true, "TMR.CFG.TOUT.WRK");
                                break;
                            case 5:
                                flag = AddFlag(flag, false, "TMR.CFG.TOUT");
                                flag = AddFlag(flag, true, "TMR.CFG.ON.TIME");
                                flag = AddFlag(flag, true, "TMR.CFG.OFF.TIME");
                                if (_version > 1) flag = AddFlag(flag, true, "TMR.CFG.TOUT.WRK");
                                break;
                            case 6:
                                flag = AddFlag(flag, false, "TMR.CFG.TOUT");
                                flag = AddFlag(flag, true, "TMR.CFG.ON.TIME");
                                flag = AddFlag(flag, true, "TMR.CFG.OFF.TIME");
                                if (_version > 1) flag = AddFlag(flag, false, "TMR.CFG.TOUT.WRK");
                                break;
                        }

                        // The REC bit comes from the boolean TMR.FLG.REC parameter through the
                        // AddFlag overload that reads the parameter set.
                        flag = AddFlag(flag, data.Params, "TMR.FLG.REC", "TMR.CFG.REC");

                        // ENABLE is set for every mode other than -1, including values that
                        // matched no switch case.
                        flag = AddFlag(flag, true, "TMR.CFG.ENABLE");
                    }
                }
                // FLAGS is written even when the flag value is 0, so it is always written for
                // non-null data.
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU16Hex(flag));


                // The remaining tags are written only when their parameter exists. Each parameter
                // value is passed to GenerateTag unchanged.
                if (data.Params.ContainsValue("TMR.GROUP")) build.GenerateTag(data, GetTag("TMR.GROUP"), data.Params.GetValue("TMR.GROUP"));
                if (data.Params.ContainsValue("RUN.GROUP")) build.GenerateTag(data, GetTag("RUN.GROUP"), data.Params.GetValue("RUN.GROUP"));
                if (data.Params.ContainsValue("TMR.OFF.TOUT")) build.GenerateTag(data, GetTag("OFF.TOUT"), data.Params.GetValue("TMR.OFF.TOUT"));
                if (data.Params.ContainsValue("TMR.ON.TOUT")) build.GenerateTag(data, GetTag("ON.TOUT"), data.Params.GetValue("TMR.ON.TOUT"));
                // TMR.ACTION indices 0–3 map in order to OFF.ACTION, ON.ACTION, TOUT.OFF.ACTION
                // and TOUT.ON.ACTION.
                if (data.Params.ContainsValue("TMR.ACTION", 0)) build.GenerateTag(data, GetTag("OFF.ACTION"), data.Params.GetValue("TMR.ACTION", 0));
                if (data.Params.ContainsValue("TMR.ACTION", 1)) build.GenerateTag(data, GetTag("ON.ACTION"), data.Params.GetValue("TMR.ACTION", 1));
                if (data.Params.ContainsValue("TMR.ACTION", 2)) build.GenerateTag(data, GetTag("TOUT.OFF.ACTION"), data.Params.GetValue("TMR.ACTION", 2));
                if (data.Params.ContainsValue("TMR.ACTION", 3)) build.GenerateTag(data, GetTag("TOUT.ON.ACTION"), data.Params.GetValue("TMR.ACTION", 3));
            }
        }

    }

    public class CtrlCalendarWrapper : BaseElementWrapper
    {
        private uint _version; //VER
        /// <summary>
        /// The "APP" wrapper through which the calendar's program action tags are addressed. It is
        /// looked up once in the constructor and set to null by Remove. While it is null, both
        /// generate methods write nothing.
        /// </summary>
        private CtrlAppWrapper _applicationWrapper;

        public uint Version
        {
            get { return _version; }
        }

        /// <summary>
        /// Declares the single ENABLE bit, the calendar tags and six control actions. The "APP"
        /// wrapper is looked up after appendActions.
        /// </summary>
        public CtrlCalendarWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            assertFlag("CAL.CFG.ENABLE");
            assertTag("FLAGS");
            assertTag("RUN.GROUP");
            assertTag("LOG.LEVEL");
            assertTag("DAY");
            assertTag("SCHEDULE.START");
            assertTag("SCHEDULE.STOP");

            appendActions();
            _applicationWrapper = (CtrlAppWrapper)_target.GetElementWrapper("APP");

            assertAction("ACTIVATE");
            assertAction("DEACTIVATE");
            assertAction("ENABLE");
            assertAction("DISABLE");
            assertAction("OFF");
            assertAction("ON");
        }

        /// <summary>
        /// Writes FLAGS as 0. When unused tags are built, it also writes zeros for the group, log
        /// level and schedule tags, for the four program action tags (programs 0 and 1, OFF and ON,
        /// keyed by this calendar's Index), and for every day/set start and stop slot.
        /// </summary>
        public override void GenerateDefaultTags(ProjectBuild build)
        {
            if (_applicationWrapper != null)
            {
                build.GenerateTag(null, GetTag("FLAGS"), DataHelper.ParamU16Hex(0));

                if (build.Settings.IsBuildUnusedTags)
                {
                    build.GenerateTag(null, GetTag("RUN.GROUP"), DataHelper.ParamU8Hex(0));
                    build.GenerateTag(null, GetTag("LOG.LEVEL"), DataHelper.ParamU8Hex(0));
                    build.GenerateTag(null, GetTag("SCHEDULE.START"), DataHelper.ParamS32(0));
                    build.GenerateTag(null, GetTag("SCHEDULE.STOP"), DataHelper.ParamS32(0));
                    build.GenerateTag(null, _applicationWrapper.GetProgramTag(0, "OFF.ACTION", Index), DataHelper.ParamU32(0));
                    build.GenerateTag(null, _applicationWrapper.GetProgramTag(0, "ON.ACTION", Index), DataHelper.ParamU32(0));
                    build.GenerateTag(null, _applicationWrapper.GetProgramTag(1, "OFF.ACTION", Index), DataHelper.ParamU32(0));
                    build.GenerateTag(null, _applicationWrapper.GetProgramTag(1, "ON.ACTION", Index), DataHelper.ParamU32(0));

                    // Produces two tags for each day/set pair. For example, if the target reports
                    // 7 weekdays and 2 sets per day, this loop writes 28 tags.
                    for (int i = 0; i < _target.WEEKDAY_LENGTH; i++)
                    {
                        for (int j = 0; j < _target.WEEKDAY_SET_LENGTH;j++)
                        {
                            build.GenerateTag(null, GetTag("DAY", i, "SET", j, "START"), DataHelper.ParamU16Hex(0));
                            build.GenerateTag(null, GetTag("DAY", i, "SET", j, "STOP"), DataHelper.ParamU16Hex(0));

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes FLAGS, the optional tags whose parameters exist, and the four program actions,
        /// then writes every day/set start and stop slot. It returns without writing if either the
        /// "APP" wrapper or the data is null.
        /// </summary>
        public override void GenerateTags(ProjectBuild build, Seal.Elements.IElementData data)
        {
            if (_applicationWrapper != null)
            {
                if (data != null)
                {
                    // Only calendars with CAL.FLG.ENABLE are counted, and ENABLE is written into
                    // FLAGS only for those calendars.
                    if (build.DebugAnalytics != null && data.Params.GetValueBoolean("CAL.FLG.ENABLE")) build.DebugAnalytics.CountOfCAL++;

                    uint flag = 0;
                    // FLAGS carries only the ENABLE bit, taken from the CAL.FLG.ENABLE parameter.
                    flag = AddFlag(flag, data.Params.GetValueBoolean("CAL.FLG.ENABLE"), "CAL.CFG.ENABLE");
                    build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU16Hex(flag));

                    if (data.Params.ContainsValue("RUN.GROUP")) build.GenerateTag(data, GetTag("RUN.GROUP"), data.Params.GetValue("RUN.GROUP"));                        
                    if (data.Params.ContainsValue("LOG.LEVEL")) build.GenerateTag(data, GetTag("LOG.LEVEL"), data.Params.GetValue("LOG.LEVEL"));
                    if (data.Params.ContainsValue("SCHEDULE.START")) build.GenerateTag(data, GetTag("SCHEDULE.START"), data.Params.GetValue("SCHEDULE.START"));
                    if (data.Params.ContainsValue("SCHEDULE.STOP")) build.GenerateTag(data, GetTag("SCHEDULE.STOP"), data.Params.GetValue("SCHEDULE.STOP"));
                    // CAL.ACTION indices 0–3 map to program 0 OFF and ON, then program 1 OFF and
                    // ON. The "APP" wrapper resolves each of these for this calendar's Index.
                    if (data.Params.ContainsValue("CAL.ACTION", 0)) build.GenerateTag(data, _applicationWrapper.GetProgramTag(0, "OFF.ACTION", Index), data.Params.GetValue("CAL.ACTION", 0));
                    if (data.Params.ContainsValue("CAL.ACTION", 1)) build.GenerateTag(data, _applicationWrapper.GetProgramTag(0, "ON.ACTION", Index), data.Params.GetValue("CAL.ACTION", 1));
                    if (data.Params.ContainsValue("CAL.ACTION", 2)) build.GenerateTag(data, _applicationWrapper.GetProgramTag(1, "OFF.ACTION", Index), data.Params.GetValue("CAL.ACTION", 2));
                    if (data.Params.ContainsValue("CAL.ACTION", 3)) build.GenerateTag(data, _applicationWrapper.GetProgramTag(1, "ON.ACTION", Index), data.Params.GetValue("CAL.ACTION", 3));

                    // Unlike the other fields, the day/set slots are written for every pair
                    // without a presence check. Each one takes whatever GetValue returns for
                    // CAL.DAY i SET j START or STOP.
                    for (int i = 0; i < _target.WEEKDAY_LENGTH; i++)
                    {
                        for (int j = 0; j < _target.WEEKDAY_SET_LENGTH; j++)
                        {
                            build.GenerateTag(data, GetTag("DAY", i, "SET", j, "START"), data.Params.GetValue("CAL.DAY", i, "SET", j, "START"));
                            build.GenerateTag(data, GetTag("DAY", i, "SET", j, "STOP"), data.Params.GetValue("CAL.DAY", i, "SET", j, "STOP"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base removal first and then drops the reference to the "APP" wrapper. Any later
        /// generate call on this calendar then writes nothing.
        /// </summary>
        public override void Remove()
        {
            base.Remove();
            _applicationWrapper = null;
        }
    }

    public class CtrlXVarTagFilterWrapper : BaseElementWrapper
    {
        /// <summary>
        /// The "APP" wrapper that supplies the filter map tags and parameter map addresses. It can
        /// be null after construction and is looked up again on each generate call while it stays
        /// null.
        /// </summary>
        CtrlAppWrapper _applicationWrapper;

        public CtrlXVarTagFilterWrapper(TargetRtuWrapper target, RtuObject obj)
            : base(target, obj)
        {
            assertTag("FLAGS");
            assertTag("FUN");
            assertTag("FORMAT");
            assertTag("DATA.TYPE");
            appendActions();
            appendConditions();
            _applicationWrapper = (CtrlAppWrapper)_target.GetElementWrapper("APP");
        }

        /// <summary>
        /// An overload that takes the filter; it does not override the two-argument GenerateTags.
        /// Nothing is written unless the "APP" wrapper can be found and both the data and the
        /// filter are non-null.
        /// </summary>
        public void GenerateTags(ProjectBuild build, Seal.Elements.IElementData data, XVarInputFilter filter)
        {
            // This retry lets a filter built before the "APP" wrapper existed still generate tags
            // later.
            if (_applicationWrapper == null) _applicationWrapper = (CtrlAppWrapper)_target.GetElementWrapper("APP");
            if (_applicationWrapper != null && data != null && filter != null)
            {
                // NONE writes its zeroed tags only when unused tags are built. SCL, AVG and DLT
                // always write. Any other function key writes nothing.
                switch(filter.SelectedFunctionKeyCode)
                {
                    case ModbusFilterKey.NONE:
                        if (build.Settings.IsBuildUnusedTags) generateNone(build, data, filter);
                        break;
                    case ModbusFilterKey.SCL:
                        generateScale(build, data, filter);
                        break;
                    case ModbusFilterKey.AVG:
                        generateAverage(build, data, filter);
                        break;
                    case ModbusFilterKey.DLT:
                        generateDelta(build, data, filter);
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the "APP" reference before running the base removal, the reverse of the
        /// calendar's order.
        /// </summary>
        public override void Remove()
        {
            _applicationWrapper = null;
            base.Remove();
        }

        /// <summary>
        /// Writes the filter's function code, fixes DATA.TYPE at 1 and zeroes FLAGS, FORMAT and all
        /// four 16-bit filter map slots for this filter's Index.
        /// </summary>
        private void generateNone(ProjectBuild build, Seal.Elements.IElementData data, XVarInputFilter filter)
        {
            build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(filter.SelectedFunctionCode));
            build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(1));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 0), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 1), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 2), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 3), DataHelper.ParamU16Hex(0));
        }

        /// <summary>
        /// Writes the first parameter as weight into map slots 0–1 and the second as offset into
        /// slots 2–3. Each value is split by ModbusHelper into two 16-bit registers. The integer
        /// and float branches also publish a map address at slots 0 and 2, at the start of each
        /// pair.
        /// </summary>
        private void generateScale(ProjectBuild build, Seal.Elements.IElementData data, XVarInputFilter filter)
        {
            build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(filter.SelectedFunctionCode));
            build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(filter.SelectedTypeCode));

            if (filter.SelectedType.IsUnsigned)
            {
                int[] regs = new int[2];
                // Unsigned weights are stored as fixed point scaled by 10000. For example, a
                // weight of 1.5 becomes 15000, and that value is split into regs[0] and regs[1].
                // The offset on the next call is truncated to a whole number without scaling.
                ModbusHelper.SetRegU32((uint)(filter.SelectedParam1 * 10000), regs);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 0), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 1), DataHelper.ParamU16Hex((uint)regs[1]));

                ModbusHelper.SetRegU32((uint)(filter.SelectedParam2), regs);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 2), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 3), DataHelper.ParamU16Hex((uint)regs[1]));

                // Publishes the weight and offset parameters as U32 map addresses. Each is
                // labelled "<data label>_<filter label>_WGT" or "_OFFSET", with a description from
                // the FormatProcessFilterParamMapAddress resource.
                build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(filter.Index, 0), PointDataTypeKey.U32, string.Format("{0}_{1}_WGT", data.Label, filter.Label),
                    string.Format(Seal.Properties.Resources.FormatProcessFilterParamMapAddress, data.Label, filter.Label, "Weight"), data.Name);
                build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(filter.Index, 2), PointDataTypeKey.U32, string.Format("{0}_{1}_OFFSET", data.Label, filter.Label),
                    string.Format(Seal.Properties.Resources.FormatProcessFilterParamMapAddress, data.Label, filter.Label, "Offset"), data.Name);
            }
            else if (filter.SelectedType.IsSigned)
            {
                int[] regs = new int[2];
                // Same scaling as the unsigned branch, but through an int cast, so a weight of
                // -0.25 becomes -2500 before it is split into registers.
                ModbusHelper.SetRegU32((int)(filter.SelectedParam1 * 10000), regs);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 0), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 1), DataHelper.ParamU16Hex((uint)regs[1]));

                ModbusHelper.SetRegU32((int)(filter.SelectedParam2), regs);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 2), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 3), DataHelper.ParamU16Hex((uint)regs[1]));

                build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(filter.Index, 0), PointDataTypeKey.S32, string.Format("{0}_{1}_WGT", data.Label, filter.Label),
                    string.Format(Seal.Properties.Resources.FormatProcessFilterParamMapAddress, data.Label, filter.Label, "Weight"), data.Name);
                build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(filter.Index, 2), PointDataTypeKey.S32, string.Format("{0}_{1}_OFFSET", data.Label, filter.Label),
                    string.Format(Seal.Properties.Resources.FormatProcessFilterParamMapAddress, data.Label, filter.Label, "Offset"), data.Name);
            }
            else //F32
            {
                int[] regs = new int[2];
                // Float filters store the raw parameters as F32 register pairs with no scaling,
                // and their map addresses are published as F32.
                ModbusHelper.SetRegF32((float)filter.SelectedParam1, regs);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 0), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 1), DataHelper.ParamU16Hex((uint)regs[1]));

                ModbusHelper.SetRegF32((float)filter.SelectedParam2, regs);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 2), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 3), DataHelper.ParamU16Hex((uint)regs[1]));

                build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(filter.Index, 0), PointDataTypeKey.F32, string.Format("{0}_{1}_WGT", data.Label, filter.Label),
                    string.Format(Seal.Properties.Resources.FormatProcessFilterParamMapAddress, data.Label, filter.Label, "Weight"), data.Name);
                build.AddMapAddress(false, _applicationWrapper.GetParamMapTagAddress(filter.Index, 2), PointDataTypeKey.F32, string.Format("{0}_{1}_OFFSET", data.Label, filter.Label),
                    string.Format(Seal.Properties.Resources.FormatProcessFilterParamMapAddress, data.Label, filter.Label, "Offset"), data.Name);
            }
        }

        /// <summary>
        /// Writes both parameters as F32 register pairs into map slots 0–1 and 2–3, whatever the
        /// selected data type. It then publishes the two parameter map addresses as U32 with SIZE
        /// and SUM labels, passing true as the first AddMapAddress argument, where the scale filter
        /// passes false.
        /// </summary>
        private void generateAverage(ProjectBuild build, Seal.Elements.IElementData data, XVarInputFilter filter)
        {
            build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(filter.SelectedFunctionCode));
            build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(filter.SelectedTypeCode));

            int[] regs = new int[2];
            ModbusHelper.SetRegF32((float)filter.SelectedParam1, regs);
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 0), DataHelper.ParamU16Hex((uint)regs[0]));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 1), DataHelper.ParamU16Hex((uint)regs[1]));

            ModbusHelper.SetRegF32((float)filter.SelectedParam2, regs);
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 2), DataHelper.ParamU16Hex((uint)regs[0]));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 3), DataHelper.ParamU16Hex((uint)regs[1]));

            build.AddMapAddress(true, _applicationWrapper.GetParamMapTagAddress(filter.Index, 0), PointDataTypeKey.U32, string.Format("{0}_{1}_SIZE", data.Label, filter.Label),
                    string.Format(Seal.Properties.Resources.FormatProcessFilterParamMapAddress, data.Label, filter.Label, " Moving Buffer Size"), data.Name);
            build.AddMapAddress(true, _applicationWrapper.GetParamMapTagAddress(filter.Index, 2), PointDataTypeKey.U32, string.Format("{0}_{1}_SUM", data.Label, filter.Label),
                    string.Format(Seal.Properties.Resources.FormatProcessFilterParamMapAddress, data.Label, filter.Label, "Moving Average Summatory"), data.Name);
        }

        /// <summary>
        /// Writes the function and type codes like the other filters, but zeroes all four map slots
        /// and publishes no map addresses.
        /// </summary>
        private void generateDelta(ProjectBuild build, Seal.Elements.IElementData data, XVarInputFilter filter)
        {
            build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(filter.SelectedFunctionCode));
            build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(filter.SelectedTypeCode));
            
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 0), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 1), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 2), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, 3), DataHelper.ParamU16Hex(0));
     
        }
    }
}
