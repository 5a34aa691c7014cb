/*
 * Presents an XVarInputFilter to the build as element data with the interface name "FLT.TAG",
 * without a name or label topic of its own. The name, label and descriptions are copied from the
 * filter once, in the constructor, and are not refreshed later. Generate handles only Start,
 * Assign1 and GenerateLevel1. runStart resets the parameters and requires an extended-variables
 * wrapper. runAssign requires the filter to have a wrapper. runGenerate hands tag output to that
 * wrapper. _buildError carries failures from the earlier steps to runGenerate.
 */
using System;
using System.Collections.Generic;

using Seal.Elements;
using Seal.Windows.Edit;
using Seal.Workspace;
using Seal.Properties;
using Seal.Document.ExtendedVariables;
using Seal.Document.RtuWrappers;


namespace Seal.Document.Data
{
    public class ReferenceXVarFilterData : IElementData, IComparable<IElementData>
    {
        /*------------------------------------------------------------------------------*/
        private XVarInputFilter    _filter;

        private DataOrderTopic     _ordertopic;
        private String             _typename;
        private String             _name;
        private String             _label;
        private String             _shortDescription;
        private String             _longDescription;

        private ElementDataReferenceList _refs;
        private ElementDataParamList     _params;
        private Boolean                  _buildError;
        /*------------------------------------------------------------------------------*/
        public ReferenceXVarFilterData(XVarInputFilter filter)
        {
            // The filter is dereferenced right away, so a null filter throws here.
            _filter           = filter;
            _typename         = "FLT.TAG";
            /* No NameTopic or Label because not persistent object */
            _name             = filter.Name;
            _label            = filter.Label;
            _shortDescription = filter.Description;
            _longDescription  = filter.Description;

            // Ordered under the admin weight with the filter sub-weight, then by the filter's
            // index.
            _ordertopic       = new DataOrderTopic(ProjectBuild.WEIGHT_ADM, 
                                                   ProjectBuild.SUB_WEIGHT_ADM_FILTER, 
                                                   filter.Index, 0);

            _refs             = new ElementDataReferenceList();
            _params           = new ElementDataParamList();
            // The only build slot. runStart resets it to null, and nothing else in this class sets
            // it.
            _params.AddBuild("MODBUS.CTRL.IDX", (String)null);
        }
        /*------------------------------------------------------------------------------*/
        /* Common data interface */
        public String Interface
        {
            get { return _typename; }
        }
        public DataOrderTopic OrderTopic 
        { 
            get { return _ordertopic; } 
        }
        public String Name
        { 
            get { return _name; } 
        }
        public String Label 
        {
            get { return _label; } 
        }

        public String ShortDescription 
        { 
            // Only the short description can be set. The long description keeps the value copied
            // in the constructor.
            get { return _shortDescription; } 
            set { _shortDescription = value; } 
        }
        public String LongDescription 
        { 
            get { return _longDescription; } 
        }

        public ElementDataReferenceList References 
        { 
            get { return _refs;  } 
        }
        public ElementDataParamList Params 
        { 
            get { return _params;  } 
        }
        
        /*------------------------------------------------------------------------------*/
        public void Init()
        {
        }
        /*------------------------------------------------------------------------------*/
        public void ShowEditForm()
        {
        }
        /*------------------------------------------------------------------------------*/
        public int CompareTo(IElementData data)
        {
            // An item with no order topic sorts after one that has a topic.
            if (_ordertopic == null) return 1;
            if (data.OrderTopic == null) return -1;

            return _ordertopic.CompareTo(data.OrderTopic);
        }
        /*------------------------------------------------------------------------------*/
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start:          runStart(build);               break;
                case DataGeneratorPass.Assign1:        runAssign(build);              break;
                case DataGeneratorPass.GenerateLevel1: runGenerate(build);            break;
            }
        }
        public void Clear()
        {
            /* Clear dependencies */
            if (_refs != null)
            {
                _refs.Clear();
            }
            /* Clear dependencies */
            if (_params != null)
            {
                _params.Clear();
            }
        }
        /*------------------------------------------------------------------------------*/
        public void Remove()
        {
            // After this, runAssign reports an error and runGenerate skips the filter, because
            // both check _filter.
            _filter           = null;

            _typename         = null;
            _name             = null;
            _label            = null;
            _shortDescription = null;
            _longDescription  = null;

            if (_refs != null)
            {
                _refs.Remove();
            }
            if (_params != null)
            {
                _params.Remove();
            }
        }
        /*------------------------------------------------------------------------------*/
        private void runStart(ProjectBuild build)
        {
            // When the extended-variables wrapper is missing, the method returns before resetting
            // MODBUS.CTRL.IDX and leaves the filter flagged.
            _params.Clean();
           
            /* Empty node */
            if (build.ExtendedVariablesWrapper == null )
            {
                _buildError = true;
                return;
            }
            
            _buildError  = false;
            _params.SetValue("MODBUS.CTRL.IDX", (String)null);
        }
        /*------------------------------------------------------------------------------*/
        private void runAssign(ProjectBuild build)
        {
            // This only ever sets the flag, so a failure from runStart stays in place. The error
            // is reported under the filter's name.
            if (_filter == null || _filter.Wrapper == null)
            {
                _buildError = true;
                build.AddErrorMessage(Resources.BuildAssignErrorMessage, _name);
            }
        }
        /*------------------------------------------------------------------------------*/
        private void runGenerate(ProjectBuild build)
        {
            // The filter checks are repeated because Remove can null _filter between passes.
            if (!_buildError && _filter != null && _filter.Wrapper != null && build.Settings.PublishOption.OPT_CTRL )
            {
                _filter.Wrapper.GenerateTags(build, this, _filter);
            }
        }
    }
}
