/*
 * Backs a graph block that stands for one static point of a point wrapper, giving it a name,
 * label, descriptions, build ordering and build parameters. The constructor copies the wrapper's
 * labels into the node's info lines, records the point code and type as build parameters and looks
 * up the document's "LOG" data once for later logger checks. In a build, Generate runs runStart on
 * the Start pass, which resets _buildError, and runResolveLinks on LinkLevel1, which can only add
 * to it and, while it stays clear, enables logger control in the "LOG" data. ShowEditForm opens
 * the editor chosen by the wrapper's class name.
 */
using System;
using System.Collections.Generic;
using Seal.Document.RtuWrappers;
using Seal.GraphModel;
using Seal.Document;
using Seal.Document.Variables;
using System.Windows.Forms;
using Seal.Document.Data;
using System.Xml.Serialization;
using System.Xml.Schema;
using Seal.Workspace;
using Seal.Elements;

namespace Seal.Document.Data
{
    public class BlockStaticPointData : IElementData, IElementDataHideable, IElementDataLoggable, IComparable<IElementData>
    {
        GraphNode _node;
        /// <summary>
        /// May be null: with no wrapper the block is visible, has no variable, gets no point
        /// parameters, opens no editor and is marked as a build error by runStart.
        /// </summary>
        BasePointWrapper _staticWrapper;

        /// <summary>
        /// Looked up once in the constructor and null when the document has no "LOG" data; a null
        /// value turns off the logger-disabled warning and the control flag set in runResolveLinks.
        /// </summary>
        IElementData _dataLOG;
        DataOrderTopic _ordertopic;
        DataNameTopic _nametopic;
        DataLabelTopic _labeltopic;

        /// <summary>
        /// Cached on first read and cleared only by Remove, so later label changes do not reach
        /// them.
        /// </summary>
        string _shortDescription;
        string _longDescription;

        /// <summary>
        /// Object label and short label of the wrapper; which of them are set picks the short
        /// description format, and both stay null without a wrapper.
        /// </summary>
        string _info1;
        string _info2;

        ElementDataReferenceList _refs;
        ElementDataParamList _params;

        public bool IsVisible
        {
            get
            {
                return _staticWrapper == null ? true : _staticWrapper.IsVisible;
            }
        }

        public BlockStaticPointData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic, BasePointWrapper wrapper)
        {
            _node = node;
            _staticWrapper = wrapper;
            _dataLOG = _node.Graph.Document.GetData("LOG");

            if (wrapper != null)
            {
                _info1 = wrapper.ObjectLabel;
                _info2 = wrapper.ShortLabel;
                // Info lines the node already has are kept; the wrapper labels only fill lines
                // that are still null.
                if (node.InfoLine1 == null) node.InfoLine1 = wrapper.ObjectLabel;
                if (node.InfoLine2 == null) node.InfoLine2 = wrapper.ShortLabel;
            }

            _nametopic = nametopic;
            _labeltopic = labeltopic;
            // Block points sort by the name topic's index; the last component is always 0 here.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_PNT, _nametopic.Index, 0);
            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();

            if (wrapper != null)
            {
                // The point code is passed through DataHelper.ParamU8Hex before it is stored, and
                // the type parameter is added only when the variable has a data type.
                _params.AddBuild("POINT.IDX", DataHelper.ParamU8Hex(wrapper.Code));
                if (wrapper.Variable != null && wrapper.Variable.DataType != null) _params.AddBuild("POINT.TYPE", wrapper.Variable.DataType.Name);
            }

            // INFO and FLAGS are added as config parameters with no value, with or without a
            // wrapper.
            _params.AddConfig("INFO", null);
            _params.AddConfig("FLAGS", null);

            // A modal warning box can appear while the block is still being constructed.
            checkDataLogger();
        }

        public VariableReference VariableReference
        {
            get
            {
                return _staticWrapper != null ? _staticWrapper.Variable : null;  
            }
        }


        public string Interface
        {
            get { return "BLK.VAR"; }
        }

        public DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        public string Name
        {
            get { return _nametopic.Name; }
        }

        public string Label
        {
            get { return _labeltopic.Label; }
        }

        public string ShortDescription
        {
            get
            {
                if (_shortDescription == null)
                {
                    // Both info strings give the three-argument format, one gives the two-argument
                    // format with whichever is set, none gives the label alone; for example _info1
                    // "A" with _info2 null formats Short2 with the label and "A".
                    if (_info1 != null && _info2 != null) _shortDescription = string.Format(Properties.Resources.FormatStaticPointBlockShort3Description, _labeltopic.Label, _info1, _info2);
                    else if (_info1 != null) _shortDescription = string.Format(Properties.Resources.FormatStaticPointBlockShort2Description, _labeltopic.Label, _info1);
                    else if (_info2 != null) _shortDescription = string.Format(Properties.Resources.FormatStaticPointBlockShort2Description, _labeltopic.Label, _info2);
                    else _shortDescription = string.Format(Properties.Resources.FormatStaticPointBlockShort1Description, _labeltopic.Label);
                }
                return _shortDescription;
            }
        }
        public string LongDescription
        {
            get
            {
                if (_longDescription == null)
                {
                    // Built from ShortDescription, so the first read here also builds and caches
                    // the short description.
                    _longDescription = string.Format(Properties.Resources.FormatStaticPointBlockLongDescription, ShortDescription);
                }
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
            // Nothing opens while the workspace reports the edit form as locked.
            if (WorkspaceManager.Windows.IsLockedEditForm()) return;

            if (_staticWrapper != null)
            {
                Form form = null;

                // The logger warning is repeated each time the editor is opened.
                checkDataLogger();

                // Class names not listed leave form null, so no dialog is shown. Each shelf case
                // casts the toolbar item data found under ObjectName to the matching shelf type,
                // so that item must be of that type or the cast throws.
                switch (_staticWrapper.ClassName)
                {
                    case "HVAC":
                        form = new Seal.Windows.Edit.HvacDataForm(_node.Graph.Document, (ShelfHvacData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), Seal.Windows.Edit.HvacDataFormIndex.General);
                        break;
                    case "AIN":
                        form = new Seal.Windows.Edit.AinDataForm(_node.Graph.Document, (ShelfAinData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), Seal.Windows.Edit.AinDataFormIndex.General);
                        break;
                    case "DIN":
                        form = new Seal.Windows.Edit.DinDataForm(_node.Graph.Document, (ShelfDinData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), Seal.Windows.Edit.DinDataFormIndex.General);
                        break;
                    case "DOUT":
                        form = new Seal.Windows.Edit.DoutDataForm(_node.Graph.Document, (ShelfDoutData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), Seal.Windows.Edit.DoutDataFormIndex.General);
                        break;
                    case "SYS":
                        form = new Seal.Windows.Edit.SysDataForm(_node.Graph.Document, (ShelfSysData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName));
                        break;
                    case "GPS":
                        // GPS and GNSS ignore ObjectName and open document-wide forms on a fixed
                        // page.
                        form = new Seal.Windows.Edit.GpsDataForm(_node.Graph.Document, Seal.Windows.Edit.GpsDataFormIndex.Alerts);
                        break;
                    case "GNSS":
                        form = new Seal.Windows.Edit.GsmDataForm(_node.Graph.Document, Seal.Windows.Edit.GsmDataFormIndex.Gnss);
                        break;
                }
                if (form != null) WorkspaceManager.Windows.ShowDialogEditForm(form, false);
            }
        }

        #region IComparable Members
        public int CompareTo(IElementData data)
        {
            // A block without an order topic sorts after the other item; an item without one sorts
            // before this block.
            if (_ordertopic == null) return 1;
            else if (data.OrderTopic == null) return -1;
            else return _ordertopic.CompareTo(data.OrderTopic);
        }
        #endregion


        #region Build management

        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            // Passes other than Start and LinkLevel1 do nothing here.
            switch (pass)
            {
                case DataGeneratorPass.Start:
                    runStart(build);
                    break;
                case DataGeneratorPass.LinkLevel1:
                    runResolveLinks(build);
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
            _node = null;

            if (_nametopic != null) { _nametopic.Remove(); _nametopic = null; }
            if (_labeltopic != null) { _labeltopic.Remove(); _labeltopic = null; }
            _shortDescription = null;
            _longDescription = null;

            _info1 = null;
            _info2 = null;

            _dataLOG = null;
            _staticWrapper = null;

            if (_refs != null) { _refs.Remove(); _refs = null; }
            if (_params != null) { _params.Remove(); _params = null; }
        }

        /// <summary>
        /// Set by runStart and only raised by runResolveLinks, so Start has to run before
        /// LinkLevel1 for the link pass to see a fresh value.
        /// </summary>
        bool _buildError = false;

        void checkDataLogger()
        {
            // Only points whose variable has a data type are checked.
            if (_staticWrapper != null && _staticWrapper.Variable != null && _staticWrapper.Variable.DataType != null)
            {
                // Warns when the variable needs a data logger while "LOG" exists with
                // LOG.FLG.ENABLE off, or whenever the variable needs to be logged; with no "LOG"
                // data only the second case can fire.
                if ((_dataLOG != null && !_dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE") && _staticWrapper.Variable.NeedsDataLogger) || _staticWrapper.Variable.NeedsToBeLogged)
                    MessageBox.Show(Properties.Resources.WarningVariableDataLogger, _node.Graph.Document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        void runStart(ProjectBuild build)
        {
            // Cleaned before the variable check, so a block that fails the check still starts the
            // build with cleaned params.
            _params.Clean();

            // A missing wrapper or variable sets the error and returns before the node is counted.
            if (_staticWrapper == null || _staticWrapper.Variable == null)
            {
                _buildError = true;
                return;
            }

            _buildError = false;
            checkDataLogger();

            //Debug
            if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfNodes++;
        }

        void runResolveLinks(ProjectBuild build)
        {
            if (_node != null)
            {
                // Each enabled input pad with no connected node adds an error keyed by the node
                // name, and output pads follow the same rule, so every unconnected pad is reported
                // rather than just the first.
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    foreach (GraphNodePad pad in _node.InputPads)
                    {
                        if (pad != null && pad.IsEnabled && pad.InputReferenceNode == null)
                        {
                            build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
                            _buildError = true;
                        }
                    }
                }

                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    foreach (GraphNodePad pad in _node.OutputPads)
                    {
                        if (pad != null && pad.IsEnabled && pad.OutputReferenceNode == null)
                        {
                            build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
                            _buildError = true;
                        }
                    }
                }

                // Any error from Start or from unconnected pads leaves the flag untouched;
                // otherwise a variable that needs a data logger sets LOG.FLG.CTRL.ENABLE in the
                // shared "LOG" data, which is only ever set to true here.
                if (!_buildError && _staticWrapper != null && _staticWrapper.Variable != null && _staticWrapper.Variable.NeedsDataLogger && _dataLOG != null)
                    _dataLOG.Params.SetValueBoolean("LOG.FLG.CTRL.ENABLE", true);
            }
        }
        #endregion
    }
}
