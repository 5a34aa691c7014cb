/*
 * Holds the system I/O configuration of a shelf item and turns it into RTU configuration tags
 * during a build. The constructor binds this instance to the RTU object found by its name, and
 * both build passes read point variables through that object. At Start, the log flags are
 * refreshed from whether each point is logged. At GenerateLevel1, when OPT_CTRL is on, the boolean
 * parameters are folded into one flags word, the power delays and the POW and VBAT labels are
 * written, and start flags are emitted for two system conditions looked up by symbol.
 */
using System.Collections.Generic;
using BraroVan.RtuModel;
using BraroVan.ProjectModel.Configs;
using BraroVan.ProjectModel.DataForms;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.Data
{
    public class ShelfConfigSysData : IProjectData
    {
        private ShelfItem _item;
        /// <summary>
        /// RTU object whose Data points back to this instance; it supplies the point variables used
        /// by both passes.
        /// </summary>
        private RtuObject _obj;
        private string _typename;
        private string _name;
        private string _label;
        private string _shortDescription;
        private string _longDescription;
        private bool _buildError;
        private ProjectDataReferenceList _refs;
        private ProjectDataParamList _params;

        public ShelfConfigSysData(ShelfItem item,
                                  string name,
                                  string label,
                                  string shortdesc,
                                  string longdesc)
        {
            _item = item;

            _name = name;
            // The type name is always the same as the name.
            _typename = name;
            // The lookup result is used without a check, so name must match an RTU object's data
            // name or the next line throws NullReferenceException.
            _obj = item.Model.Project.RtuModel.GetObjectByDataName(_name);
            // Back-link so that the RTU object can reach this data.
            _obj.Data = this;
            _label = label;
            _shortDescription = shortdesc;
            _longDescription = longdesc;

            _refs = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();

            // Every parameter starts unset. The IO.FLG.LOG.* parameters are overwritten at each
            // build Start, while the rest keep whatever value they were given.
            _params.AddConfig("INFO", null);
            _params.AddConfig("IO.FLG.NPN", null);
            _params.AddConfig("IO.FLG.DELTA.SLOT", null);
            _params.AddConfig("IO.FLG.DELTA.CYCLE", null);
            _params.AddConfig("IO.FLG.CALIBRATE.ADC0", null);
            _params.AddConfig("IO.FLG.CALIBRATE.ADC1", null);
            _params.AddConfig("IO.FLG.LOG.DIN1", null);
            _params.AddConfig("IO.FLG.LOG.DIN2", null);
            _params.AddConfig("IO.FLG.LOG.DIN3", null);
            _params.AddConfig("IO.FLG.LOG.DIN4", null);
            _params.AddConfig("IO.FLG.LOG.DOUT1", null);
            _params.AddConfig("IO.FLG.LOG.DOUT2", null);
            _params.AddConfig("IO.FLG.LOG.VBAT", null);
            _params.AddConfig("IO.FLG.LOG.POW", null);
            _params.AddConfig("SYS.CONDITION", null);
            _params.AddConfig("IO.POW.ALARM.DELAY", null);
            _params.AddConfig("IO.POW.OK.DELAY", null);
        }
        public RtuObject ObjectReference
        {
            // The setter replaces only the reference held here; it does not touch any object's
            // Data.
            set { _obj = value; }
            get { return _obj; }
        }
        public string TypeName
        {
            get { return _typename; }
        }
        public string Name
        {
            get { return _name; }
        }
        public string Label
        {
            get { return _label; }
        }
        public string ShortDescription
        {
            get { return _shortDescription; }
        }
        public string LongDescription
        {
            get { return _longDescription; }
        }
        public ProjectDataReferenceList References
        {
            get { return _refs; }
        }
        public ProjectDataParamList Params
        {
            get { return _params; }
        }

        public void Init()
        {
            //nothing to init
        }
        public void ShowEditForm()
        {
            if (!_item.Model.Project.WindowManager.IsLockedEditForm())
            {
                SysDataForm dlg = new SysDataForm(_item.Model.Project, this);
                _item.Model.Project.WindowManager.ShowEditForm(dlg);
            }
        }
        /// <summary>
        /// Only the Start and GenerateLevel1 passes do work; every other pass is ignored.
        /// </summary>
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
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
            if (_refs != null)
                _refs.Clean();
            if (_params != null)
                _params.Clean();
        }
        /// <summary>
        /// Only the two lists are released; the item, the object and the texts stay referenced.
        /// </summary>
        public void Remove()
        {
            if (_refs != null)
                _refs.Remove();
            if (_params != null)
                _params.Remove();
        }

        /// <summary>
        /// Clears the object's assigned conditions, then copies each point's IsLogged into the
        /// matching IO.FLG.LOG parameter. As a result, those eight flags always follow the current
        /// point settings rather than any earlier value.
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            //reset build error

            _buildError = false;

            if (_obj != null)
            {
                _obj.ClearAssignedConditions();

                // Digital inputs and outputs are found by symbol, while POW and VBAT are found by
                // variable name.
                if (_obj.GetPointVariableFromSymbol("ID_POINT_DIN1_STS").IsLogged)
                    _params.SetValueBoolean("IO.FLG.LOG.DIN1", true);
                else
                    _params.SetValueBoolean("IO.FLG.LOG.DIN1", false);
                if (_obj.GetPointVariableFromSymbol("ID_POINT_DIN2_STS").IsLogged)
                    _params.SetValueBoolean("IO.FLG.LOG.DIN2", true);
                else
                    _params.SetValueBoolean("IO.FLG.LOG.DIN2", false);
                if (_obj.GetPointVariableFromSymbol("ID_POINT_DIN3_STS").IsLogged)
                    _params.SetValueBoolean("IO.FLG.LOG.DIN3", true);
                else
                    _params.SetValueBoolean("IO.FLG.LOG.DIN3", false);
                if (_obj.GetPointVariableFromSymbol("ID_POINT_DIN4_STS").IsLogged)
                    _params.SetValueBoolean("IO.FLG.LOG.DIN4", true);
                else
                    _params.SetValueBoolean("IO.FLG.LOG.DIN4", false);

                if (_obj.GetPointVariableFromSymbol("ID_POINT_DOUT1_STS").IsLogged)
                    _params.SetValueBoolean("IO.FLG.LOG.DOUT1", true);
                else
                    _params.SetValueBoolean("IO.FLG.LOG.DOUT1", false);
                if (_obj.GetPointVariableFromSymbol("ID_POINT_DOUT2_STS").IsLogged)
                    _params.SetValueBoolean("IO.FLG.LOG.DOUT2", true);
                else
                    _params.SetValueBoolean("IO.FLG.LOG.DOUT2", false);

                if (_obj.GetPointVariable("POW").IsLogged)
                    _params.SetValueBoolean("IO.FLG.LOG.POW", true);
                else
                    _params.SetValueBoolean("IO.FLG.LOG.POW", false);
                if (_obj.GetPointVariable("VBAT").IsLogged)
                    _params.SetValueBoolean("IO.FLG.LOG.VBAT", true);
                else
                    _params.SetValueBoolean("IO.FLG.LOG.VBAT", false);
            }
        }
        private void runGenerate(ProjectBuild build)
        {
            uint ioflags;
            // The condition status defaults to 3 when SYS.CONDITION has no value.
            int cndsts = 3;

            if (!_buildError)
            {
                if (build.Settings.PublishOption.OPT_CTRL)
                {
                    if (!_buildError)
                    {
                        // Each set boolean ORs in the bit mask that the build resolves for its
                        // symbol, and unset flags add nothing. Example: with only NPN and LOG.DIN1
                        // set, ioflags is the NPN mask OR the DIN1 mask.
                        ioflags = 0;
                        if (_params.GetValueBoolean("IO.FLG.NPN"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_NPN");
                        if (_params.GetValueBoolean("IO.FLG.DELTA.SLOT"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_DELTA_SLOT");
                        if (_params.GetValueBoolean("IO.FLG.DELTA.CYCLE"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_DELTA_CYCLE");
                        if (_params.GetValueBoolean("IO.FLG.CALIBRATE.ADC0"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_CALIBRATE_ADC0");
                        if (_params.GetValueBoolean("IO.FLG.CALIBRATE.ADC1"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_CALIBRATE_ADC1");
                        if (_params.GetValueBoolean("IO.FLG.LOG.DIN1"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_LOG_DIN1");
                        if (_params.GetValueBoolean("IO.FLG.LOG.DIN2"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_LOG_DIN2");
                        if (_params.GetValueBoolean("IO.FLG.LOG.DIN3"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_LOG_DIN3");
                        if (_params.GetValueBoolean("IO.FLG.LOG.DIN4"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_LOG_DIN4");
                        if (_params.GetValueBoolean("IO.FLG.LOG.DOUT1"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_LOG_DOUT1");
                        if (_params.GetValueBoolean("IO.FLG.LOG.DOUT2"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_LOG_DOUT2");
                        if (_params.GetValueBoolean("IO.FLG.LOG.VBAT"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_LOG_VBAT");
                        if (_params.GetValueBoolean("IO.FLG.LOG.POW"))
                            ioflags |= build.GetSymbolU32("IO_CFG_FLG_LOG_POW");
                        // The combined flags are written as a 16-bit value into the .flags field
                        // of cfg.io.
                        build.GenerateTag(this, "cfg.io", ".flags", DataHelper.ParamU16(ioflags));

                        // Each power delay produces a tag only when it has a value.
                        if (_params.ContainsValue("IO.POW.ALARM.DELAY"))
                            build.GenerateTag(this, "cfg.io", ".pow_alarm_delay", _params.GetValue("IO.POW.ALARM.DELAY"));
                        if (_params.ContainsValue("IO.POW.OK.DELAY"))
                            build.GenerateTag(this, "cfg.io", ".pow_ok_delay", _params.GetValue("IO.POW.OK.DELAY"));

                        if (_obj != null)
                        {
                            int strId;
                            PointVariable pv;

                            // Writes the value labels of the POW and VBAT points into the label
                            // table, at the IDs the build resolves for their symbols.
                            strId = build.GetSymbolS32("ID_LAB_SYS_POW");
                            pv = _obj.GetPointVariable("POW");
                            build.GenerateTag(this, "cfg.strings.lab", strId, pv.QuotedValueLabel);

                            strId = build.GetSymbolS32("ID_LAB_SYS_VBAT");
                            pv = _obj.GetPointVariable("VBAT");
                            build.GenerateTag(this, "cfg.strings.lab", strId, pv.QuotedValueLabel);

                            // A configured SYS.CONDITION replaces the default 3 for both
                            // conditions below.
                            if (_params.ContainsValue("SYS.CONDITION"))
                                cndsts = _params.GetValueS32("SYS.CONDITION");

                            // Both conditions receive the same status value, and a condition the
                            // model returns as null is skipped.
                            runGenerateStartCondition(build, build.Model.GetCondition("ID_CONDITION_SYS_POW_DOWN"), cndsts);
                            runGenerateStartCondition(build, build.Model.GetCondition("ID_CONDITION_SYS_LOW_VBAT"), cndsts);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Emits one condition's start flags into cfg.ev .cnd_flags, indexed by its Id. The value
        /// comes from the model, combining IsAssigned with cndsts, and is written as 8-bit hex.
        /// </summary>
        private void runGenerateStartCondition(ProjectBuild build, RtuCondition cnd, int cndsts)
        {
            if (cnd != null)
            {
                build.GenerateTag(this, "cfg.ev", ".cnd_flags", cnd.Id, DataHelper.ParamU8Hex(build.Model.GetStartConditionFlags(cnd.IsAssigned, cndsts)));
            }
        }
    }
}
