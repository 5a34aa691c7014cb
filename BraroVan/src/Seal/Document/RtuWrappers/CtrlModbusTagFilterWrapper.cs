/*
 * Writes the build tags for one Modbus input filter and fills that filter's parameter slots in the
 * application's filter map. The constructor asserts the four tags the filter writes, then looks up
 * the application wrapper named "APP". GenerateTags picks one of four generators from the filter's
 * function key. Each generator writes FLAGS, FORMAT, FUN and DATA.TYPE for the element. It then
 * writes two 32-bit parameters as four 16-bit words, in the map slots chosen by the filter index.
 * The shared `_applicationWrapper` is cleared by Remove and looked up again by GenerateTags, so
 * the generators must only be reached through GenerateTags.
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
    /// Control Modbus Tag Filter
    /// CONTROL.MODBUS.TAG.FILTER
    /// </summary>
    public class CtrlModbusTagFilterWrapper : BaseElementWrapper
    {

        /// <summary>
        /// Application wrapper found under "APP" on the target. It can be null if the target had no
        /// such wrapper at construction time or after Remove. The private generators dereference it
        /// without a check.
        /// </summary>
        private CtrlAppWrapper _applicationWrapper;

        /// <summary>
        /// Asserts the tags this filter writes, and adds actions and conditions through the base
        /// class. The application lookup comes last and may still return null here.
        /// </summary>
        public CtrlModbusTagFilterWrapper(TargetRtuWrapper target, RtuObject obj)
            : base(target, obj)
        {
            // TAGS
            assertTag("FLAGS");
            assertTag("FUN");
            assertTag("FORMAT");
            assertTag("DATA.TYPE");

            // ACTION and CONDITIONS
            appendActions();
            appendConditions();

            // APPLICATION
            _applicationWrapper = (CtrlAppWrapper)_target.GetElementWrapper("APP");
        }

        /// <summary>
        /// Writes nothing when the application wrapper cannot be found or when data or filter is
        /// null; `build` itself is not checked. Function keys other than the four handled here
        /// write nothing. NONE is written only when the build settings ask for unused tags.
        /// </summary>
        public void GenerateTags(ProjectBuild build, Seal.Elements.IElementData data, Seal.Document.ModbusMaster.ModbusInputFilter filter)
        {
            if (_applicationWrapper == null)
            {
                // Looks the wrapper up again, so a wrapper that was added after construction, or a
                // reference cleared by Remove, is picked up before any generator runs.
                _applicationWrapper = (CtrlAppWrapper)_target.GetElementWrapper("APP");
            }

            if (_applicationWrapper != null && data != null && filter != null)
            {
                switch (filter.SelectedFunctionKeyCode)
                {
                    case ModbusFilterKey.NONE:
                        // Disabled filter by default
                        if (build.Settings.IsBuildUnusedTags)
                        {
                            generateNone(build, data, filter);
                        }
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
        /// Cleanup
        /// </summary>
        public override void Remove()
        {
            // Drops the reference to the application wrapper before base cleanup. A later
            // GenerateTags call would resolve it again.
            _applicationWrapper = null;
            base.Remove();
        }

        /// <summary>
        /// SCL 1 : NONE
        /// </summary>
        private void generateNone(ProjectBuild build, IElementData data, Seal.Document.ModbusMaster.ModbusInputFilter filter)
        {
            // The disabled filter still gets a complete tag set. FLAGS and FORMAT are 0, FUN
            // carries the selected code, and DATA.TYPE is forced to 1 instead of the filter's own
            // type code.
            build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(0)); 
            build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(filter.SelectedFunctionCode));
            // 0x01 = U32 optimizes blocks and allows sequencial filters
            build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(1));

            // All four parameter words are zeroed, so the slot for this filter index has defined
            // contents. No map address is recorded, so the filter does not show in the map
            // listing.
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_LSW), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_MSW), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_LSW), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_MSW), DataHelper.ParamU16Hex(0));
        }

        /// <summary>
        /// SCL 2 : SCALE
        /// FLAGS  : 0 // generate double on filter behavior
        /// FORMAT : 0 // no format
        /// FUN : filter code
        /// DATA.TYPE : filter type code
        /// </summary>
        private void generateScale(ProjectBuild build, Seal.Elements.IElementData data, Seal.Document.ModbusMaster.ModbusInputFilter filter)
        {
            // The tag header matches the other generators, except that DATA.TYPE here takes the
            // filter's own type code. Which branch runs below depends on the selected type.
            build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(0)); 
            build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(filter.SelectedFunctionCode));
            build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(filter.SelectedTypeCode));

            // Multiplication factor
            if (filter.SelectedType.IsUnsigned)
            {
                int[] reg = new int[2];
                // The weight is stored as fixed point with four decimals, by multiplying by 10000
                // and truncating. For example, 1.25 becomes 12500 and 0.00009 becomes 0. The
                // scaled value must fit in 32 bits. SetRegDouble splits it into `reg`; `reg[0]`
                // goes to the LSW slot and `reg[1]` to the MSW slot.
                ModbusHelper.SetRegDouble((uint) (filter.SelectedParam1 * 10000), reg);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_LSW), DataHelper.ParamU16Hex((uint)reg[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_MSW), DataHelper.ParamU16Hex((uint)reg[1]));
                // The offset is not scaled, only truncated to an integer, so 3.7 is written as 3.
                // The same `reg` array is reused and overwritten.
                ModbusHelper.SetRegDouble((uint) filter.SelectedParam2, reg);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_LSW), DataHelper.ParamU16Hex((uint)reg[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_MSW), DataHelper.ParamU16Hex((uint)reg[1]));

                // Records each of the four map words with the filter label and a name that gives
                // role, type and word half, so the map listing shows the U32 layout for this data
                // element.
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param1_LSW), filter.Label, "WGT.U32.LSW", data.Name);
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int) ModbusFilterMap.Param1_MSW), filter.Label, "WGT.U32.MSW", data.Name);
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param2_LSW), filter.Label, "OFF.U32.LSW", data.Name);
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int) ModbusFilterMap.Param2_MSW), filter.Label, "OFF.U32.MSW", data.Name);
            }
            else if (filter.SelectedType.IsSigned)
            {
                int[] reg = new int[2];
                // Same fixed-point rule through a signed cast, so negative factors survive. For
                // example, -0.5 becomes -5000. The words are then cast to uint only for writing as
                // 16-bit hex.
                ModbusHelper.SetRegDouble((int)(filter.SelectedParam1 * 10000), reg);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_LSW), DataHelper.ParamU16Hex((uint)reg[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_MSW), DataHelper.ParamU16Hex((uint)reg[1]));
                ModbusHelper.SetRegDouble((int)filter.SelectedParam2, reg);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_LSW), DataHelper.ParamU16Hex((uint)reg[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_MSW), DataHelper.ParamU16Hex((uint)reg[1]));

                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param1_LSW), filter.Label, "WGT.S32.LSW", data.Name);
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param1_MSW), filter.Label, "WGT.S32.MSW", data.Name);
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param2_LSW), filter.Label, "OFF.S32.LSW", data.Name);
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param2_MSW), filter.Label, "OFF.S32.MSW", data.Name);
            }
            else
            {
                // Floating (32 bits MUST be defined as float...)
                int[] reg = new int[2];
                // Any type that is neither unsigned nor signed lands here. Both parameters are
                // narrowed to single precision and written without the ×10000 scaling, so 1.25 is
                // stored as the float 1.25.
                ModbusHelper.SetRegFloat((float)filter.SelectedParam1, reg);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_LSW), DataHelper.ParamU16Hex((uint)reg[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_MSW), DataHelper.ParamU16Hex((uint)reg[1]));
                ModbusHelper.SetRegFloat((float)filter.SelectedParam2, reg);
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_LSW), DataHelper.ParamU16Hex((uint)reg[0]));
                build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_MSW), DataHelper.ParamU16Hex((uint)reg[1]));

                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param1_LSW), filter.Label, "WGT.F32.LSW", data.Name);
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param1_MSW), filter.Label, "WGT.F32.MSW", data.Name);
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param2_LSW), filter.Label, "OFF.F32.LSW", data.Name);
                build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param2_MSW), filter.Label, "OFF.F32.MSW", data.Name);
            }
        }


        /// <summary>
        /// SCL 3 : AVERAGE
        /// FLAGS  : 0 // generate double on filter behavior
        /// FORMAT : 0 // no format
        /// FUN : filter code
        /// DATA.TYPE : filter type code
        /// </summary>
        private void generateAverage(ProjectBuild build, Seal.Elements.IElementData data, Seal.Document.ModbusMaster.ModbusInputFilter filter)
        {
            // The tag header is the same as for scale.
            build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(filter.SelectedFunctionCode));
            build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(filter.SelectedTypeCode));

            // Floating (32 bits MUST be defined as float...)
            int[] reg = new int[2];
            // Average parameters are always written as floats, whatever the selected data type,
            // and are labelled SIZE and SUM in the map listing rather than WGT and OFF.
            ModbusHelper.SetRegFloat((float)filter.SelectedParam1, reg);
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_LSW), DataHelper.ParamU16Hex((uint)reg[0]));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_MSW), DataHelper.ParamU16Hex((uint)reg[1]));
            ModbusHelper.SetRegFloat((float)filter.SelectedParam2, reg);
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_LSW), DataHelper.ParamU16Hex((uint)reg[0]));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_MSW), DataHelper.ParamU16Hex((uint)reg[1]));

            build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param1_LSW), filter.Label, "SIZE.F32.LSW", data.Name);
            build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param1_MSW), filter.Label, "SIZE.F32.MSW", data.Name);
            build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param2_LSW), filter.Label, "SUM.F32.LSW", data.Name);
            build.AddMapAddress(_applicationWrapper.GetFilterMapTagAddress(filter.Index, (int)ModbusFilterMap.Param2_MSW), filter.Label, "SUM.F32.MSW", data.Name);
        }

        /// <summary>
        /// SCL 4 : DELTA
        /// FLAGS  : 0 // generate double on filter behavior
        /// FORMAT : 0 // no format
        /// FUN : filter code
        /// DATA.TYPE : filter type code
        /// </summary>
        private void generateDelta(ProjectBuild build, Seal.Elements.IElementData data, Seal.Document.ModbusMaster.ModbusInputFilter filter)
        {
            // Unlike the disabled filter, DATA.TYPE here uses the filter's own type code.
            build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(0)); 
            build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(data, GetTag("FUN"), DataHelper.ParamU8Hex(filter.SelectedFunctionCode));
            build.GenerateTag(data, GetTag("DATA.TYPE"), DataHelper.ParamU8Hex(filter.SelectedTypeCode));

            // Delta takes no user parameters. All four words are zeroed and no map address is
            // recorded.
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_LSW), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param1_MSW), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_LSW), DataHelper.ParamU16Hex(0));
            build.GenerateTag(data, _applicationWrapper.GetFilterMapTag(filter.Index, (int)ModbusFilterMap.Param2_MSW), DataHelper.ParamU16Hex(0));
        }
    }
}
