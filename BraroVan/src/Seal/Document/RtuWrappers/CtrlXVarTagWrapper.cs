/*
 * Describes one extended-variable tag of an RTU and turns its model into device tag values during
 * a project build. The constructor reads the VER, MQTT, NO.FLT and RETAIN options once, and these
 * fields then decide which flags, tags and encodings the build methods emit. GenerateDefaultTags
 * writes placeholder values, GenerateTags packs the variable model into the FLAGS, REG.TYPE,
 * DATA.TYPE and addressing tags, and GenerateVariableMapTags writes the variable's registers into
 * the application memory map. SetMapAddress and AllocMapQuantity must run before
 * GenerateVariableMapTags, otherwise it reports a build error, and Clean zeroes both values again.
 */
using Seal.Document.Data;
using Seal.Document.ExtendedVariables;
using Seal.Elements;
using Seal.Helpers;
using Seal.Logging;
using IxvaBex;
using Seal.Rtu;
using Seal.Workspace;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Seal.Document.RtuWrappers
{
    /// <summary>
    /// Variable tag element
    /// </summary>
    public class CtrlXVarTagWrapper : BaseElementWrapper
    {
        /// <summary>
        /// The initial true value never survives construction, because the constructor always
        /// overwrites it from the NO.FLT option. While it is set, the ID tag is emitted in place of
        /// the FILTER tag in both GenerateDefaultTags and GenerateTags.
        /// </summary>
        private bool _option_NO_FLT = true;

        /// <summary>
        /// Raw value of the VER option. Every version gate in this class compares it against 0, 1,
        /// 2 or 4, so one option value selects the whole tag layout.
        /// </summary>
        private uint _version;
        private bool _option_MQTT;
        private bool _option_RETAIN;
        private bool _option_PUBSUB;

        /// <summary>
        /// Starts at -1 so IsDefined is false, and GenerateVariableMapTags reports an error, until
        /// SetMapAddress stores a positive address.
        /// </summary>
        private int _buildMapAddress = -1;
        /// <summary>
        /// Count of map registers reserved for the variable. It stays zero until AllocMapQuantity
        /// runs, and the zero-fill loop in GenerateVariableMapTags writes offsets 0 through this
        /// value minus one.
        /// </summary>
        private int _buildMapQuantity;

        public uint Version { get { return _version; } }
        public bool OPTION_MQTT { get { return _option_MQTT; } }
        public bool OPTION_NO_FLT { get { return _option_NO_FLT; } }
        public bool OPTION_RETAIN { get { return _option_RETAIN; } }
        public bool OPTION_MQTT_PUBSUB { get { return _option_PUBSUB; } }

        /// <summary>
        /// Variable is assigned and no map quantity is allocated
        /// </summary>
        public bool IsFree { get { return _isAssigned && _buildMapQuantity == 0; } }
        /// <summary>
        /// Variable is assigned and its memory map is built
        /// </summary>
        public bool IsDefined { get { return _isAssigned && _buildMapAddress > 0 && _buildMapQuantity > 0; } }

        public int BuildMapAddress { get { return _buildMapAddress; } }
        public int BuildMapQuantity { get { return _buildMapQuantity; } }
        /// <summary>
        /// Code of the first point, the REG point appended in the constructor. It falls back to 255
        /// when the point list is null, empty or holds null first, and it is used in the
        /// map-address descriptions.
        /// </summary>
        public uint PointCode
        {
            get
            {
                return _points != null && _points.Count > 0 && _points[0] != null ? _points[0].Code : 255u;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="target">Target element using this wrapper</param>
        /// <param name="obj">Corresponding device object in the current Xml structure</param>
        public CtrlXVarTagWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            // Example: VER=3 asserts the no-answer, init and MQTT flags plus the ID tag, and
            // GenerateTags writes FLAGS as 16 bits. VER=2 asserts the FILTER flag and FILTER tag
            // instead, and FLAGS stays 8 bits.
            _version = _object.GetOptionValue("VER");
            _option_MQTT = _object.IsOptionDefined("MQTT");
            _option_NO_FLT = _object.IsOptionDefined("NO.FLT");
            _option_RETAIN = _object.IsOptionDefined("RETAIN");
            // Only version 5 and above get separate publish and subscribe bits. The same flag also
            // turns off the older REG.TYPE encoding of MQTT direction for local variables in
            // GenerateTags.
            _option_PUBSUB = _version > 4;

            // The asserted flag set grows with the version: version 1 adds the no-answer flags,
            // version 2 adds INIT, and version 3 adds the MQTT group in place of FILTER.
            if (_version > 0)
            {
                assertFlag("XVAR.CFG.HOLD");
                assertFlag("XVAR.CFG.NOANSW.MAX");
                assertFlag("XVAR.CFG.NOANSW.MIN");
            }

            if (_version > 1)
            {
                assertFlag("XVAR.CFG.INIT");
            }

            // The same threshold of 2 reappears below, where it picks the ID tag over FILTER, and
            // in GenerateTags, where it picks a 16-bit FLAGS value over an 8-bit one.
            if (_version > 2)
            {
                assertFlag("XVAR.CFG.MQTT");
                assertFlag("XVAR.CFG.MQTT.APP");
                assertFlag("XVAR.CFG.MQTT.MASTER");
                assertFlag("XVAR.CFG.ALWAYS.PROCESS");
            }
            else
            {
                assertFlag("XVAR.CFG.FILTER");
            }

            assertFlag("XVAR.CFG.ENABLE");
            assertFlag("XVAR.CFG.LOG");

            assertPoint("REG");

            assertTag("FLAGS");
            assertTag("UID");
            assertTag("COM");
            assertTag("ADDR");
            assertTag("OFFSET");
            assertTag("REG.TYPE");
            assertTag("DATA.TYPE");

            if (_version > 2)
            {
                assertTag("ID");
            }
            else
            {
                assertTag("FILTER");
            }
            assertTag("SAMPLE.TIME");

            appendActions();
            appendConditions();

            appendPoint("REG", 0, "Unit");
        }

        /// <summary>
        /// Set the allocated memory address during the build process
        /// </summary>
        /// <param name="addr">The allocated address</param>
        public void SetMapAddress(int addr)
        {
            // No range check is done here. GenerateVariableMapTags treats any address that is not
            // above zero as unallocated.
            _buildMapAddress = addr;
        }

        /// <summary>
        /// Set the allocated memory quantity during the build process
        /// </summary>
        /// <param name="qty">The allocated quantity of registers</param>
        public void AllocMapQuantity(int qty)
        {
            // Zero or negative quantities are stored as given. IsDefined and
            // GenerateVariableMapTags then treat the variable as having no map.
            _buildMapQuantity = qty;
        }

        /// <summary>
        /// Generate default tags to be reused in connectors and logic links
        /// </summary>
        /// <param name="build">Build process</param>
        public override void GenerateDefaultTags(ProjectBuild build)
        {
            // FLAGS always gets a default of 0. The remaining defaults are emitted only when the
            // build settings ask for unused tags, with 255 used as the empty value for ID, FILTER
            // and DATA.TYPE.
            build.GenerateTag(null, GetTag("FLAGS"), DataHelper.ParamU8Hex(0u));

            if (build.Settings.IsBuildUnusedTags)
            {
                // The choice between ID and FILTER follows the NO.FLT option, the same way
                // GenerateTags makes it, so both methods emit the same tag name.
                if (_option_NO_FLT)
                {
                    build.GenerateTag(null, GetTag("ID"), DataHelper.ParamU8Hex(255u));
                }
                else
                {
                    build.GenerateTag(null, GetTag("FILTER"), DataHelper.ParamU8Hex(255u));
                }
                build.GenerateTag(null, GetTag("REG.TYPE"), DataHelper.ParamU8Hex(0u));
                build.GenerateTag(null, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(255u));

                build.GenerateTag(null, GetTag("COM"), DataHelper.ParamU8Hex(0u));
                build.GenerateTag(null, GetTag("UID"), DataHelper.ParamU8Hex(0));
                build.GenerateTag(null, GetTag("ADDR"), DataHelper.ParamU16(0));
                build.GenerateTag(null, GetTag("OFFSET"), DataHelper.ParamU16(0));
                build.GenerateTag(null, GetTag("SAMPLE.TIME"), DataHelper.ParamU16(0));
            }
        }

        /// <summary>
        /// Generate tags during the build process
        /// </summary>
        /// <param name="build">Current build process</param>
        /// <param name="data">The current element data to process</param>
        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // A null data passes this cast and is then caught by the null check, while data of any
            // other type throws InvalidCastException here.
            ReferenceXVarTagData xvar = (ReferenceXVarTagData)data;
            if (build != null && xvar != null && xvar.Model != null)
            {
                // Only enabled variables are counted in the analytics, but disabled ones still get
                // their tags generated below.
                if (build.DebugAnalytics != null)
                {
                    if (xvar.Model.IsEnabled)
                    {
                        build.DebugAnalytics.CountOfPRV++;
                    }
                }

                // Starts at zero, and each AddFlag call takes the current word and returns the
                // word the next call builds on, so every bit decision below lands in this one
                // value.
                uint flags = 0u;
                // Version 0 skips all of this and takes the short path at the else branch, which
                // sets only ENABLE, LOG and FILTER.
                if (_version > 0)
                {
                    if (_version > 1)
                    {
                        flags = AddFlag(flags, xvar.Model.IsVariableInitialized, "XVAR.CFG.INIT");
                    }

                    if (_option_RETAIN)
                    {
                        flags = AddFlag(flags, xvar.Model.IsRetainEnabled, "XVAR.CFG.RETAIN");
                    }

                    if (_option_MQTT)
                    {
                        // Warns when a variable both publishes and subscribes without the get/set
                        // suffix. The flags are still built as usual.
                        if (xvar.Model.IsVariablePublishEnabled && xvar.Model.IsVariableSubscribeEnabled && !xvar.Model.IsVariableGetSetSuffix)
                        {
                            build.AddWarningMessage(string.Format(Properties.Resources.FormatWarningMqttTopic, xvar.Model.VariableValueLabel));
                        }

                        // The MQTT bit is set when either direction is enabled. Separate PUBLISH
                        // and SUBSCRBE bits are added only from version 5, when PUBSUB is on.
                        flags = AddFlag(flags, xvar.Model.IsVariablePublishEnabled || xvar.Model.IsVariableSubscribeEnabled, "XVAR.CFG.MQTT");
                        flags = AddFlag(flags, xvar.Model.IsVariableApplicatioNamespace, "XVAR.CFG.MQTT.APP");
                        flags = AddFlag(flags, xvar.Model.IsVariableMasterTopic, "XVAR.CFG.MQTT.MASTER");
                        flags = AddFlag(flags, xvar.Model.IsVariableGetSetSuffix, "XVAR.CFG.MQTT.GETSET");
                        if (_option_PUBSUB)
                        {
                            flags = AddFlag(flags, xvar.Model.IsVariablePublishEnabled, "XVAR.CFG.MQTT.PUBLISH");
                            flags = AddFlag(flags, xvar.Model.IsVariableSubscribeEnabled, "XVAR.CFG.MQTT.SUBSCRBE");
                        }
                    }

                    // A local variable always gets VAR and ENABLE, and the no-answer and filter
                    // flags are never touched for it.
                    if (xvar.Model.IsLocalVariable)
                    {
                        flags = AddFlag(flags, true, "XVAR.CFG.VAR");
                        flags = AddFlag(flags, true, "XVAR.CFG.ENABLE");
                        flags = AddFlag(flags, xvar.Model.IsControlEnabled && xvar.Model.VariableReference != null && xvar.Model.VariableReference.IsLogEnabled, "XVAR.CFG.LOG");
                    }
                    else
                    {
                        // For the three known no-answer choices exactly one of HOLD, NOANSW.MAX
                        // and NOANSW.MIN is true. Any other choice leaves all three clear.
                        if (xvar.Model.SelectedNoAnswerFunction == ModbusNoAnswerFunction.HoldValue)
                        {
                            flags = AddFlag(flags, true, "XVAR.CFG.HOLD");
                            flags = AddFlag(flags, false, "XVAR.CFG.NOANSW.MAX");
                            flags = AddFlag(flags, false, "XVAR.CFG.NOANSW.MIN");
                        }
                        else if (xvar.Model.SelectedNoAnswerFunction == ModbusNoAnswerFunction.UseMaxValue)
                        {
                            flags = AddFlag(flags, false, "XVAR.CFG.HOLD");
                            flags = AddFlag(flags, true, "XVAR.CFG.NOANSW.MAX");
                            flags = AddFlag(flags, false, "XVAR.CFG.NOANSW.MIN");
                        }
                        else if (xvar.Model.SelectedNoAnswerFunction == ModbusNoAnswerFunction.UseMinValue)
                        {
                            flags = AddFlag(flags, false, "XVAR.CFG.HOLD");
                            flags = AddFlag(flags, false, "XVAR.CFG.NOANSW.MAX");
                            flags = AddFlag(flags, true, "XVAR.CFG.NOANSW.MIN");
                        }
                        else
                        {
                            flags = AddFlag(flags, false, "XVAR.CFG.HOLD");
                            flags = AddFlag(flags, false, "XVAR.CFG.NOANSW.MAX");
                            flags = AddFlag(flags, false, "XVAR.CFG.NOANSW.MIN");
                        }

                        flags = AddFlag(flags, xvar.Model.SelectedFilter != null, "XVAR.CFG.FILTER");
                        flags = AddFlag(flags, xvar.Model.IsControlEnabled && xvar.Model.VariableReference != null && xvar.Model.VariableReference.IsLogEnabled, "XVAR.CFG.LOG");
                        // An enabled, non-ignored remote variable gets ENABLE with VAR clear.
                        // Otherwise it gets the same VAR and ENABLE bits as a local variable.
                        if (xvar.Model.IsControlEnabled && !xvar.Model.IsIgnored)
                        {
                            flags = AddFlag(flags, false, "XVAR.CFG.VAR");
                            flags = AddFlag(flags, true, "XVAR.CFG.ENABLE");
                        }
                        else
                        {
                            flags = AddFlag(flags, true, "XVAR.CFG.VAR");
                            flags = AddFlag(flags, true, "XVAR.CFG.ENABLE");
                        }
                    }
                }
                else
                {
                    // In version 0, ENABLE follows IsControlEnabled directly, and LOG also
                    // requires a variable reference with logging turned on.
                    flags = AddFlag(flags, xvar.Model.IsControlEnabled, "XVAR.CFG.ENABLE");
                    flags = AddFlag(flags, xvar.Model.IsControlEnabled && xvar.Model.VariableReference != null && xvar.Model.VariableReference.IsLogEnabled, "XVAR.CFG.LOG");
                    flags = AddFlag(flags, xvar.Model.SelectedFilter != null, "XVAR.CFG.FILTER");
                }

                // Versions 3 and up write FLAGS as a 16-bit value, while older versions write it
                // as 8 bits.
                if (_version > 2)
                {
                    build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU16Hex(flags));
                }
                else
                {
                    build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(flags));
                }

                if (_option_NO_FLT)
                {
                    // Writes the mapped id only when it is mapped and non-negative, which keeps
                    // the uint cast from wrapping a negative id. Otherwise it writes 255.
                    if (xvar.Model.IsMapped && xvar.Model.MappedId >= 0)
                    {
                        build.GenerateTag(data, GetTag("ID"), DataHelper.ParamU8Hex((uint)xvar.Model.MappedId));
                    }
                    else
                    {
                        build.GenerateTag(data, GetTag("ID"), DataHelper.ParamU8Hex(255u));
                    }
                }
                else
                {
                    // Writes the selected filter's index, or 255 when no filter is selected.
                    if (xvar.Model.SelectedFilter != null)
                    {
                        build.GenerateTag(data, GetTag("FILTER"), DataHelper.ParamU8Hex((uint)xvar.Model.SelectedFilter.Index));
                    }
                    else
                    {
                        build.GenerateTag(data, GetTag("FILTER"), DataHelper.ParamU8Hex(255u));
                    }
                }

                // Starts from the model's register type code, and the flag bits below are added on
                // top of it.
                uint regType = xvar.Model.RegTypeCode;
                if (xvar.Model.IsLocalVariable)
                {
                    // Only versions without PUBSUB encode the MQTT direction into REG.TYPE.
                    // Example: publish and subscribe gives UPDATE, subscribe only gives WRITE, and
                    // publish only leaves the code unchanged.
                    if (_option_MQTT && !_option_PUBSUB)
                    {
                        if (xvar.Model.IsVariablePublishEnabled && xvar.Model.IsVariableSubscribeEnabled)
                        {
                            regType = AddFlag(regType, true, "XVAR.REG.UPDATE");
                        }
                        else if (xvar.Model.IsVariableSubscribeEnabled)
                        {
                            regType = AddFlag(regType, true, "XVAR.REG.WRITE");
                        }
                    }
                }
                else
                {
                    // Example: ModeCode 1 sets WRITE, 2 sets UPDATE, 3 sets both, and any other
                    // value sets neither.
                    regType = AddFlag(regType, xvar.Model.ModeCode == 1 || xvar.Model.ModeCode == 3, "XVAR.REG.WRITE");
                    regType = AddFlag(regType, xvar.Model.ModeCode == 2 || xvar.Model.ModeCode == 3, "XVAR.REG.UPDATE");
                    regType = AddFlag(regType, xvar.Model.IsWriteSingle, "XVAR.REG.SINGLE");
                }

                build.GenerateTag(data, GetTag("REG.TYPE"), DataHelper.ParamU8Hex(regType));

                // SWAP is set when the model is not MSB-first, so it is the inverse of that
                // property, while MSW follows IsMSWfirst directly.
                uint dataType = xvar.Model.VariableDataTypeCode;
                dataType = AddFlag(dataType, xvar.Model.IsVariableBitfield, "XVAR.DATA.BITFIELD");
                dataType = AddFlag(dataType, !xvar.Model.IsMSBfirst, "XVAR.DATA.SWAP");
                dataType = AddFlag(dataType, xvar.Model.IsMSWfirst, "XVAR.DATA.MSW");
                build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(dataType));

                // From version 1 a local variable has no bus request, so COM is 255 and the other
                // addressing tags are zero. In version 0, local variables take the else branch and
                // write the model's own values.
                if (_version > 0 && xvar.Model.IsLocalVariable) {
                    build.GenerateTag(data, GetTag("COM"), DataHelper.ParamU8Hex(255u));
                    build.GenerateTag(data, GetTag("UID"), DataHelper.ParamU8Hex(0));
                    build.GenerateTag(data, GetTag("ADDR"), DataHelper.ParamU16(0));
                    build.GenerateTag(data, GetTag("OFFSET"), DataHelper.ParamU16(0));
                    build.GenerateTag(data, GetTag("SAMPLE.TIME"), DataHelper.ParamU16(0));
                }
                else
                {
                    build.GenerateTag(data, GetTag("COM"), DataHelper.ParamU8Hex((uint)xvar.Model.BusComID));
                    build.GenerateTag(data, GetTag("UID"), DataHelper.ParamU8Hex((uint)xvar.Model.RequestUID));
                    build.GenerateTag(data, GetTag("ADDR"), DataHelper.ParamU16((uint)xvar.Model.RequestStartingAddress));
                    build.GenerateTag(data, GetTag("OFFSET"), DataHelper.ParamU16((uint)xvar.Model.RequestOffset));
                    build.GenerateTag(data, GetTag("SAMPLE.TIME"), DataHelper.ParamU16((uint)xvar.Model.RequestSampleTime));
                }

                // The label tag uses the same first-point guard as PointCode, so no label is
                // written when there is no point.
                if (_points != null && _points.Count > 0 && _points[0] != null)
                {
                    build.GeneratePointLabelTag(data, _points[0], xvar.Model.VariableValueLabel);
                }
            }
        }

        /// <summary>
        /// Generate variables tags during the build process
        /// </summary>
        /// <param name="build">Current build process, with application wrapper</param>
        /// <param name="data">The current element data to process</param>
        /// <param name="tag">The current XVar tag</param>
        public void GenerateVariableMapTags(ProjectBuild build, IElementData data, XVarTag tag)
        {
            // Returns without any message when an argument or the application wrapper is missing.
            if (build != null && build.ApplicationWrapper != null && data != null && tag != null)
            {
                // Both values must be positive, which needs SetMapAddress and AllocMapQuantity to
                // have run after any Clean. Otherwise the build error at the outer else is
                // reported.
                if (_buildMapAddress > 0 && _buildMapQuantity > 0)
                {
                    // Warns when the model's own mapped address disagrees with the one allocated
                    // by the build. The build address is still the one used.
                    if (tag.IsMapped && tag.MappedAddress != _buildMapAddress)
                    {
                        build.AddWarningMessage(string.Format(Properties.Resources.FormatBuildMapAddressWarning, tag.VariableValueLabel, _buildMapAddress, tag.MappedAddress));
                    }

                    // Local and remote variables differ only in the description text: the local
                    // one quotes the value label and the remote one the channel path, both with
                    // PointCode.
                    if (tag.IsLocalVariable)
                    {
                        build.AddMapAddress(tag.IsVariableReadOnly, _buildMapAddress, tag.VariableDataTypeKey, tag.VariableValueLabel, string.Format(Properties.Resources.FormatLocalXVarMapAddress, tag.VariableValueLabel, PointCode), data.Name);
                    }
                    else
                    {
                        build.AddMapAddress(tag.IsVariableReadOnly, _buildMapAddress, tag.VariableDataTypeKey, tag.VariableValueLabel, string.Format(Properties.Resources.FormatRemoteXVarMapAddress, tag.ChannelPath, PointCode), data.Name);
                    }

                    // The initial-value path runs only for version 2 and up, an initialized
                    // variable and a non-zero value. A zero initial value falls to the zero-fill
                    // path, which writes the same zero registers.
                    if (_version > 1 && tag.IsVariableInitialized && tag.VariableInitValue != 0.0m)
                    {
                        // For floating types, 8 bytes selects F64 and any other floating width
                        // selects F32. For integers, only widths of 8, 4 and 2 bytes write
                        // registers here.
                        if (tag.VariableDataType.IsFloating)
                        {
                            if (tag.VariableDataType.Bytes == 8)
                            {
                                generateF64Variable(build, data, tag, _buildMapAddress);
                            }
                            else {
                                generateF32Variable(build, data, tag, _buildMapAddress);
                            }
                        }
                        else
                        {
                            if (tag.VariableDataType.Bytes == 8)
                            {
                                if (tag.VariableDataType.IsSigned)
                                {
                                    generateS64Variable(build, data, tag, _buildMapAddress);
                                }
                                else
                                {
                                    generateU64Variable(build, data, tag, _buildMapAddress);
                                }
                            }
                            else if (tag.VariableDataType.Bytes == 4)
                            {
                                if (tag.VariableDataType.IsSigned)
                                {
                                    generateS32Variable(build, data, tag, _buildMapAddress);
                                }
                                else
                                {
                                    generateU32Variable(build, data, tag, _buildMapAddress);
                                }
                            }
                            else if (tag.VariableDataType.Bytes == 2)
                            {
                                if (tag.VariableDataType.IsSigned)
                                {
                                    generateS16Variable(build, data, tag, _buildMapAddress);
                                }
                                else
                                {
                                    generateU16Variable(build, data, tag, _buildMapAddress);
                                }
                            }
                        }
                    }
                    else 
                    {
                        // Checks that the last offset, quantity minus one, exists before writing
                        // anything. Example: a quantity of 4 checks offset 3, then writes 0x0000
                        // to offsets 0 to 3. If the last offset is missing, one error is reported
                        // and nothing is written.
                        if (build.ApplicationWrapper.GetVariableMapTagOfAddress(_buildMapAddress, _buildMapQuantity - 1) != null)
                        {
                            for (int i = 0; i < _buildMapQuantity; i++)
                            {
                                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(_buildMapAddress, i), DataHelper.ParamU16Hex(0));
                            }
                        }
                        else
                        {
                            build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
                        }
                    }
                }
                else
                {
                    build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
                }
            }
        }

        public override void Clean()
        {
            // Resets to 0 rather than the initial -1. Both values count as unallocated, so
            // IsDefined stays false until the next build sets the map again.
            _buildMapAddress = 0;
            _buildMapQuantity = 0;
            base.Clean();
        }

        public override void Remove()
        {
            base.Remove();
        }

        #region Private

        /// <summary>
        /// Each helper checks that the highest offset for its width exists (3 for 64-bit, 1 for
        /// 32-bit, 0 for 16-bit). It then encodes the initial value with ModbusHelper into that
        /// many registers and writes each register to the map tag at the same offset. If the offset
        /// is missing, it reports the map error and writes nothing.
        /// </summary>
        private void generateF64Variable(ProjectBuild build, IElementData data, XVarTag tag, int addr)
        {
            if (build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 3) != null)
            {
                int[] regs = new int[4];
                // The decimal value is converted to double first, and the word order of the four
                // registers is the one that SetRegF64 produces.
                ModbusHelper.SetRegF64((double)tag.VariableInitValue, regs);
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 1), DataHelper.ParamU16Hex((uint)regs[1]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 2), DataHelper.ParamU16Hex((uint)regs[2]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 3), DataHelper.ParamU16Hex((uint)regs[3]));
            }
            else
            {
                build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
            }
        }

        private void generateS64Variable(ProjectBuild build, IElementData data, XVarTag tag, int addr)
        {
            if (build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 3) != null)
            {
                int[] regs = new int[4];
                // The explicit decimal-to-long conversion drops the fraction toward zero, so 12.9
                // becomes 12 and -12.9 becomes -12.
                ModbusHelper.SetRegS64((long)tag.VariableInitValue, regs);
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 1), DataHelper.ParamU16Hex((uint)regs[1]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 2), DataHelper.ParamU16Hex((uint)regs[2]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 3), DataHelper.ParamU16Hex((uint)regs[3]));
            }
            else
            {
                build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
            }
        }

        private void generateU64Variable(ProjectBuild build, IElementData data, XVarTag tag, int addr)
        {
            if (build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 3) != null)
            {
                int[] regs = new int[4];
                // The initial value goes through the same long conversion as in the signed case
                // before SetRegU64 splits it into four registers.
                ModbusHelper.SetRegU64((long)tag.VariableInitValue, regs);
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 1), DataHelper.ParamU16Hex((uint)regs[1]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 2), DataHelper.ParamU16Hex((uint)regs[2]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 3), DataHelper.ParamU16Hex((uint)regs[3]));
            }
            else
            {
                build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
            }
        }

        private void generateF32Variable(ProjectBuild build, IElementData data, XVarTag tag, int addr)
        {
            if (build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 1) != null)
            {
                int[] regs = new int[2];
                // The decimal is rounded to the nearest single-precision float before it is split
                // into two registers.
                ModbusHelper.SetRegF32((float)tag.VariableInitValue, regs);
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 1), DataHelper.ParamU16Hex((uint)regs[1]));
            }
            else
            {
                build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
            }
        }

        private void generateS32Variable(ProjectBuild build, IElementData data, XVarTag tag, int addr)
        {
            if (build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 1) != null)
            {
                int[] regs = new int[2];
                // The fraction is dropped by the long conversion, and SetRegS32 then fills two
                // registers for offsets 0 and 1.
                ModbusHelper.SetRegS32((long)tag.VariableInitValue, regs);
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 1), DataHelper.ParamU16Hex((uint)regs[1]));
            }
            else
            {
                build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
            }
        }

        private void generateU32Variable(ProjectBuild build, IElementData data, XVarTag tag, int addr)
        {
            if (build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 1) != null)
            {
                int[] regs = new int[2];
                // The same long conversion is used, and SetRegU32 fills the two registers written
                // to offsets 0 and 1.
                ModbusHelper.SetRegU32((long)tag.VariableInitValue, regs);
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0), DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 1), DataHelper.ParamU16Hex((uint)regs[1]));
            }
            else
            {
                build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
            }
        }

        private void generateS16Variable(ProjectBuild build, IElementData data, XVarTag tag, int addr)
        {
            if (build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0) != null)
            {
                int[] regs = new int[1];
                // A 16-bit variable needs only offset 0, so the existence check and the single
                // write use the same offset.
                ModbusHelper.SetRegS16((long)tag.VariableInitValue, regs);
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0), DataHelper.ParamU16Hex((uint)regs[0]));
            }
            else
            {
                build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
            }
        }

        private void generateU16Variable(ProjectBuild build, IElementData data, XVarTag tag, int addr)
        {
            if (build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0) != null)
            {
                int[] regs = new int[1];
                // The value is converted to long, and SetRegU16 produces the one register that is
                // written as a hex 16-bit parameter.
                ModbusHelper.SetRegU16((long)tag.VariableInitValue, regs);
                build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr, 0), DataHelper.ParamU16Hex((uint)regs[0]));
            }
            else
            {
                build.AddErrorMessage(string.Format(Seal.Properties.Resources.FormatBuildMapAddressError, tag.Label, tag.VariableValueLabel));
            }
        }

        #endregion
    }
}
