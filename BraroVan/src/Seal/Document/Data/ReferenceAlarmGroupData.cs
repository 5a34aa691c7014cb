using System;
using Seal.Document.Application;
using Seal.Elements;
using Seal.Resources;
using SealLogger;

namespace Seal.Document.Data
{
    /// <summary>
    /// Defines a refenrece data for group alarm
    /// </summary>
    public class ReferenceAlarmGroupData : IElementData
    {
        /// <summary>
        /// Each instance wraps one alarm group; the group's Rtu supplies the program tag names, so
        /// the group must have an Rtu before a build.
        /// </summary>
        private ProgramAlarmGroup _group;
        private DataOrderTopic _ordertopic;
        private ElementDataReferenceList _refs;
        private ElementDataParamList _params;
        private bool _buildError;

        /// <summary>
        /// Creates a new instance of the <see cref="ReferenceAlarmGroupData"/> class.
        /// </summary>
        public ReferenceAlarmGroupData(ProgramAlarmGroup group)
        {
            _group = group;

            // Alarm groups sort in the shelf application band, after one another by group index.
            // Index 0 gives order id 1, index 3 gives 4.
            _ordertopic = new DataOrderTopic(
                ProjectBuild.WEIGHT_SHELF,
                ProjectBuild.SUB_WEIGHT_SHELF_APP,
                group.Index + 1, // First group is id=1
                0);

            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();

            // Static references to set in flash
            _params.AddBuild("APP.ALM.MSK", null);
            _params.AddBuild("APP.ALM.OFF.ACTION", null);
            _params.AddBuild("APP.ALM.ON.ACTION", null);
        }

        /// <summary>
        /// The group
        /// </summary>
        public ProgramAlarmGroup Group
        {
            get { return _group; }
        }

        #region IElementData Members

        /// <summary>
        /// Static interface name
        /// </summary>
        public string Interface
        {
            get { return _group.TypeName; }
        }

        /// <summary>
        /// Order topic used to generate data
        /// </summary>
        public DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        /// <summary>
        /// Reference name
        /// </summary>
        public string Name
        {
            get { return _group.Name; }
        }

        /// <summary>
        /// Reference label
        /// </summary>
        public string Label
        {
            get { return _group.Label; }
        }

        /// <summary>
        /// Reference short description
        /// </summary>
        public string ShortDescription
        {
            get { return _group.ShortDescription; }
        }

        /// <summary>
        /// Reference long description
        /// </summary>
        public string LongDescription
        {
            // This returns the short description too, so both descriptions always show the same
            // text.
            get { return _group.ShortDescription; }
        }

        /// <summary>
        /// Associated references data
        /// </summary>
        public ElementDataReferenceList References
        {
            get { return _refs; }
        }

        /// <summary>
        /// Associated parameter datas
        /// </summary>
        public ElementDataParamList Params
        {
            get { return _params; }
        }

        /// <summary>
        /// Initialize the data at the end of build step (to update UI for example)
        /// </summary>
        public void Init()
        {
            // The group decides what to refresh. This class keeps no build state of its own to
            // reset here.
            _group.Init();
        }

        /// <summary>
        /// Show UI to edit the data if available
        /// </summary>
        public void ShowEditForm()
        {
        }

        /// <summary>
        /// Order data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int CompareTo(IElementData data)
        {
            // An item with no order topic sorts after every item that has one.
            if (_ordertopic == null) return 1;
            if (data.OrderTopic == null) return -1;

            return _ordertopic.CompareTo(data.OrderTopic);
        }

        /// <summary>
        /// Generate tags
        /// </summary>
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Assign2:
                    // The mask is computed in Assign2 so it is ready before the Level3 pass writes
                    // it. When the option is off, the mask is never updated.
                    if (_group != null && _group.Rtu.OPTION_ALARM_GROUPS)
                        _group.UpdateMask();
                    break;
                case DataGeneratorPass.GenerateLevel3:
                    runGenerate(build);
                    break;
            }
        }

        /// <summary>
        /// Clear cached datas
        /// </summary>
        public void Clear()
        {
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        /// <summary>
        /// Remove cached datas
        /// </summary>
        public void Remove()
        {
            if (_refs != null)
            {
                _refs.Remove();
                _refs = null;
            }

            if (_params != null)
            {
                _params.Remove();
                _params = null;
            }
        }

        #endregion

        private void runGenerate(ProjectBuild build)
        {
            // _buildError is never set in this class, so this check never stops generation here.
            if (_buildError) return;
            if (!build.Settings.PublishOption.OPT_CTRL) return;

            // Tags are written only when the group's RTU has the alarm group option, even when the
            // control publish option is on.
            if (_group != null && _group.Rtu.OPTION_ALARM_GROUPS)
            {
                int pgIndex = _group.ProgramIndex;
                int itemIndex = _group.ItemIndex;

                // The mask is always written as a 32-bit hex value. Each action tag is written
                // only when its command is set.
                build.GenerateTag(this, _group.Rtu.GetProgramTag(pgIndex, "ALM.MSK", itemIndex), DataHelper.ParamU32Hex(_group.Mask));
                if (_group.CommandOff != null) build.GenerateTag(this, _group.Rtu.GetProgramTag(pgIndex, "ALM.OFF.ACTION", itemIndex), _group.CommandOff.GetCodeValue());
                if (_group.CommandOn != null) build.GenerateTag(this, _group.Rtu.GetProgramTag(pgIndex, "ALM.ON.ACTION", itemIndex), _group.CommandOn.GetCodeValue());
                // The disable and enable tags repeat the off and on command codes, so both tag
                // pairs always hold the same values.
                if (_group.CommandOff != null) build.GenerateTag(this, _group.Rtu.GetProgramTag(pgIndex, "ALM.DISABLE.ACTION", itemIndex), _group.CommandOff.GetCodeValue());
                if (_group.CommandOn != null) build.GenerateTag(this, _group.Rtu.GetProgramTag(pgIndex, "ALM.ENABLE.ACTION", itemIndex), _group.CommandOn.GetCodeValue());
            }
        }
    }
}
