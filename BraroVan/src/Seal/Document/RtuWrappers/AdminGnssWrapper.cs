/*
 * Turns a GNSS configuration model into the tag values an RTU build writes for the position
 * object. The constructor reads the object's version, names the flags, points, tags and alarm
 * condition it relies on through the base assert helpers, registers the four position points, and
 * leaves the wrapper hidden until Show is called. GenerateTags packs the per-point log and publish
 * settings plus the tracking and secure options into one 32-bit FLAGS mask. It then writes the
 * delay and alert-threshold tags, the point labels and the ALM condition flags.
 */
using Seal.Document.Admin;
using Seal.Document.Data;
using Seal.Elements;
using Seal.Rtu;
using Seal.Workspace;
using System;

namespace Seal.Document.RtuWrappers
{
    public class AdminGnssWrapper : BaseElementWrapper
    {
        /// <summary>
        /// Read once in the constructor from the object's VER option; nothing in this class changes
        /// it afterwards.
        /// </summary>
        private UInt32 _version;
        public UInt32 Version { get { return _version; } }

        public const decimal DEFAULT_BOUNDARY_RADIUS = (decimal)0.5;
        public const decimal DEFAULT_SPEED_THRESHOLD = 50;

        public bool OPTION_MQTT { get { return _option_MQTT; } }
        /// <summary>
        /// Initialised true and not reassigned in this class, so the PUB flags are asserted in the
        /// constructor and the publish bits are computed in GenerateTags; the same field guards
        /// both places, keeping the asserted names and the built mask in step.
        /// </summary>
        private bool _option_MQTT = true;
        public AdminGnssWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            _version = _object.GetOptionValue("VER");

            assertFlag("GNSS.CFG.LOG.LAT");
            assertFlag("GNSS.CFG.LOG.LON");
            assertFlag("GNSS.CFG.LOG.SPEED");
            assertFlag("GNSS.CFG.LOG.DELTA");
            // Publish flags are asserted only under the same MQTT switch that guards the PUB bits
            // in GenerateTags.
            if (_option_MQTT)
            {
                assertFlag("GNSS.CFG.PUB.LAT");
                assertFlag("GNSS.CFG.PUB.LON");
                assertFlag("GNSS.CFG.PUB.SPEED");
                assertFlag("GNSS.CFG.PUB.DELTA");
            }
            assertFlag("GNSS.CFG.TRACK");
            assertFlag("GNSS.CFG.TRACK.ALM");
            assertFlag("GNSS.CFG.TRACK.SMS");
            assertFlag("GNSS.CFG.TRACK.EMAIL");
            assertFlag("GNSS.CFG.TRACK.PUBLISH");
            assertFlag("GNSS.CFG.TRACK.SD");
            assertFlag("GNSS.CFG.LOCK");
            assertFlag("GNSS.CFG.SECURE");

            assertPoint("LAT");
            assertPoint("LON");
            assertPoint("SPEED");
            assertPoint("DELTA");

            assertTag("FLAGS");
            assertTag("REFRESH.DELAY");
            assertTag("TRACK.DELAY");
            assertTag("ALERT.DELAY");
            assertTag("ALERT.RADIUS");
            assertTag("ALERT.SPEED");

            assertCondition("ALM");

            appendActions();
            appendConditions();

            appendPoint("LAT", 5, "°");
            appendPoint("LON", 5, "°");
            appendPoint("SPEED", 5, "Km/h");
            appendPoint("DELTA", 5, "Km");

            //hidden by default
            _isVisible = false;
            // Pushes the hidden state directly instead of calling Hide, because Hide acts only
            // when _isVisible is true and the field has just been cleared.
            updateVisible(false);
        }
        public void Show()
        {
            // Guarded so updateVisible runs only on a real change; repeated Show calls do nothing.
            if (!_isVisible)
            {
                _isVisible = true;
                updateVisible(true);
            }
        }
        public void Hide()
        {
            // Same guard as Show: Hide on an already hidden wrapper does nothing.
            if (_isVisible)
            {
                _isVisible = false;
                updateVisible(false);
            }
        }
        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // A direct cast: null passes through to the null check below, while data of another
            // type throws InvalidCastException instead of being skipped.
            ReferenceGnssData ed = (ReferenceGnssData)data;
            if (ed != null && ed.Model != null)
            {
                // The mask starts empty and each AddFlag call returns the mask to carry forward; a
                // point missing from the object adds neither its log nor its publish bit.
                UInt32 flags = 0;
                BasePointWrapper point;
                point = GetPoint("LAT");
                if (point != null)
                {
                    if (_option_MQTT) flags = AddFlag(flags, point.IsPublishEnabled, "GNSS.CFG.PUB.LAT");
                    flags = AddFlag(flags, point.IsLogEnabled, "GNSS.CFG.LOG.LAT");
                }
                point = GetPoint("LON");
                if (point != null)
                {
                    if (_option_MQTT) flags = AddFlag(flags, point.IsPublishEnabled, "GNSS.CFG.PUB.LON");
                    flags = AddFlag(flags, point.IsLogEnabled, "GNSS.CFG.LOG.LON");
                }
                point = GetPoint("SPEED");
                if (point != null)
                {
                    if (_option_MQTT) flags = AddFlag(flags, point.IsPublishEnabled, "GNSS.CFG.PUB.SPEED");
                    flags = AddFlag(flags, point.IsLogEnabled, "GNSS.CFG.LOG.SPEED");
                }
                point = GetPoint("DELTA");
                if (point != null)
                {
                    if (_option_MQTT) flags = AddFlag(flags, point.IsPublishEnabled, "GNSS.CFG.PUB.DELTA");
                    flags = AddFlag(flags, point.IsLogEnabled, "GNSS.CFG.LOG.DELTA");
                }
                // Track mode fans out into several bits: any mode but Off sets TRACK, and the
                // matching mode bit is set with it, e.g. Email gives TRACK and TRACK.EMAIL while
                // Off gives neither. TRACK.ALM follows its own switch, whatever the mode.
                flags = AddFlag(flags, ed.Model.Track != GnssTrackMode.Off, "GNSS.CFG.TRACK");
                flags = AddFlag(flags, ed.Model.IsTrackAlertEnabled, "GNSS.CFG.TRACK.ALM");
                flags = AddFlag(flags, ed.Model.Track == GnssTrackMode.Sms, "GNSS.CFG.TRACK.SMS");
                flags = AddFlag(flags, ed.Model.Track == GnssTrackMode.Email, "GNSS.CFG.TRACK.EMAIL");
                flags = AddFlag(flags, ed.Model.Track == GnssTrackMode.Publish, "GNSS.CFG.TRACK.PUBLISH");
                flags = AddFlag(flags, ed.Model.Track == GnssTrackMode.Sd, "GNSS.CFG.TRACK.SD");
                flags = AddFlag(flags, ed.Model.IsSecureEnabled, "GNSS.CFG.SECURE");
                // Written once as unsigned 32-bit hex, after every bit has been added.
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU32Hex(flags));
                // Each delay in seconds is cast to UInt32 and written as a 16-bit parameter.
                build.GenerateTag(data, GetTag("REFRESH.DELAY"), DataHelper.ParamU16((UInt32)ed.Model.RefreshDelaySeconds));
                build.GenerateTag(data, GetTag("TRACK.DELAY"), DataHelper.ParamU16((UInt32)ed.Model.TrackDelaySeconds));
                build.GenerateTag(data, GetTag("ALERT.DELAY"), DataHelper.ParamU16((UInt32)ed.Model.AlertDelaySeconds));
                // A disabled radius is written as 0.0 rather than left out, so the tag is present
                // either way; the enabled value is narrowed to float.
                if (ed.Model.IsAlertRadiusEnabled) build.GenerateTag(data, GetTag("ALERT.RADIUS"), DataHelper.ParamF32((float)ed.Model.AlertRadius));
                else build.GenerateTag(data, GetTag("ALERT.RADIUS"), DataHelper.ParamF32(0.0F));
                // The speed threshold follows the same rule: 0.0 when disabled, otherwise the
                // model's value as float.
                if (ed.Model.IsAlertSpeedEnabled) build.GenerateTag(data, GetTag("ALERT.SPEED"), DataHelper.ParamF32((float)ed.Model.AlertSpeed));
                else build.GenerateTag(data, GetTag("ALERT.SPEED"), DataHelper.ParamF32(0.0F));
                build.GeneratePointLabelTag(data, GetPoint("LAT"));
                build.GeneratePointLabelTag(data, GetPoint("LON"));
                build.GeneratePointLabelTag(data, GetPoint("SPEED"));
                build.GeneratePointLabelTag(data, GetPoint("DELTA"));
                // The ALM condition flags use OffState as their default mode.
                build.GenerateConditionFlagsTag(data, GetCondition("ALM"), ConditionMode.OffState);
            }
        }
    }
}
