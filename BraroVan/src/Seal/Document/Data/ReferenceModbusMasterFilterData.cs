/*
 * Connects one Modbus input filter to the build as an element entry and hands tag generation to
 * the filter's wrapper. Name, label and descriptions are copied from the filter at construction,
 * and the entry sorts among the administration filter entries using the filter's index. Generate
 * runs three passes in order. Start checks that the build has a master Modbus wrapper. Assign1
 * checks that the filter has a wrapper and reports an error if it does not. GenerateLevel1 writes
 * tags only when neither earlier pass raised _buildError.
 */
using System;
using Seal.Document;
using Seal.Document.ModbusMaster;
using Seal.Elements;
using Seal.Properties;


namespace Seal.Document.Data
{
	public class ReferenceModbusMasterFilterData : IElementData
	{
		private ModbusInputFilter _filter;

		private DataOrderTopic _ordertopic;
        private string _typename;
		private string _name;
		private string _label;
		private string _shortDescription;
		private string _longDescription;
		private ElementDataReferenceList _refs;
		private ElementDataParamList _params;
		private bool _buildError;

		public ReferenceModbusMasterFilterData(ModbusInputFilter filter)
		{
			_filter = filter;
            // Fixed interface name given to every filter entry. Interface returns it until Remove
            // clears it.
            _typename = "FLT.TAG";
			_name = filter.Name;
			_label = filter.Label;
			_shortDescription = filter.Description;
			_longDescription = filter.Description;
		    // The filter's Index is the third ordering value, so entries for different filters get
		    // different topics.
		    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_ADM, ProjectBuild.SUB_WEIGHT_ADM_FILTER, filter.Index, 0);

            _refs = new ElementDataReferenceList();
		    _params = new ElementDataParamList();
		    _params.AddBuild("MODBUS.CTRL.IDX");
		}
		
		public string Interface { get { return _typename; } }
		public DataOrderTopic OrderTopic { get { return _ordertopic; } }
		public string Name { get { return _name; } }
		public string Label { get { return _label; } }
		/// <summary>
		/// Only the short description can be replaced. LongDescription keeps the filter's
		/// description copied at construction.
		/// </summary>
		public string ShortDescription { get { return _shortDescription; } set { _shortDescription = value; } }
		public string LongDescription { get { return _longDescription; } }
		public ElementDataReferenceList References { get { return _refs; } }
		public ElementDataParamList Params { get { return _params; } }
		
		public void Init()
		{
		}
		
		public void ShowEditForm()
		{
		}
		
		public int CompareTo(IElementData data)
		{
      if(_ordertopic == null)
      	return 1;
      if(data.OrderTopic == null)
      	return -1;
      return _ordertopic.CompareTo(data.OrderTopic);	  
		}
		
		public void Generate(ProjectBuild build, DataGeneratorPass pass)
		{
			switch (pass)
			{
			case DataGeneratorPass.Start:
				runStart(build);
				break;
			case DataGeneratorPass.Assign1:
				runAssign(build);
				break;
			case DataGeneratorPass.GenerateLevel1:
				runGenerate(build);
				break;
			}
		}

		public void Clear()
		{
            if(_refs != null) _refs.Clear();
            if(_params != null) _params.Clear();
		}

		public void Remove()
		{
			_filter = null;

			_typename = null;
			_name = null;
			_label = null;
			_shortDescription = null;
			_longDescription = null;

		    if(_refs != null) _refs.Remove();
		    if(_params != null) _params.Remove();
		}

		private void runStart(ProjectBuild build)
		{
			_params.Clean();
			if (build.MasterModbusWrapper == null)
			{
				_buildError = true;
				return;
			}
			_buildError = false;
		    // The control index key is set with no explicit value, and only after the master
		    // wrapper check has passed.
		    _params.SetValue("MODBUS.CTRL.IDX");
		}

		private void runAssign(ProjectBuild build)
		{
			// This pass can only raise the error flag and never clears it, so a failure found in
			// Start stays in force.
			if(_filter == null || _filter.Wrapper == null)
			{
				_buildError = true;
				build.AddErrorMessage(Resources.BuildAssignErrorMessage, _name);
			} 
		}

		private void runGenerate(ProjectBuild build)
		{
			// The filter and its wrapper are checked again so this pass never dereferences null,
			// even if Assign1 was skipped. Tags also require the control publish option.
			if(!_buildError && _filter != null && _filter.Wrapper != null)
			{
				if(build.Settings.PublishOption.OPT_CTRL)
				{
					_filter.Wrapper.GenerateTags(build, this, _filter);
				}
			}
		}
	}
}
