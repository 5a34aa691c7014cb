/*
 * Wraps an RTU object for the GPS admin element and turns its reference data into generated tags.
 * The constructor reads the version and the MQTT option, then asserts and appends the flags,
 * points, tags and condition it needs. It then adds the four GPS points and starts hidden. Show
 * and Hide call updateVisible only when the state actually changes. GenerateTags packs point log
 * and publish settings and model settings into one 32-bit flags word, emits the delay, radius and
 * speed parameters, and adds the point label and alarm condition tags.
 */
using System;
using Seal.Rtu;
using System.Windows.Forms;
using Seal.Workspace;
using SealLogger;
using IxvaBex;
using Seal.Document.Data;
using Seal.Elements;
using Seal.Document.Admin;

namespace Seal.Document.RtuWrappers
{
    public class AdminGpsWrapper : BaseElementWrapper
    {
        #region Constants

        public static readonly decimal DEFAULT_BOUNDARY_RADIUS = 0.5M;
        public static readonly decimal DEFAULT_SPEED_THRESHOLD = 50M;

        #endregion

        #region Properties

        /// <summary>
        /// Set once from the object's "VER" option value in the constructor and exposed read-only
        /// afterwards.
        /// </summary>
        private uint _version;
        public uint Version
        {
            get { return _version; }
        }

        /// <summary>
        /// Fixed at construction from whether the "MQTT" option is defined on the object; it gates
        /// both asserting and setting the four GPS.CFG.PUB flags.
        /// </summary>
        private bool _option_MQTT;
        public bool OPTION_MQTT
        {
            get { return _option_MQTT; }
        }

        #endregion

        #region Constructor

        public AdminGpsWrapper(Seal.Workspace.TargetRtuWrapper target, Seal.Rtu.RtuObject obj)
            : base(target, obj)
        {
            _version = _object.GetOptionValue("VER");
            _option_MQTT = _object.IsOptionDefined("MQTT");

            assertFlag("GPS.CFG.LOG.LAT");
            assertFlag("GPS.CFG.LOG.LON");
            assertFlag("GPS.CFG.LOG.SPEED");
            assertFlag("GPS.CFG.LOG.DELTA");
            // The publish flags are asserted only with MQTT, matching GenerateTags, which sets
            // them only under the same option.
            if (_option_MQTT)
            {
                assertFlag("GPS.CFG.PUB.LAT");
                assertFlag("GPS.CFG.PUB.LON");
                assertFlag("GPS.CFG.PUB.SPEED");
                assertFlag("GPS.CFG.PUB.DELTA");
            }
            assertFlag("GPS.CFG.TRACK");
            assertFlag("GPS.CFG.TRACK.ALM");
            assertFlag("GPS.CFG.TRACK.SMS");
            assertFlag("GPS.CFG.TRACK.EMAIL");
            assertFlag("GPS.CFG.TRACK.SD");
            assertFlag("GPS.CFG.TRACK.DEBUG");
            assertFlag("GPS.CFG.EXT");
            assertFlag("GPS.CFG.LOCK");
            assertFlag("GPS.CFG.SECURE");
            assertFlag("GPS.CFG.ENABLE");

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

            //Add forms
            appendPoint("LAT", 5, "°");
            appendPoint("LON", 5, "°");
            appendPoint("SPEED", 5, "Km/h");
            appendPoint("DELTA", 5, "Km");

            // The field is set before updateVisible(false) so that a later Show() sees a hidden
            // state and takes its branch.
            _isVisible = false;
            updateVisible(false);
        }

        #endregion

        #region Visible

        public void Show()
        {
            // The guard skips the updateVisible call when visibility is already in the requested
            // state, so repeated Show calls do nothing.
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

        #endregion

        #region Generation

        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // An explicit cast throws if data is some other type; null data yields null, and the
            // whole method then emits nothing.
            ReferenceGpsData ed = (ReferenceGpsData)data;
            if (ed != null && ed.Model != null)
            {
                if (build.DebugAnalytics != null)
                {
                    build.DebugAnalytics.IsApplicationGnss = ed.Model.IsEnabled;
                }

                // Starts at zero, and each AddFlag call returns the updated word for the named
                // flag and its condition, which is fed into the next call.
                UInt32 val = 0;
                BasePointWrapper p = GetPoint("LAT");
                // A missing point is skipped, so its log and publish flags are never added to the
                // word.
                if (p != null)
                {
                    if (_option_MQTT)
                    {
                        val = AddFlag(val, p.IsPublishEnabled, "GPS.CFG.PUB.LAT");
                    }
                    val = AddFlag(val, p.IsLogEnabled, "GPS.CFG.LOG.LAT");
                }
                p = GetPoint("LON");
                if (p != null)
                {
                    if (_option_MQTT)
                    {
                        val = AddFlag(val, p.IsPublishEnabled, "GPS.CFG.PUB.LON");
                    }
                    val = AddFlag(val, p.IsLogEnabled, "GPS.CFG.LOG.LON");
                }
                p = GetPoint("SPEED");
                if (p != null)
                {
                    if (_option_MQTT)
                    {
                        val = AddFlag(val, p.IsPublishEnabled, "GPS.CFG.PUB.SPEED");
                    }
                    val = AddFlag(val, p.IsLogEnabled, "GPS.CFG.LOG.SPEED");
                }
                p = GetPoint("DELTA");
                if (p != null)
                {
                    if (_option_MQTT)
                    {
                        val = AddFlag(val, p.IsPublishEnabled, "GPS.CFG.PUB.DELTA");
                    }
                    val = AddFlag(val, p.IsLogEnabled, "GPS.CFG.LOG.DELTA");
                }
                // The track mode sets GPS.CFG.TRACK for any mode other than None, plus exactly one
                // of SMS, EMAIL or SD; for example, Email sets TRACK and TRACK.EMAIL only.
                val = AddFlag(val, ed.Model.Track != GpsTrackMode.None, "GPS.CFG.TRACK");
                val = AddFlag(val, ed.Model.IsTrackAlertEnabled, "GPS.CFG.TRACK.ALM");
                val = AddFlag(val, ed.Model.Track == GpsTrackMode.Sms, "GPS.CFG.TRACK.SMS");
                val = AddFlag(val, ed.Model.Track == GpsTrackMode.Email, "GPS.CFG.TRACK.EMAIL");
                val = AddFlag(val, ed.Model.Track == GpsTrackMode.Sd, "GPS.CFG.TRACK.SD");
                val = AddFlag(val, ed.Model.IsExternalAntennaEnabled, "GPS.CFG.EXT");
                val = AddFlag(val, ed.Model.IsSecureEnabled, "GPS.CFG.SECURE");
                val = AddFlag(val, ed.Model.IsEnabled, "GPS.CFG.ENABLE");

                //Generate tags
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU32Hex(val));
                build.GenerateTag(data, GetTag("REFRESH.DELAY"), DataHelper.ParamU16((UInt32)ed.Model.RefreshDelaySeconds));
                build.GenerateTag(data, GetTag("TRACK.DELAY"), DataHelper.ParamU16((UInt32)ed.Model.TrackDelaySeconds));
                build.GenerateTag(data, GetTag("ALERT.DELAY"), DataHelper.ParamU16((UInt32)ed.Model.AlertDelaySeconds));
                // A disabled alert writes 0 rather than the stored value. For example, with
                // IsAlertRadiusEnabled false and AlertRadius 0.5, the tag gets 0.
                if (ed.Model.IsAlertRadiusEnabled)
                {
                    build.GenerateTag(data, GetTag("ALERT.RADIUS"), DataHelper.ParamF32((float)ed.Model.AlertRadius));
                }
                else
                {
                    build.GenerateTag(data, GetTag("ALERT.RADIUS"), DataHelper.ParamF32(0));
                }
                if (ed.Model.IsAlertSpeedEnabled)
                {
                    build.GenerateTag(data, GetTag("ALERT.SPEED"), DataHelper.ParamF32((float)ed.Model.AlertSpeed));
                }
                else
                {
                    build.GenerateTag(data, GetTag("ALERT.SPEED"), DataHelper.ParamF32(0));
                }

                //Points
                build.GeneratePointLabelTag(data, GetPoint("LAT"));
                build.GeneratePointLabelTag(data, GetPoint("LON"));
                build.GeneratePointLabelTag(data, GetPoint("SPEED"));
                build.GeneratePointLabelTag(data, GetPoint("DELTA"));

                // The alarm condition's flags are generated in OffState mode, after the point
                // label tags.
                build.GenerateConditionFlagsTag(data, GetCondition("ALM"), ConditionMode.OffState);
            }
        }

        #endregion
    }
}
