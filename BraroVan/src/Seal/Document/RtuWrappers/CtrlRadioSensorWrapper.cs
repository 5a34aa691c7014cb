/*
 * Maps one radio sensor's settings onto RTU tags. The constructor reads the version, names the
 * flags, six points and value tags, registers the points with their units, and starts hidden; Show
 * and Hide switch visibility only on a change. GenerateTags, given the sensor's RadioSensor model,
 * writes point labels and per-point log and publish bits, then the sensor option bits, a format
 * byte, a scaling or weight pair, the thresholds, the on and off temperatures and the condition
 * flags. Before any tag it also copies the document's Fahrenheit setting into the model.
 */
using Seal.Elements;
using Seal.Document.Radio;
using Seal.Rtu;
using Seal.Workspace;
using System;
using System.Collections.Generic;

namespace Seal.Document.RtuWrappers
{
    public class CtrlRadioSensorWrapper : BaseElementWrapper
    {
        private UInt32 _version;
        public UInt32 Version { get { return _version; } }

        public CtrlRadioSensorWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            _version = _object.GetOptionValue("VER");

            assertFlag("AIR.CFG.TEMP");
            assertFlag("AIR.CFG.HVAC");
            assertFlag("AIR.CFG.ALM.TEMP");
            assertFlag("AIR.CFG.ALM.TAMPER");
            assertFlag("AIR.CFG.ALM.LOWBAT");
            assertFlag("AIR.CFG.ALM.FAIL");
            assertFlag("AIR.CFG.LOG.IN0");
            assertFlag("AIR.CFG.LOG.IN1");
            assertFlag("AIR.CFG.LOG.LOWBAT");
            assertFlag("AIR.CFG.LOG.TAMPER");
            assertFlag("AIR.CFG.LOG.TEMP");
            assertFlag("AIR.CFG.LOG.VAR");
            assertFlag("AIR.CFG.LOG.IN0");
            assertFlag("AIR.CFG.PUB.IN1");
            assertFlag("AIR.CFG.PUB.LOWBAT");
            assertFlag("AIR.CFG.PUB.TAMPER");
            assertFlag("AIR.CFG.PUB.TEMP");
            assertFlag("AIR.CFG.PUB.VAR");
            assertFlag("AIR.CFG.ENABLE");

            assertPoint("IN0");
            assertPoint("IN1");
            assertPoint("LOWBAT");
            assertPoint("TAMPER");
            assertPoint("TEMP");
            assertPoint("VAR");

            assertTag("FLAGS");
            assertTag("FORMAT");
            assertTag("FAIL.RETRIES");
            assertTag("VALUE.M");
            assertTag("VALUE.Q");
            assertTag("VALUE.MAX");
            assertTag("VALUE.MIN");
            assertTag("VALUE.DELTA");

            appendActions();
            appendConditions();

            appendPoint("IN0", 0, "State");
            appendPoint("IN1", 0, "State");
            appendPoint("LOWBAT", 0, "State");
            appendPoint("TAMPER", 0, "State");
            appendPoint("TEMP", 1, "°C");
            appendPoint("VAR", 1, "Unit");

            //hidden by default
            _isVisible = false;
            // Pushes the hidden state directly, since Hide would skip updateVisible with the field
            // already false.
            updateVisible(false);
        }
        public void Show()
        {
            if (!_isVisible)
            {
                _isVisible = true;
                updateVisible(true);
            }
        }
        public void Hide()
        {
            if (_isVisible)
            {
                _isVisible = false;
                updateVisible(false);
            }
        }
        public override void GenerateDefaultTags(ProjectBuild build)
        {
            // Only FLAGS gets a default, written as an 8-bit hex zero, whereas GenerateTags writes
            // FLAGS as 32-bit hex.
            build.GenerateTag(null, GetTag("FLAGS"), DataHelper.ParamU8Hex(0));
        }
        /// <summary>
        /// Not an override: it takes the RadioSensor model as a third argument and does nothing if
        /// any of the three arguments is null.
        /// </summary>
        public void GenerateTags(ProjectBuild build, IElementData data, RadioSensor tag)
        {
            if (build != null && data != null && tag != null)
            {
                UInt32 flags = 0;
  
                // Mutates the passed model, copying the document's Fahrenheit preference into it
                // before any tag is written.
                tag.IsTemperatureFahrenheit = build.Document.ApplicationSettings.IsFahrenheit;

                //points
                BasePointWrapper point;
                // For each point found, its label tag is written and its log and publish bits are
                // added; an absent point adds neither.
                point = GetPoint("IN0");
                if (point != null)
                {
                    build.GeneratePointLabelTag(data, point);
                    flags = AddFlag(flags, point.IsLogEnabled, "AIR.CFG.LOG.IN0");
                    flags = AddFlag(flags, point.IsPublishEnabled, "AIR.CFG.PUB.IN0");
                }
                point = GetPoint("IN1");
                if (point != null)
                {
                    build.GeneratePointLabelTag(data, point);
                    flags = AddFlag(flags, point.IsLogEnabled, "AIR.CFG.LOG.IN1");
                    flags = AddFlag(flags, point.IsPublishEnabled, "AIR.CFG.PUB.IN1");
                }

                point = GetPoint("LOWBAT");
                if (point != null)
                {
                    build.GeneratePointLabelTag(data, point);
                    flags = AddFlag(flags, point.IsLogEnabled, "AIR.CFG.LOG.LOWBAT");
                    flags = AddFlag(flags, point.IsPublishEnabled, "AIR.CFG.PUB.LOWBAT");
                }
                point = GetPoint("TAMPER");
                if (point != null)
                {
                    build.GeneratePointLabelTag(data, point);
                    flags = AddFlag(flags, point.IsLogEnabled, "AIR.CFG.LOG.TAMPER");
                    flags = AddFlag(flags, point.IsPublishEnabled, "AIR.CFG.PUB.TAMPER");
                }
                point = GetPoint("TEMP");
                if (point != null)
                {
                    build.GeneratePointLabelTag(data, point);
                    flags = AddFlag(flags, point.IsLogEnabled, "AIR.CFG.LOG.TEMP");
                    flags = AddFlag(flags, point.IsPublishEnabled, "AIR.CFG.PUB.TEMP");
                }
                point = GetPoint("VAR");
                if (point != null) 
                {
                    build.GeneratePointLabelTag(data, point);
                    flags = AddFlag(flags, point.IsLogEnabled, "AIR.CFG.LOG.VAR");
                    flags = AddFlag(flags, point.IsPublishEnabled, "AIR.CFG.PUB.VAR");
                }

                //flags
                flags = AddFlag(flags, tag.IsTemperatureEnabled, "AIR.CFG.TEMP");
                // Sensor option bits come from the model's switches with ENABLE added last; the
                // whole mask is written once as 32-bit hex.
                flags = AddFlag(flags, tag.IsHvacEnabled, "AIR.CFG.HVAC");
                flags = AddFlag(flags, tag.IsAlarmTemperatureEnabled, "AIR.CFG.ALM.TEMP");
                flags = AddFlag(flags, tag.IsAlarmTamperEnabled, "AIR.CFG.ALM.TAMPER");
                flags = AddFlag(flags, tag.IsAlarmLowbatEnabled, "AIR.CFG.ALM.LOWBAT");
                flags = AddFlag(flags, tag.IsAlarmFailEnabled, "AIR.CFG.ALM.FAIL");

                flags = AddFlag(flags, tag.IsEnabled, "AIR.CFG.ENABLE");
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU32Hex(flags));

                //format
                UInt32 format = (UInt32)(tag.SelectedDecimals & 0x7F);
                // The format byte keeps the decimal count in the low 7 bits and uses bit 7 for the
                // UT switch; e.g. 2 decimals with UT on gives 0x82, and 130 decimals would be
                // masked down to 2.
                if (tag.IsUTEnabled) format = format | 0x80;
                build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(format));

                //values
                if (tag.IsVisibleCNT)
                {
                    // Counter mode writes the weight as M and 0 as Q; this branch wins if both the
                    // counter and analog modes report visible.
                    build.GenerateTag(data, GetTag("VALUE.M"), DataHelper.ParamS32(tag.SelectedWeight));
                    build.GenerateTag(data, GetTag("VALUE.Q"), DataHelper.ParamS32(0));
                }
                else if (tag.IsVisibleAIN)
                {
                    // Analog mode fits a line through (x1,y1) and (x2,y2), with m the slope and q
                    // the intercept; for x1=4, x2=20, y1=0, y2=100 this gives m=6.25 and q=-25,
                    // written as M=62500 and Q=-25.
                    decimal x1 = (decimal)tag.SelectedInputP1;
                    decimal x2 = (decimal)tag.SelectedInputP2;
                    decimal y1 = (decimal)tag.SelectedScaledP1;
                    decimal y2 = (decimal)tag.SelectedScaledP2;
                    decimal m = 1;
                    decimal q = 0;
                    // Equal input points would divide by zero, so the identity scale m=1, q=0 is
                    // kept, which writes M=10000 and Q=0.
                    if (x1 != x2)
                    {
                        m = (y2 - y1) / (x2 - x1);
                        q = y1 - (x1 * (y2 - y1) / (x2 - x1));
                    }
                    // M carries four implied decimals; both casts truncate toward zero, so q=-25.7
                    // becomes -25, and a value outside the Int32 range makes the decimal cast
                    // throw OverflowException.
                    build.GenerateTag(data, GetTag("VALUE.M"), DataHelper.ParamS32((int)(m * 10000)));
                    build.GenerateTag(data, GetTag("VALUE.Q"), DataHelper.ParamS32((int)q));
                }
                else
                {
                    // Neither counter nor analog mode: both scaling values are written as zero.
                    build.GenerateTag(data, GetTag("VALUE.M"), DataHelper.ParamS32(0));
                    build.GenerateTag(data, GetTag("VALUE.Q"), DataHelper.ParamS32(0));
                }
                // Retries and the three thresholds are passed through as signed 32-bit values,
                // with no scaling.
                build.GenerateTag(data, GetTag("FAIL.RETRIES"), DataHelper.ParamS32(tag.FailRetries));
                build.GenerateTag(data, GetTag("VALUE.MAX"), DataHelper.ParamS32(tag.MaxThreshold));
                build.GenerateTag(data, GetTag("VALUE.MIN"), DataHelper.ParamS32(tag.MinThreshold));
                build.GenerateTag(data, GetTag("VALUE.DELTA"), DataHelper.ParamS32(tag.DeltaThreshold));

                // The on and off temperatures go out as signed 16-bit values.
                build.GenerateTag(data, GetTag("TEMP.ON"), DataHelper.ParamS16(tag.TemperatureOn));
                build.GenerateTag(data, GetTag("TEMP.OFF"), DataHelper.ParamS16(tag.TemperatureOff));

                //conditions
                ConditionMode defmode = ConditionMode.IgnoreState;
                // All five condition flag tags use IgnoreState as their default mode.
                build.GenerateConditionFlagsTag(data, GetCondition("ALM"), defmode);
                build.GenerateConditionFlagsTag(data, GetCondition("MAX"), defmode);
                build.GenerateConditionFlagsTag(data, GetCondition("MIN"), defmode);
                build.GenerateConditionFlagsTag(data, GetCondition("TAMPER"), defmode);
                build.GenerateConditionFlagsTag(data, GetCondition("TEMP"), defmode);
            }
        }

        public override void Clean()
        {
            base.Clean();
        }

        public override void Remove()
        {
            base.Remove();
        }

    }
}
