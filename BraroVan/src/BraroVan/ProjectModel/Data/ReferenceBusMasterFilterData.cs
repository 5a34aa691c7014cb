/*
 * Wraps a bus master input filter as project data of type FLT.TAG, so the project build can emit
 * that filter's configuration tags. The build calls Generate once per pass. Start clears the error
 * flag, the MBUS.CTRL.ID parameter and the debug tags. Assign records an error when no filter is
 * attached. GenerateLevel1 picks a generator from the filter's selected function. Each generator
 * writes four cfg.filter byte tags and four reg.flt word tags at the filter's index. The error
 * flag gates every generator, so the passes must run in the order Start, Assign, GenerateLevel1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.RtuModel;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.Data
{
    public class ReferenceBusMasterFilterData : IProjectData
    {
        BraroVan.ProjectModel.BusMaster.BusMasterInputFilter _filter;
        string _typename;
        string _name;
        string _label;
        string _shortDescription;
        string _longDescription;
        ProjectDataReferenceList _refs;
        ProjectDataParamList _params;

        /// <summary>
        /// Reset by runStart and set by runAssign; while it is true every runGenerate method
        /// returns without emitting anything.
        /// </summary>
        bool _buildError;

        public ReferenceBusMasterFilterData(BraroVan.ProjectModel.BusMaster.BusMasterInputFilter filter)
        {
            _filter = filter;
            _typename = "FLT.TAG";
            _name = filter.Name;
            _label = filter.Label;
            _shortDescription = filter.Description;
            // Both descriptions start from the filter's single Description, but only
            // ShortDescription can be changed afterwards.
            _longDescription = filter.Description;

            _refs = new ProjectDataReferenceList();

            _params = new ProjectDataParamList();
            // Registers the MBUS.CTRL.ID build parameter with no value; runStart sets it back to
            // null at the start of each build.
            _params.AddBuild("MBUS.CTRL.ID", null);
        }

        public string TypeName
        {
            get
            {
                return _typename;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
        }
        public string Label
        {
            get
            {
                return _label;
            }
        }
        public string ShortDescription
        {
            get
            {
                return _shortDescription;
            }
            set
            {
                _shortDescription = value;
            }
        }
        public string LongDescription
        {
            get
            {
                return _longDescription;
            }
        }
        public ProjectDataReferenceList References
        {
            get
            {
                return _refs;
            }
        }
        public ProjectDataParamList Params
        {
            get
            {
                return _params;
            }
        }

        public void Init()
        {
        }

        public void ShowEditForm()
        {
        }



        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    runStart(build);
                    break;
                case ProjectDataGeneratorPass.Assign:
                    runAssign(build);
                    break;
                case ProjectDataGeneratorPass.GenerateLevel1:
                    // Level1 emits nothing unless a filter is attached and the publish option
                    // OPT_CTRL is on. Function ids other than the four handled here also emit
                    // nothing, and NONE emits only when the build is set to include unused tags.
                    if (_filter != null && build.Settings.PublishOption.OPT_CTRL == true)
                    {
                        switch (_filter.SelectedFunctionId)
                        {
                            case RtuProcessFilterId.NONE:
                                if (build.Settings.IsBuildUnusedTags == true)
                                {
                                    runGenerateNone(build);
                                }
                                break;
                            case RtuProcessFilterId.SCL:
                                runGenerateScale(build);
                                break;
                            case RtuProcessFilterId.AVG:
                                runGenerateAverage(build);
                                break;
                            case RtuProcessFilterId.DLT:
                                runGenerateDelta(build);
                                break;
                        }
                    }
                    break;
                case ProjectDataGeneratorPass.Abort:
                    break;
            }
        }


        /// <summary>
        /// Clean only forwards to the reference and parameter lists and keeps the filter. Remove
        /// also drops the filter and the text fields, after which Assign records an error and
        /// Level1 skips this item.
        /// </summary>
        public void Clean()
        {
            if (_refs != null) _refs.Clean();
            if (_params != null) _params.Clean();
        }

        public void Remove()
        {
            _filter = null;
            _typename = null;
            _name = null;
            _label = null;
            _shortDescription = null;
            _longDescription = null;
            if (_refs != null) _refs.Remove();
            if (_params != null) _params.Remove();
        }


        private void runStart(ProjectBuild build)
        {
            // Clearing the flag here lets an item that failed in an earlier build generate again,
            // as long as Assign passes this time.
            _buildError = false;

            string mbus = "MBUS.CTRL.ID";
            // Clears any MBUS.CTRL.ID value set in an earlier build before this build assigns it.
            _params.SetValue(mbus, null);

            // Resetta i tag di debug
            _params.CleanDebugTags();
        }

        private void runAssign(ProjectBuild build)
        {
            if (_filter == null)
            {
                _buildError = true;
                // Reports the problem through the build's message list and blocks generation for
                // this item in later passes.
                build.AddErrorMessage("Build Assign Error");
            }
        }


        /// <summary>
        /// Emits a placeholder configuration: flags, format and data_type are fixed (data_type 1,
        /// whatever the filter's type), fun carries the NONE id, and all four parameter words are
        /// zero.
        /// </summary>
        private void runGenerateNone(ProjectBuild build)
        {
            if (_buildError == false)
            {
                int index = _filter.Index;

                build.GenerateTag(this, "cfg.filter", index, ".flags", DataHelper.ParamU8Hex(0));
                build.GenerateTag(this, "cfg.filter", index, ".format", DataHelper.ParamU8Hex(0));
                build.GenerateTag(this, "cfg.filter", index, ".fun", DataHelper.ParamU8Hex((uint)_filter.SelectedFunctionId));
                build.GenerateTag(this, "cfg.filter", index, ".data_type", DataHelper.ParamU8Hex(1));

                build.GenerateTag(this, "reg.flt", index, ".w", 0, DataHelper.ParamU16Hex(0));
                build.GenerateTag(this, "reg.flt", index, ".w", 1, DataHelper.ParamU16Hex(0));
                build.GenerateTag(this, "reg.flt", index, ".w", 2, DataHelper.ParamU16Hex(0));
                build.GenerateTag(this, "reg.flt", index, ".w", 3, DataHelper.ParamU16Hex(0));
            }
        }
        private void runGenerateScale(ProjectBuild build)
        {
            if (_buildError == false)
            {
                int index = _filter.Index;
                // Each filter occupies four consecutive 16-bit registers starting at the address
                // of reg.flt.0.w.0. For index 3, base_reg is that address plus 12, and the
                // messages name base+12 through base+15.
                int base_reg = build.Model.GetTagModbusAddress("reg.flt.0.w.0") + (index * 4);

                build.GenerateTag(this, "cfg.filter", index, ".flags", DataHelper.ParamU8Hex(0));
                build.GenerateTag(this, "cfg.filter", index, ".format", DataHelper.ParamU8Hex(0));
                build.GenerateTag(this, "cfg.filter", index, ".fun", DataHelper.ParamU8Hex((uint)_filter.SelectedFunctionId));
                build.GenerateTag(this, "cfg.filter", index, ".data_type", DataHelper.ParamU8Hex((uint)_filter.DataTypeId));

                // For unsigned integer data, Param1 is scaled by 10000 and truncated: 1.5 becomes
                // 15000, while 0.00015 gives 1.5 and truncates to 1. Param2 is truncated to a
                // whole number. Words 0 and 1 hold Param1 and words 2 and 3 hold Param2, which the
                // messages name WGT and OFF.
                if (_filter.DataTypeId == PointDataTypeId.U16 || _filter.DataTypeId == PointDataTypeId.U32)
                {
                    int[] regs = new int[2];

                    ModbusHelper.SetRegDouble((uint)(_filter.SelectedParam1 * 10000), regs);
                    build.GenerateTag(this, "reg.flt", index, ".w", 0, DataHelper.ParamU16Hex((uint)regs[0]));
                    build.GenerateTag(this, "reg.flt", index, ".w", 1, DataHelper.ParamU16Hex((uint)regs[1]));

                    ModbusHelper.SetRegDouble((uint)_filter.SelectedParam2, regs);
                    build.GenerateTag(this, "reg.flt", index, ".w", 2, DataHelper.ParamU16Hex((uint)regs[0]));
                    build.GenerateTag(this, "reg.flt", index, ".w", 3, DataHelper.ParamU16Hex((uint)regs[1]));

                    // These lines only log a register map in which each step of base_reg is one
                    // 16-bit register; the first word of each pair is reported as LSW and the
                    // second as MSW.
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == WGT.U32.LSW");
                    base_reg += 1;
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == WGT.U32.MSW");
                    base_reg += 1;
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == OFF.U32.LSW");
                    base_reg += 1;
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == OFF.U32.MSW");
                    base_reg += 1;
                }
                else if (_filter.DataTypeId == PointDataTypeId.S16 || _filter.DataTypeId == PointDataTypeId.S32)
                {
                    int[] regs = new int[2];

                    ModbusHelper.SetRegDouble((int)(_filter.SelectedParam1 * 10000), regs);
                    build.GenerateTag(this, "reg.flt", index, ".w", 0, DataHelper.ParamU16Hex((uint)regs[0]));
                    build.GenerateTag(this, "reg.flt", index, ".w", 1, DataHelper.ParamU16Hex((uint)regs[1]));

                    ModbusHelper.SetRegDouble((int)(_filter.SelectedParam2), regs);
                    build.GenerateTag(this, "reg.flt", index, ".w", 2, DataHelper.ParamU16Hex((uint)regs[0]));
                    build.GenerateTag(this, "reg.flt", index, ".w", 3, DataHelper.ParamU16Hex((uint)regs[1]));

                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == WGT.S32.LSW");
                    base_reg += 1;
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == WGT.S32.MSW");
                    base_reg += 1;
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == OFF.S32.LSW");
                    base_reg += 1;
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == OFF.S32.MSW");
                    base_reg += 1;
                }
                else
                {
                    int[] regs = new int[2];

                    ModbusHelper.SetRegFloat((float)_filter.SelectedParam1, regs);
                    build.GenerateTag(this, "reg.flt", index, ".w", 0, DataHelper.ParamU16Hex((uint)regs[0]));
                    build.GenerateTag(this, "reg.flt", index, ".w", 1, DataHelper.ParamU16Hex((uint)regs[1]));

                    ModbusHelper.SetRegFloat((float)_filter.SelectedParam2, regs);
                    build.GenerateTag(this, "reg.flt", index, ".w", 2, DataHelper.ParamU16Hex((uint)regs[0]));
                    build.GenerateTag(this, "reg.flt", index, ".w", 3, DataHelper.ParamU16Hex((uint)regs[1]));

                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == WGT.F32.LSW");
                    base_reg += 1;
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == WGT.F32.MSW");
                    base_reg += 1;
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == OFF.F32.LSW");
                    base_reg += 1;
                    build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == OFF.F32.MSW");
                    base_reg += 1;
                }
            }
        }
        /// <summary>
        /// Whatever the data type, both parameters are written as unscaled 32-bit floats. The
        /// logged register map names the word pairs SIZE and SUM instead of WGT and OFF.
        /// </summary>
        private void runGenerateAverage(ProjectBuild build)
        {
            if (_buildError == false)
            {
                int index = _filter.Index;
                int base_reg = build.Model.GetTagModbusAddress("reg.flt.0.w.0") + (index * 4);

                build.GenerateTag(this, "cfg.filter", index, ".flags", DataHelper.ParamU8Hex(0));
                build.GenerateTag(this, "cfg.filter", index, ".format", DataHelper.ParamU8Hex(0));
                build.GenerateTag(this, "cfg.filter", index, ".fun", DataHelper.ParamU8Hex((uint)_filter.SelectedFunctionId));
                build.GenerateTag(this, "cfg.filter", index, ".data_type", DataHelper.ParamU8Hex((uint)_filter.DataTypeId));

                int[] regs = new int[2];

                ModbusHelper.SetRegFloat((float)_filter.SelectedParam1, regs);
                build.GenerateTag(this, "reg.flt", index, ".w", 0, DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(this, "reg.flt", index, ".w", 1, DataHelper.ParamU16Hex((uint)regs[1]));

                ModbusHelper.SetRegFloat((float)_filter.SelectedParam2, regs);
                build.GenerateTag(this, "reg.flt", index, ".w", 2, DataHelper.ParamU16Hex((uint)regs[0]));
                build.GenerateTag(this, "reg.flt", index, ".w", 3, DataHelper.ParamU16Hex((uint)regs[1]));

                build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == SIZE.F32.LSW");
                base_reg += 1;
                build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == SIZE.F32.MSW");
                base_reg += 1;
                build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == SUM.F32.LSW");
                base_reg += 1;
                build.AddMessage("RTU Modbus Slave" + base_reg.ToString() + " == SUM.F32.MSW");
                base_reg += 1;
            }
        }
        /// <summary>
        /// Writes the configuration bytes with the DLT id and the filter's data type, zeroes all
        /// four parameter words, and logs no register map.
        /// </summary>
        private void runGenerateDelta(ProjectBuild build)
        {
            if (_buildError == false)
            {
                int index = _filter.Index;
                build.Model.GetTagModbusAddress("reg.flt.0.w.0");

                build.GenerateTag(this, "cfg.filter", index, ".flags", DataHelper.ParamU8Hex(0));
                build.GenerateTag(this, "cfg.filter", index, ".format", DataHelper.ParamU8Hex(0));
                build.GenerateTag(this, "cfg.filter", index, ".fun", DataHelper.ParamU8Hex((uint)_filter.SelectedFunctionId));
                build.GenerateTag(this, "cfg.filter", index, ".data_type", DataHelper.ParamU8Hex((uint)_filter.DataTypeId));

                build.GenerateTag(this, "reg.flt", index, ".w", 0, DataHelper.ParamU16Hex(0));
                build.GenerateTag(this, "reg.flt", index, ".w", 1, DataHelper.ParamU16Hex(0));
                build.GenerateTag(this, "reg.flt", index, ".w", 2, DataHelper.ParamU16Hex(0));
                build.GenerateTag(this, "reg.flt", index, ".w", 3, DataHelper.ParamU16Hex(0));
            }
        }
    }
}
