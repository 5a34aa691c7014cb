/*
 * Wraps a graph node that represents an action block, together with the control command it
 * triggers, as element data for the project build and the editor. The constructor copies the
 * command's group and command labels into info strings, which feed lazily cached descriptions.
 * ShowEditForm opens the editor of the toolbar item that owns the command. Generate runs three
 * build passes in order: Start resets the error flag, Assign2 writes the command code into the
 * ACTION parameter, and LinkLevel3 reports every enabled pad that is not connected. Remove
 * detaches the node, the topics and the command, so the object cannot be used after it.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using Seal;
using Seal.Elements;
using Seal.GraphModel;
using Seal.Properties;
using Seal.Windows.Edit;
using Seal.Document.Application;
using Seal.Workspace;
using Seal.Document;

namespace Seal.Document.Data
{
	public class BlockActionData : IElementData
	{
        /// <summary>
        /// The node supplies pads, label and document access for the link check and the edit form.
        /// The command may be null, which turns off the form, the code assignment and the info
        /// lines.
        /// </summary>
        GraphNode _node;
        ControlCommand _command;
		DataOrderTopic _ordertopic;

		DataNameTopic _nametopic;
		DataLabelTopic _labeltopic;

		string _shortDescription;
		string _longDescription;
		string _info1;
		string _info2;

		ElementDataReferenceList _refs;
		ElementDataParamList _params;

		bool _buildError;

		public BlockActionData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic, ControlCommand command)
		{
            _node = node;
            _command = command;

            _nametopic = nametopic;		
			_labeltopic = labeltopic;
			// Action blocks are sorted inside the block group by the index of their name topic.
			_ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_ACT, _nametopic.Index, 0);

			// Without a command both info strings stay null, so ShortDescription falls back to the
			// one-argument format.
			if (command != null)
			{
				_info1 = command.GroupLabel;
				_info2 = command.Label;
				// Only empty info lines on the node are filled, so values the node already has are
				// kept.
				if (node.InfoLine1 == null) node.InfoLine1 = command.GroupLabel;
				if (node.InfoLine2 == null) node.InfoLine2 = command.Label;
			}

			_refs = new ElementDataReferenceList();
			_params = new ElementDataParamList();

			// ACTION is a build parameter that runAssign fills with the command code. INFO is a
			// config parameter.
			_params.AddBuild("ACTION", null);
			_params.AddConfig("INFO", null);

        }

		public string Interface
		{
			get { return "BLK.ACT"; }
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
				// This is built on first read and cached. For example, if _info1 is "Log" and
				// _info2 is null, the two-argument format is used with the label and "Log". A
				// later label change does not show until Remove clears the cache.
				if (_shortDescription == null)
				{
					if (_info1 != null && _info2 != null)
						_shortDescription = string.Format(Resources.FormatActionBlockShort3Description, _labeltopic.Label, _info1, _info2);
					else if (_info1 != null)
						_shortDescription = string.Format(Resources.FormatActionBlockShort2Description, _labeltopic.Label, _info1);
					else if (_info2 != null)
						_shortDescription = string.Format(Resources.FormatActionBlockShort2Description, _labeltopic.Label, _info2);
					else
						_shortDescription = string.Format(Resources.FormatActionBlockShort1Description, _labeltopic.Label);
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
					// This wraps ShortDescription, so it also fixes the short text in the cache
					// when first read.
					_longDescription = string.Format(Resources.FormatActionBlockLongDescription, ShortDescription);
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
			if (_command == null) return;
			string name = _command.ClassName;
			
			// The class name of the command selects the toolbar item type. The group name finds
			// the instance. A missing item does nothing.
			switch (name)
			{
				case "APP":
				{
					ShelfAppData data = (ShelfAppData)_node.Graph.Document.Toolbar.GetItemData(_command.GroupName);
					if (data != null)
					{
						// The form opens on General unless the command name matches one of the
						// pages below.
						ApplicationDataFormIndex n = ApplicationDataFormIndex.General;
						if (_command.Name == "APP.STS.FLGS")
						{
							n = ApplicationDataFormIndex.StatusMessage;
						}
						else if (_command.Name == "APP.RESET.FAIL.ALERTS")
						{
							// A fail-alert reset opens the first fail page whose flags are set.
							// For example, FAIL1.FLAGS 0 and FAIL2.FLAGS 4 open Fail2. If both are
							// 0, Fail1 opens.
							uint flg1 = data.Params.GetValueU32("FAIL1.FLAGS");
							uint flg2 = data.Params.GetValueU32("FAIL2.FLAGS");
							if (flg1 > 0) n = ApplicationDataFormIndex.Fail1;
							else if (flg2 > 0) n = ApplicationDataFormIndex.Fail2;
							else n = ApplicationDataFormIndex.Fail1;
						}
						else if (_command.Name == "APP.STS.CUSTOM1")
						{
							n = ApplicationDataFormIndex.CustomMessage1;
						}
						else if (_command.Name == "APP.STS.CUSTOM2")
						{
							n = ApplicationDataFormIndex.CustomMessage2;
						}
						else if (_command.Name == "APP.STS.CUSTOM3")
						{
							n = ApplicationDataFormIndex.CustomMessage3;
						}
						else if (_command.Name == "APP.PRG.FLGS1" || _command.Name == "APP.PRG.FLGS2"
						|| _command.Name == "APP.PRG.FLGS3" || _command.Name == "APP.PRG.FLGS4")
						{
							n = ApplicationDataFormIndex.StateCommands;
						}
						data.ShowEditForm(n);
					}
				}
				break;
				case "LOG":
				{
					ShelfLogData data = (ShelfLogData)_node.Graph.Document.Toolbar.GetItemData(_command.GroupName);
					if (data != null) data.ShowEditForm();
				}
				break;
				case "HVAC":
				{
					ShelfHvacData data = (ShelfHvacData)_node.Graph.Document.Toolbar.GetItemData(_command.GroupName);
					if (data != null) data.ShowEditForm();
				}
				break;
				case "AIN":
				{
					ShelfAinData data = (ShelfAinData)_node.Graph.Document.Toolbar.GetItemData(_command.GroupName);
					if (data != null) data.ShowEditForm();
				}
				break;
				case "DIN":
				{
					ShelfDinData data = (ShelfDinData)_node.Graph.Document.Toolbar.GetItemData(_command.GroupName);
					if (data != null) data.ShowEditForm();
				}
				break;

				case "DOUT":
				{
					ShelfDoutData data = (ShelfDoutData)_node.Graph.Document.Toolbar.GetItemData(_command.GroupName);
					if (data != null) data.ShowEditForm();
				}
				break;

				case "GPS":
				{
					if (WorkspaceManager.Windows.IsLockedEditForm()) break;
					GpsDataForm data = new GpsDataForm(_node.Graph.Document, GpsDataFormIndex.General);
				}
				break;
			}
		}

		public int CompareTo(IElementData data)
		{
			// A missing order topic sorts last. Because this object is checked first, two missing
			// topics compare as +1.
			if (_ordertopic == null) return +1;
			if (data.OrderTopic == null) return -1;
			return _ordertopic.CompareTo(data.OrderTopic);
		}

		#region IDataGenerator Implementation
		public void Generate(ProjectBuild build, DataGeneratorPass pass)
		{

			// Passes not listed here are ignored by action blocks.
			switch (pass)
			{
				case DataGeneratorPass.Start:
					runStart(build);
					break;

				case DataGeneratorPass.Assign2:
					runAssign(build);
					break;
                case DataGeneratorPass.LinkLevel3:
                    runResolveLinks(build);
                    break;
            }
		}

		public void Clear()
		{
			if (_refs != null) _refs.Clear();
			if (_params != null) _params.Clear();
		}

		/// <summary>
		/// The name and label topics are removed and set to null, so Name, Label and the
		/// descriptions must not be read after this.
		/// </summary>
		public void Remove()
		{
			_node = null;

			if (_nametopic != null) { _nametopic.Remove(); _nametopic = null; }
			if (_labeltopic != null) { _labeltopic.Remove(); _labeltopic = null; }

			_shortDescription = null;
			_longDescription = null;
			_info1 = null;
			_info2 = null;

            _command = null;
			if (_refs != null) _refs.Remove();
            if (_params != null) _params.Remove();
		}

        private void runStart(ProjectBuild build)
        {
			_params.Clean();
            // The error flag is reset on every build. A block without a command stays marked as
            // failed.
            if (_command != null)
            {
                _buildError = false;
            	if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfNodes++;
            }
            else
            {
                _buildError = true;
            }
        }

		private void runAssign(ProjectBuild build)
		{
			if (_command != null)
			{
				// A code of 0 counts as unassigned. It reports an error under the node's name and
				// leaves ACTION unset.
				uint code = _command.GetCode();
				if (code != 0)
				{
					_params.SetValueU32Hex("ACTION", code);
				}
				else { build.AddErrorMessage(string.Format(Resources.FormatBuildAssignError, _node.Label), _node.Name); }
			}
		}

        private void runResolveLinks(ProjectBuild build)
        {
            if (_node != null)
            {
                /* Pads not connected */
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    // Each enabled input pad needs an input reference node, and each enabled
                    // output pad needs an output reference node. Every open pad adds its own
                    // message, so two open pads give two errors. Disabled pads are skipped.
                    foreach (GraphNodePad pad in _node.InputPads)
                    {
                        if (pad != null && pad.IsEnabled && pad.InputReferenceNode == null)
                        {
                            build.AddErrorMessage(
                                string.Format(Resources.FormatBuildPadNotConnected,
                                _node.Description, pad.Description), _node.Name);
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
                            build.AddErrorMessage(
                                string.Format(Resources.FormatBuildPadNotConnected,
                                _node.Description, pad.Description), _node.Name);
                            _buildError = true;
                        }
                    }
                }

            }
        }


		#endregion
	}
}
