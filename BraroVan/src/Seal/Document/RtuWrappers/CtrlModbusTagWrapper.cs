/*
 * Turns one Modbus tag configuration into the tags of an RTU object: a FLAGS byte, filter index,
 * register type, data type, communication settings and a point label. The constructor reads the
 * object's VER option, and a non-zero version adds the hold and no-answer flags. GenerateTags
 * builds each byte by setting named bits with GenerateFlag. Outside callers supply the variable
 * map address and word count through SetMapAddress and AllocMapQuantity; GenerateVariableMapTags
 * then writes that many zeroed map words, and Clean resets both to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Seal.Rtu;
using Seal.Workspace;
using Seal.Document.Protocol;
using Seal.Document.ModbusMaster;
using Seal.Elements;

namespace Seal.Document.RtuWrappers
{
    /// <summary>
    /// Control Modbus TAG
    /// CONTROL.MODBUS.TAG
    /// </summary>
    public class CtrlModbusTagWrapper : BaseElementWrapper
    {

        /// <summary>
        /// Value of the object's VER option. Zero selects the older flag layout in GenerateTags.
        /// </summary>
        private uint _version;
        /// <summary>
        /// First address in the application's variable map. 0 counts as unset for IsDefined and
        /// GenerateVariableMapTags.
        /// </summary>
        private int _mapAddress;
        private int _mapQuantity;

        public uint Version
        {
            get { return _version; }
        }

        /// <summary>
        /// True for an assigned wrapper that has no map words allocated yet. The address is not
        /// checked.
        /// </summary>
        public bool IsFree
        {
            get
            {
                return _isAssigned && _mapQuantity == 0;
            }
        }

        /// <summary>
        /// Needs both a positive address and a positive quantity. This is the same test
        /// GenerateVariableMapTags uses before writing map words.
        /// </summary>
        public bool IsDefined
        {
            get
            {
                return _isAssigned && _mapAddress > 0 && _mapQuantity > 0;
            }
        }

        public int MapAddress
        {
            get { return _mapAddress; }
        }

        public int MapQuantity
        {
            get { return _mapQuantity; }
        }

        public uint PointCode
        {
            get
            {
                // Reads the first point only; 0xFF is returned when there is no point.
                if (_points != null && _points.Count > 0 && _points[0] != null)
                {
                    return _points[0].Code;
                }

                return 0xff;
            }
        }

        /// <summary>
        /// VER is read first because the hold and no-answer flags are asserted only for a non-zero
        /// version. GenerateTags refers to them only under that same condition.
        /// </summary>
        public CtrlModbusTagWrapper(TargetRtuWrapper target, RtuObject obj)
            : base(target, obj)
        {
            // VERSION
            _version = _object.GetOptionValue("VER");

            // FLAGS
            assertFlag("MODBUS.CFG.ENABLE");
            assertFlag("MODBUS.CFG.FILTER");
            assertFlag("MODBUS.CFG.LOG");
            if (_version > 0)
            {
                assertFlag("MODBUS.CFG.HOLD");
                assertFlag("MODBUS.CFG.NOANSW.MAX");
                assertFlag("MODBUS.CFG.NOANSW.MIN");
            }

            // POINT
            assertPoint("REG");

            // TAGS
            assertTag("FLAGS");
            assertTag("UID");
            assertTag("COM");
            assertTag("ADDR");
            assertTag("OFFSET");
            assertTag("REG.TYPE");
            assertTag("DATA.TYPE");
            assertTag("FILTER");
            assertTag("SAMPLE.TIME");

            // ACTION and CONDITIONS
            appendActions();
            appendConditions();

            // UPDATE POINTS
            appendPoint("REG", 0, "Unit");
        }

        /// <summary>
        /// Stored without validation. A value of 0 or less makes GenerateVariableMapTags write
        /// nothing.
        /// </summary>
        public void SetMapAddress(int addr)
        {
            _mapAddress = addr;
        }

        public void AllocMapQuantity(int qty)
        {
            _mapQuantity = qty;
        }

        /// <summary>
        /// Generate default tags
        /// </summary>
        public override void GenerateDefaultTags(ProjectBuild build)
        {
            // FLAGS is always written as 0 with null data. The remaining tags are written only on
            // request. FILTER and DATA.TYPE use 0xFF, the same "no filter" value GenerateTags
            // writes.
            build.GenerateTag(null, GetTag("FLAGS"), DataHelper.ParamU8Hex(0));

            if (build.Settings.IsBuildUnusedTags)
            {
                build.GenerateTag(null, GetTag("FILTER"), DataHelper.ParamU8Hex(0xFF));
                build.GenerateTag(null, GetTag("REG.TYPE"), DataHelper.ParamU8Hex(0));
                build.GenerateTag(null, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(0xFF));
                build.GenerateTag(null, GetTag("COM"), DataHelper.ParamU8Hex(0));
                build.GenerateTag(null, GetTag("UID"), DataHelper.ParamU8Hex(0));
                build.GenerateTag(null, GetTag("ADDR"), DataHelper.ParamU16(0));
                build.GenerateTag(null, GetTag("OFFSET"), DataHelper.ParamU16(0));
                build.GenerateTag(null, GetTag("SAMPLE.TIME"), DataHelper.ParamU16(0));
            }
        }

        /// <summary>
        /// Generate tags
        /// </summary>
        public void GenerateTags(ProjectBuild build, Seal.Elements.IElementData data, Seal.Document.ModbusMaster.ModbusTag tag)
        {
            // Writes nothing if any argument is null.
            if (build != null && data != null && tag != null)
            {
                // FLAGS
                uint flag = 0;
                if (_version > 0)
                {
                    // Version 1 compatible tag
                    if (tag.IsDependentVariable)
                    {
                        // A dependent variable sets VAR and ENABLE. It skips the no-answer and
                        // filter bits, and logs only when control is enabled and the referenced
                        // variable is logged.
                        flag = GenerateFlag(flag, true, "MODBUS.CFG.VAR");
                        flag = GenerateFlag(flag, true, "MODBUS.CFG.ENABLE");
                        flag = GenerateFlag(flag, tag.IsControlEnabled && tag.VariableReference != null && tag.VariableReference.IsLogged, "MODBUS.CFG.LOG");
                    }
                    else
                    {
                        // The no-answer function sets at most one of HOLD, MAX and MIN. Any other
                        // value leaves all three false.
                        if (tag.SelectedNoAnswerFunction == ModbusNoAnswerFunction.Hold)
                        {
                            flag = GenerateFlag(flag, true, "MODBUS.CFG.HOLD");
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.NOANSW.MAX");
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.NOANSW.MIN");
                        }
                        else if (tag.SelectedNoAnswerFunction == ModbusNoAnswerFunction.Max)
                        {
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.HOLD");
                            flag = GenerateFlag(flag, true, "MODBUS.CFG.NOANSW.MAX");
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.NOANSW.MIN");
                        }
                        else if (tag.SelectedNoAnswerFunction == ModbusNoAnswerFunction.Min)
                        {
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.HOLD");
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.NOANSW.MAX");
                            flag = GenerateFlag(flag, true, "MODBUS.CFG.NOANSW.MIN");
                        }
                        else
                        {
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.HOLD");
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.NOANSW.MAX");
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.NOANSW.MIN");
                        }

                        flag = GenerateFlag(flag, tag.SelectedFilter != null, "MODBUS.CFG.FILTER");
                        flag = GenerateFlag(flag, tag.IsControlEnabled && tag.VariableReference != null && tag.VariableReference.IsLogged, "MODBUS.CFG.LOG");

                        // MAP: 0x0E for using the map
                        if (tag.IsControlEnabled)
                        {
                            // With control enabled, values go through the map, so VAR is false.
                            // ENABLE is set in both branches for a non-zero version.
                            flag = GenerateFlag(flag, false, "MODBUS.CFG.VAR");
                            flag = GenerateFlag(flag, true, "MODBUS.CFG.ENABLE");
                        }
                        else
                        {
                            // data incorporated if we request them to use the data without any use of the map
                            flag = GenerateFlag(flag, true, "MODBUS.CFG.VAR");
                            flag = GenerateFlag(flag, true, "MODBUS.CFG.ENABLE");
                        }
                    }
                }
                else
                {
                    // Version 0

                    // MAP: 0x0E for using the map
                    flag = GenerateFlag(flag, tag.IsControlEnabled, "MODBUS.CFG.ENABLE");
                    // Version 0 has no VAR, HOLD or no-answer bits. ENABLE follows
                    // IsControlEnabled, and LOG needs control enabled and a logged variable.
                    flag = GenerateFlag(flag, tag.IsControlEnabled && tag.VariableReference != null && tag.VariableReference.IsLogged, "MODBUS.CFG.LOG");

                    flag = GenerateFlag(flag, tag.SelectedFilter != null, "MODBUS.CFG.FILTER");
                }

                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(flag));

                // FILTER
                if (tag.SelectedFilter != null)
                {
                    // Writes the filter's index byte; 0xFF marks "no filter".
                    build.GenerateTag(data, GetTag("FILTER"), DataHelper.ParamU8Hex((uint)tag.SelectedFilter.Index));
                }
                else
                {
                    build.GenerateTag(data, GetTag("FILTER"), DataHelper.ParamU8Hex(0xFF));
                }

                // REG.TYPE
                uint type = tag.RegTypeCode;
                // Mode bits are added on top of the register type code. ModeCode 1 sets WRITE, 2
                // sets UPDATE, 3 sets both, and 0 sets neither.
                type = GenerateFlag(type, tag.ModeCode == 1 || tag.ModeCode == 3, "MODBUS.REG.WRITE");
                type = GenerateFlag(type, tag.ModeCode == 2 || tag.ModeCode == 3, "MODBUS.REG.UPDATE");
                type = GenerateFlag(type, tag.IsWriteSingle, "MODBUS.REG.SINGLE");
                build.GenerateTag(data, GetTag("REG.TYPE"), DataHelper.ParamU8Hex(type));

                // DATA.TYPE
                uint dataType = tag.VariableDataTypeCode;
                // SWAP is the inverse of MSB-first, so a tag that is not MSB-first gets the bit.
                // MSW follows IsMSWfirst directly.
                dataType = GenerateFlag(dataType, tag.IsBitfield, "MODBUS.DATA.BITFIELD");
                dataType = GenerateFlag(dataType, !tag.IsMSBfirst, "MODBUS.DATA.SWAP");
                dataType = GenerateFlag(dataType, tag.IsMSWfirst, "MODBUS.DATA.MSW");
                build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(dataType));

                // if dependent variable no communication :
                if (_version > 0 && tag.IsDependentVariable)
                {
                    // For a non-zero version, a dependent variable gets COM 0xFF and zeroed
                    // request fields. In version 0, IsDependentVariable is ignored and bus values
                    // are always written.
                    build.GenerateTag(data, GetTag("COM"), DataHelper.ParamU8Hex(0xFF));
                    build.GenerateTag(data, GetTag("UID"), DataHelper.ParamU8Hex(0));
                    build.GenerateTag(data, GetTag("ADDR"), DataHelper.ParamU16(0));
                    build.GenerateTag(data, GetTag("OFFSET"), DataHelper.ParamU16(0));
                    build.GenerateTag(data, GetTag("SAMPLE.TIME"), DataHelper.ParamU16(0));
                }
                else
                {
                    build.GenerateTag(data, GetTag("COM"), DataHelper.ParamU8Hex((uint)tag.BusComID));
                    build.GenerateTag(data, GetTag("UID"), DataHelper.ParamU8Hex((uint)tag.RequestUID));
                    build.GenerateTag(data, GetTag("ADDR"), DataHelper.ParamU16((uint)tag.RequestAddress));
                    build.GenerateTag(data, GetTag("OFFSET"), DataHelper.ParamU16((uint)tag.RequestOffset));
                    build.GenerateTag(data, GetTag("SAMPLE.TIME"), DataHelper.ParamU16((uint)tag.RequestSampleTime));
                }
                // POINT
                if (_points != null && _points.Count > 0 && _points[0] != null)
                {
                    // Labels only the first point, with the tag's variable value label.
                    build.GeneratePointLabelTag(data, _points[0], tag.VariableValueLabel);
                }
            }
        }

        /// <summary>
        /// Needs an application wrapper and a positive address and quantity; `tag` is not checked.
        /// One map entry, labelled "value label:channel path", is recorded at the start address.
        /// Then `_mapQuantity` consecutive words are zeroed, so address 100 with quantity 2 writes
        /// words 100 and 101.
        /// </summary>
        public void GenerateVariableMapTags(ProjectBuild build, Seal.Elements.IElementData data, Seal.Document.ModbusMaster.ModbusTag tag)
        {
            if (build != null && build.ApplicationWrapper != null && data != null && _mapAddress > 0 && _mapQuantity > 0)
            {
                int addr = _mapAddress;

                build.AddMapAddress(_mapAddress, string.Format("{0}:{1}", tag.VariableValueLabel, tag.ChannelPath), data.Name);

                for (int i = 0; i < _mapQuantity; i++)
                {
                    build.GenerateTag(data, build.ApplicationWrapper.GetVariableMapTagOfAddress(addr++), DataHelper.ParamU16Hex(0));
                }
            }
        }

        public override void Clean()
        {
            // Resetting both values makes IsDefined false before the base cleanup runs.
            _mapAddress = 0;
            _mapQuantity = 0;
            base.Clean();
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        public override void Remove()
        {
            base.Remove();
        }
    }
}
