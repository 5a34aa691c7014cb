/*
 * Represents the radio controller and keeps the list of sensor wrappers attached to it. Callers
 * add sensors with AddSensor and read them back by index; Remove drops the list, after which the
 * count is 0 and lookups return null. GenerateTags, given the radio's RadioModel, writes one
 * 32-bit FLAGS mask holding the enable bit and at most one fail-function bit.
 */
using Seal.Elements;
using Seal.Document.Radio;
using Seal.Rtu;
using Seal.Workspace;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Seal.Document.RtuWrappers
{
    public class CtrlRadioWrapper : BaseElementWrapper
    {
        private UInt32 _version;
        /// <summary>
        /// Created in the constructor and set to null by Remove; AIR_COUNT, AddSensor and
        /// GetSensorControl check for null, while Sensors returns the field as it is, which may be
        /// null.
        /// </summary>
        private List<CtrlRadioSensorWrapper> _controls;
        public UInt32 Version { get { return _version; } }
        public List<CtrlRadioSensorWrapper> Sensors { get { return _controls; } }
        public int AIR_COUNT { get { return _controls == null ? 0 : _controls.Count; } }

        public CtrlRadioWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            _version = _object.GetOptionValue("VER");

            _controls = new List<CtrlRadioSensorWrapper>();

            assertFlag("RADIO.CFG.DEBUG");
            assertFlag("RADIO.CFG.FAIL");
            assertFlag("RADIO.CFG.FAIL.HOLD");
            assertFlag("RADIO.CFG.FAIL.MAX");
            assertFlag("RADIO.CFG.FAIL.MIN");
            assertFlag("RADIO.CFG.ENABLE");

            appendActions();
            appendConditions();
        }
        /// <summary>
        /// Sensors are unique by Name: a wrapper whose Name matches one already held is ignored
        /// without error, and after Remove nothing is added.
        /// </summary>
        public void AddSensor(CtrlRadioSensorWrapper newctrl)
        {
            if (_controls != null)
            {
                foreach (CtrlRadioSensorWrapper dw in _controls)
                {
                    if (dw.Name == newctrl.Name) return; //already exists
                }
                _controls.Add(newctrl);
            }
        }
        public CtrlRadioSensorWrapper GetSensorControl(int idx)
        {
            // Out-of-range indexes, negative ones included, return null instead of throwing.
            if (_controls != null && idx >=0 && idx < _controls.Count)
            {
                return _controls[idx];
            }
            return null;
        }
        /// <summary>
        /// No default tags are written for the radio controller.
        /// </summary>
        public override void GenerateDefaultTags(ProjectBuild build)
        {
        }
        public void GenerateTags(ProjectBuild build, IElementData data, RadioModel tag)
        {
            if (build != null && data != null && tag != null)
            {
                UInt32 flags = 0;
                flags = AddFlag(flags, tag.IsEnabled, "RADIO.CFG.ENABLE");
                // At most one fail-function bit is set, and only when the radio is enabled,
                // because the enable switch is the condition passed; a fail function other than
                // Hold, Max or Min adds no bit.
                if (tag.FailFunction == RadioFailFunction.Hold) flags = AddFlag(flags, tag.IsEnabled, "RADIO.CFG.FAIL.HOLD");
                else if (tag.FailFunction == RadioFailFunction.Max) flags = AddFlag(flags, tag.IsEnabled, "RADIO.CFG.FAIL.MAX");
                else if (tag.FailFunction == RadioFailFunction.Min) flags = AddFlag(flags, tag.IsEnabled, "RADIO.CFG.FAIL.MIN");

                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU32Hex(flags));
            }
        }

        public override void Remove()
        {
            // Clears and drops the sensor list before the base removal runs.
            if (_controls != null)
            {
                _controls.Clear();
                _controls = null;
            }
            base.Remove();
        }
    }
}
