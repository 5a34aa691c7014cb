/*
 * Holds the element data of the system shelf item: its descriptions, its place in the build order
 * and config parameters for I/O flags, power delays and logging or publishing. The wrapper's
 * OPTION_MQTT setting splits the parameter set: with it, VBAT and POW get publish flags; without
 * it, the four DIN and two DOUT states get log flags. In a build, Start cleans the params and sets
 * each flag from whether the matching point is logged or published. GenerateLevel1 then has the
 * wrapper generate tags, but only if Start found a wrapper and the build's publish option OPT_CTRL
 * is on.
 */
using System;
using System.Collections.Generic;
using Seal.Document.Data;
using System.Windows.Forms;
using Seal.Document;
using Seal.Workspace;
using Seal.Document.RtuWrappers;
using Seal.Elements.Shelf;
using Seal.Elements;
using Seal.Windows;
using Seal.Windows.Edit;
using Seal.Document.Parsers;

namespace Seal.Document.Data
{
    public class ShelfSysData : IElementData, IComparable<IElementData>
    {
        ShelfElement _item;
        /// <summary>
        /// Taken from the shelf item by a cast, so the item's wrapper must be a GlobalSysWrapper;
        /// Rtu exposes it to editors.
        /// </summary>
        GlobalSysWrapper _staticWrapper;

        DataOrderTopic _ordertopic;

        string _shortDescription;
        string _longDescription;

        bool _buildError;


        ElementDataReferenceList _refs;
        ElementDataParamList _params;

        public GlobalSysWrapper Rtu { get { return _staticWrapper; } }

        public ShelfSysData(ShelfElement item)
        {
            _item = item;
            _staticWrapper = (GlobalSysWrapper)item.Wrapper;

            // Both indexes are 0, so this item sorts by its weights alone.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_SHELF, ProjectBuild.SUB_WEIGHT_SHELF_SYS, 0, 0);

            // Descriptions are built once here from the wrapper's description and label and are
            // not refreshed later.
            _shortDescription = string.Format(Properties.Resources.FormatDinShortDescription, _staticWrapper.Description);
            _longDescription = string.Format(Properties.Resources.FormatDinLongDescription, _staticWrapper.Label, _staticWrapper.Description);

            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
            // All parameters start as config entries with no value; runStart fills in the logging
            // and publishing flags.
            _params.AddConfig("INFO", null);

            _params.AddConfig("IO.FLG.NPN", null);
            _params.AddConfig("IO.FLG.DELTA.SLOT", null);
            _params.AddConfig("IO.FLG.DELTA.CYCLE", null);
            _params.AddConfig("IO.FLG.CALIBRATE.ADC0", null);
            _params.AddConfig("IO.FLG.CALIBRATE.ADC1", null);
            _params.AddConfig("IO.FLG.BLACKOUT.SHUTDOWN", null);

            _params.AddConfig("IO.FLG.LOG.VBAT", null);
            _params.AddConfig("IO.FLG.LOG.POW", null);
            // runStart repeats this OPTION_MQTT branch, so the flags it sets match the ones added
            // here.
            if (_staticWrapper.OPTION_MQTT)
            {
                _params.AddConfig("IO.FLG.PUB.VBAT", null);
                _params.AddConfig("IO.FLG.PUB.POW", null);
            }
            else
            {
                _params.AddConfig("IO.FLG.LOG.DIN1", null);
                _params.AddConfig("IO.FLG.LOG.DIN2", null);
                _params.AddConfig("IO.FLG.LOG.DIN3", null);
                _params.AddConfig("IO.FLG.LOG.DIN4", null);
                _params.AddConfig("IO.FLG.LOG.DOUT1", null);
                _params.AddConfig("IO.FLG.LOG.DOUT2", null);
            }
            _params.AddConfig("SYS.CONDITION", null);

            _params.AddConfig("IO.POW.ALARM.DELAY", null);
            _params.AddConfig("IO.POW.OK.DELAY", null);

        }

        public string Interface
        {
            get { return _staticWrapper.TypeName; }
        }

        public DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        public string Name
        {
            get { return _staticWrapper.Name; }
        }

        public string Label
        {
            get { return _staticWrapper.Label; }
        }

        public string ShortDescription
        {
            get
            {
                return _shortDescription;
            }
        }
        public string LongDescription
        {
            get
            {
                return _longDescription;
            }
        }

        public ElementDataReferenceList References
        {
            get { return _refs; }
        }
        public ElementDataParamList Params
        {
            get { return _params; }
        }


        public void Init()
        {
        }

        public void ShowEditForm()
        {
            if (WorkspaceManager.Windows.IsLockedEditForm()) return;

            // Opens the system form on this data directly; BlockStaticPointData reaches the same
            // form for a SYS point through the toolbar.
            Windows.Edit.SysDataForm form = new Windows.Edit.SysDataForm(_item.Model.Document, this);
            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
        }

        #region IComparable Members
        public int CompareTo(IElementData data)
        {
            if (_ordertopic == null) return 1;
            else if (data.OrderTopic == null) return -1;
            else return _ordertopic.CompareTo(data.OrderTopic);
        }
        #endregion


        #region Build management

        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            // Other passes do nothing here; Start has to run before GenerateLevel1, since
            // runGenerate reads the error flag that Start sets.
            switch (pass)
            {
                case DataGeneratorPass.Start:
                    runStart(build);
                    break;
                case DataGeneratorPass.GenerateLevel1:
                    runGenerate(build);
                    break;
            }
        }

        public void Clear()
        {
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        public void Remove()
        {
            if (_refs != null) { _refs.Remove(); _refs = null; }
            if (_params != null) { _params.Remove(); _params = null; }

            _staticWrapper = null;
            _item = null;
            _shortDescription = null;
            _longDescription = null;
        }

        void runStart(ProjectBuild build)
        {
            // Cleaned before the flags are set from the points.
            _params.Clean();

            if (_staticWrapper != null)
            {
                _buildError = false;

                // POW and VBAT are read with GetPoint, while the DIN and DOUT states are read with
                // GetGlobalPoint under their .STS names.
                build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("POW"), _params, "IO.FLG.LOG.POW");
                build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("VBAT"), _params, "IO.FLG.LOG.VBAT");

                if (_staticWrapper.OPTION_MQTT)
                {
                    build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("POW"), _params, "IO.FLG.PUB.POW");
                    build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("VBAT"), _params, "IO.FLG.PUB.VBAT");
                }
                else
                {
                    build.SetParamToPointIsLoggedFlag(_staticWrapper.GetGlobalPoint("DIN1.STS"), _params, "IO.FLG.LOG.DIN1");
                    build.SetParamToPointIsLoggedFlag(_staticWrapper.GetGlobalPoint("DIN2.STS"), _params, "IO.FLG.LOG.DIN2");
                    build.SetParamToPointIsLoggedFlag(_staticWrapper.GetGlobalPoint("DIN3.STS"), _params, "IO.FLG.LOG.DIN3");
                    build.SetParamToPointIsLoggedFlag(_staticWrapper.GetGlobalPoint("DIN4.STS"), _params, "IO.FLG.LOG.DIN4");

                    build.SetParamToPointIsLoggedFlag(_staticWrapper.GetGlobalPoint("DOUT1.STS"), _params, "IO.FLG.LOG.DOUT1");
                    build.SetParamToPointIsLoggedFlag(_staticWrapper.GetGlobalPoint("DOUT2.STS"), _params, "IO.FLG.LOG.DOUT2");
                }
            }
            else _buildError = true;
        }

        void runGenerate(ProjectBuild build)
        {
            if (!_buildError)
            {
                // Tags are generated only when the build settings enable OPT_CTRL in the publish
                // option.
                if (build.Settings.PublishOption.OPT_CTRL) _staticWrapper.GenerateTags(build, this);
            }
        }

        #endregion
    }
}
