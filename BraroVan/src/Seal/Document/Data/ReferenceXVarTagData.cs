/*
 * Connects an XVarTag to the build as "MODBUS.TAG" element data. The constructor registers 64 bit
 * commands, a clear and a set for each bit 0 to 31, under a command group in the document's
 * application settings. Most properties forward to the tag and return null once the tag is gone.
 * Init and UpdateBitMask show only the commands within the data type's MaskBits. In a build,
 * runStart resets state, and runAssign may reserve a master Modbus control index. runGenerate uses
 * that index or allocates one, claims the control, emits tags and writes each command's action
 * code. runGenerateRegs then emits the variable map tags through the same control.
 */
using System;
using System.Collections.Generic;

using Seal.Elements;
using Seal.Workspace;
using Seal.Windows.Edit;
using Seal.Properties;
using Seal.Document.ExtendedVariables;
using Seal.Document.RtuWrappers;
using Seal.Document.Application;
using Seal.Document.Variables;


namespace Seal.Document.Data
{
    public class ReferenceXVarTagData : IElementData, IElementDataLoggable, IComparable<IElementData>
    {
        /*------------------------------------------------------------------------------*/
        private ProjectDocument          _document;
        
        private CtrlXVarTagWrapper       _wrapper;
        private XVarTag                  _tag;
        private String                   _interface;
        
        private ElementDataReferenceList _refs;
        private ElementDataParamList     _params;
        private Boolean                  _buildError;

        /// <summary>
        /// Commands are stored in pairs. Index 2·b clears bit b and index 2·b+1 sets it, so command
        /// 7 sets bit 3.
        /// </summary>
        private ControlCommandGroup      _commandGroup;
        private List<ControlCommand>     _commands;

        /*------------------------------------------------------------------------------*/       
        public XVarTag Model
        {
            get { return _tag; }
        }
        /*------------------------------------------------------------------------------*/
        public ReferenceXVarTagData(XVarTag tag)
        {
            _document          = tag.Document;
            _tag               = tag;
            _interface         = "MODBUS.TAG";
            
            _refs              = new ElementDataReferenceList();
            _params            = new ElementDataParamList();
            _params.AddBuild("MODBUS.CTRL.IDX", (String)null);

            // Needs tag.Document with non-null ApplicationSettings. The group is keyed by the
            // tag's class name and name and labelled with its channel path.
            _commandGroup      = _document.ApplicationSettings.CreateCommandGroup(_tag.NameTopic.ClassName, _tag.Name, _tag.ChannelPath);
            _commands          = new List<ControlCommand>();

            // n runs from 0 to 63 in clear/set pairs. It is the parameter slot index that each
            // command is bound to.
            int n = 0, i = 0;
            for (i = 0; i < 32; i++)
            {
                createDynamicCommand(n++, DataHelper.StringElementName("BIT.CLR", i), String.Format(Resources.FormatCommandBitClear, i));
                createDynamicCommand(n++, DataHelper.StringElementName("BIT.SET", i), String.Format(Resources.FormatCommandBitSet, i));
            }
        }
        /*------------------------------------------------------------------------------*/         
        public void UpdateBitMask()
        {
            updateBitMask();
        }
        /*------------------------------------------------------------------------------*/
        public VariableReference VariableReference
        {
            get
            {
                return _tag != null ? _tag.VariableReference : null;
            }
        }
        /*------------------------------------------------------------------------------*/
        /* Common data interface */
        public String Interface
        { 
            get { return _interface; }
        }
        public DataOrderTopic OrderTopic 
        {
            get { return _tag != null ? _tag.OrderTopic : null; } 
        }
        public String Name
        { 
            get { return _tag != null ? _tag.Name : null; } 
        }
        public String Label 
        {
            get { return _tag != null ? _tag.ChannelPath : null; } 
        }

        public String ShortDescription 
        { 
            get  { return _tag != null ? _tag.Description : null; } 
            set  { if ( _tag != null )  _tag.Description = value; } 
        }
        public String LongDescription 
        { 
            get { return _tag != null ? String.Format("{0} {1}", _tag.ChannelPath, _tag.Description) : null; } 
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
            initBitMask();
        }
        /*------------------------------------------------------------------------------*/
        public void ShowEditForm()
        {
        }
        /*------------------------------------------------------------------------------*/
        public int CompareTo(IElementData data)
        {
            // Uses the OrderTopic property, so a removed tag, whose topic is null, sorts last.
            if (OrderTopic == null) return 1;
            if (data.OrderTopic == null) return -1;

            return OrderTopic.CompareTo(data.OrderTopic);
        }
        /*------------------------------------------------------------------------------*/
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start:          runStart(build);               break;
                case DataGeneratorPass.Assign1:        runAssign(build);              break;
                case DataGeneratorPass.GenerateLevel1: runGenerate(build);            break;
                case DataGeneratorPass.GenerateLevel3: runGenerateRegs(build);        break;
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
            _wrapper = null;

            // Commands are removed from the settings before their group, and the group is then
            // removed itself. This needs _document, which is nulled at the end, so Remove works
            // only once.
            if (_document.ApplicationSettings != null)
            {
                if (_commands != null)
                {
                    foreach (ControlCommand forceCommand in _commands)
                    {
                        _document.ApplicationSettings.RemoveCommand(forceCommand);
                    }
                    _commands.Clear();
                    _commands = null;
                }
                if (_commandGroup != null)
                {
                    _document.ApplicationSettings.RemoveCommandGroup(_commandGroup);
                    _commandGroup.Remove();
                    _commandGroup = null;
                }
            }

            if (_refs != null)
            {
                _refs.Remove();
            }
            if (_params != null)
            {
                _params.Remove();
            }
            /* Remove finally because it is probably used by other data that remove pointers on this data */
            _tag                   = null;
            _interface             = null;

            _wrapper                = null;
            _document               = null;
        }

        /*------------------------------------------------------------------------------*/
        /* Create dynamic commands */
        private void createDynamicCommand(Int32 n, String name, String label)
        {
            if (label != null)
            {
                // Each command gets FLGS and ALIAS config slots and an ACTION build slot at index
                // n. AllocCommand receives these key names and n, so the command reads and writes
                // its own slots.
                _params.AddConfig("COMMAND.FLGS", n, (String)null);
                _params.AddConfig("COMMAND.ALIAS", n, (String)null);          
                _params.AddBuild("COMMAND.ACTION", n, (String)null);

                ControlCommand command = _document.ApplicationSettings.AllocCommand(false, false, _tag.Name, name, label, this,
                                                                         "COMMAND.FLGS", "COMMAND.ACTION", "COMMAND.ALIAS", n);
                _commands .Add(command);
            }
        }

        /*------------------------------------------------------------------------------*/
        /* Init/update XVarTag varbitmask */
        private void initBitMask()
        {
            if (_commandGroup != null && _tag != null) _commandGroup.Label = _tag.ChannelPath;

            if (_commands != null)
            {
                // A command is visible only when its bit is below MaskBits. With MaskBits 16,
                // commands 0 to 31 are shown and 32 to 63 hidden. i advances by two for each bit
                // so that it tracks the clear/set pair.
                if (_tag != null && _tag.IsVariableBitCommandEnabled && _tag.VariableReference != null && _tag.VariableReference.DataType != null)
                {
                    Int32 i = 0;
                    Int32 m = _tag.VariableReference.DataType.MaskBits;
                    for (Int32 n = 0; n < 32; n++)
                    {
                        if (i < _commands.Count)
                        {
                            // Here each change is wrapped in ReadFastParam and WriteFastParam,
                            // which updateBitMask does not do. updateBitMask changes only the
                            // visibility flag.
                            _commands[i].ReadFastParam();
                            _commands[i].IsFastVisible = n < m;
                            _commands[i].WriteFastParam();
                        }
                        i++;
                        if (i < _commands.Count)
                        {
                            _commands[i].ReadFastParam();
                            _commands[i].IsFastVisible = n < m;
                            _commands[i].WriteFastParam();
                        }
                        i++;                          
                    }
                }
                else
                {
                    // When bit commands are disabled or the data type is unknown, all commands are
                    // hidden.
                    foreach (ControlCommand command in _commands)
                    {
                        command.ReadFastParam();
                        command.IsFastVisible = false;
                        command.WriteFastParam();
                    }
                }
            }
        }
        /*------------------------------------------------------------------------------*/
        /* Init/update XVarTag varbitmask */
        private void updateBitMask()
        {
            if (_commandGroup != null && _tag != null) _commandGroup.Label = _tag.ChannelPath;

            if (_commands != null)
            {
                if (_tag != null && _tag.IsVariableBitCommandEnabled && _tag.VariableReference != null && _tag.VariableReference.DataType != null)
                {
                    Int32 i = 0;
                    Int32 m = _tag.VariableReference.DataType.MaskBits;
                    for (Int32 n = 0; n < 32; n++)
                    {
                        if (i < _commands.Count)
                        {
                            _commands[i].IsFastVisible = n < m;
                        }
                        i++;
                        if (i < _commands.Count)
                        {
                            _commands[i].IsFastVisible = n < m;
                        }
                        i++;
                    }
                }
                else
                {
                    foreach (ControlCommand command in _commands)
                    {
                        command.IsFastVisible = false;
                    }
                }
            }
        }

        /*------------------------------------------------------------------------------*/
        private void runStart(ProjectBuild build)
        {
            // Unlike the filter data, the control index is cleared before the prerequisite check,
            // so a failed start leaves no index from an earlier build.
            _params.Clean();
            _wrapper                = null;
            
            _params.SetValue("MODBUS.CTRL.IDX", (String)null);

            /* Empty node */
            if (build.Target == null || build.ExtendedVariablesWrapper == null )
            {
                _buildError = true;
                return;
            }
            
            _buildError  = false;
        }
        /*------------------------------------------------------------------------------*/
        private void runAssign(ProjectBuild build)
        {
            if ( _tag == null)
            {
                _buildError = true;
                // This error is reported without an element name, because the tag that supplies it
                // is gone.
                build.AddErrorMessage(Resources.BuildAssignErrorMessage);
                return;
            }
            
            /* Auto allocate MODBUS Master Control for XVarTag */
            if (!_buildError && (_tag.IsSortedByAddress || _tag.IsMapped))
            {
                Int32 index = build.ExtendedVariablesWrapper.AssignFirstMasterModbusControlIndex();
                if (index == -1)
                {
                    build.AddErrorMessage( String.Format(Resources.FormatBuildModbusOverflow, _tag.Label, _tag.ValueLabel));
                    return;
                }
                _params.SetValueS32("MODBUS.CTRL.IDX", index);
            }
        }
        /*------------------------------------------------------------------------------*/
        private void runGenerate(ProjectBuild build)
        {
            if (!_buildError && build.Settings.PublishOption.OPT_CTRL )
            {
                Int32 i = -1;
                // An index that already exists is kept, whether it came from runAssign or from a
                // user setting.
                if (_params.ContainsValue("MODBUS.CTRL.IDX"))
                {
                    i = _params.GetValueS32("MODBUS.CTRL.IDX");
                }
                /* Allow user override Control index */
                else
                {
                    i = build.ExtendedVariablesWrapper.AssignFirstMasterModbusControlIndex();
                    if (i == -1)
                    {
                        build.AddErrorMessage( String.Format(Resources.FormatBuildModbusOverflow, _tag.Label, _tag.ValueLabel));
                    }
                    else
                    {
                        _params.SetValueS32("MODBUS.CTRL.IDX", i);
                    }
                }
                // If allocation failed, i is still -1 here. When no control comes back, or the
                // control is not free, the tag is flagged and runGenerateRegs skips it.
                _wrapper = build.ExtendedVariablesWrapper.GetMasterModbusControl(i);
                if (_wrapper != null && _wrapper.IsFree)
                {
                    // Reserves map space sized by the tag's data words before the tags are
                    // generated.
                    _wrapper.AllocMapQuantity(_tag.VariableDataWords);
                    _wrapper.GenerateTags(build, this);

                    // Action codes follow the command order: slot 2·b clears bit b and slot 2·b+1
                    // sets it, so bit 3 fills slots 6 and 7. With bit commands disabled, all 64
                    // slots get 0.
                    if (_tag.IsVariableBitCommandEnabled )
                    {
                        int n = 0;
                        for (Int32 i2 = 0; i2 < 32; i2++)
                        {
                            _params.SetValueU32Hex("COMMAND.ACTION", n++, build.ApplicationWrapper.GetModbusActionCode(ModbusActionKey.BIT_CLR, 0, _wrapper.PointCode, (uint)i2));
                            _params.SetValueU32Hex("COMMAND.ACTION", n++, build.ApplicationWrapper.GetModbusActionCode(ModbusActionKey.BIT_SET, 0, _wrapper.PointCode, (uint)i2));
                        }
                    }
                    else
                    {
                        int n = 0;
                        for (Int32 i2 = 0; i2 < 32; i2++)
                        {
                            _params.SetValueU32Hex("COMMAND.ACTION", n++, 0);
                            _params.SetValueU32Hex("COMMAND.ACTION", n++, 0);
                        }
                    }
                }
                else
                {
                    _buildError = true;
                }
            }
        }
        /*------------------------------------------------------------------------------*/
        private void runGenerateRegs(ProjectBuild build)
        {
            // Depends on the control claimed in runGenerate. runStart resets it, so a build
            // without a successful runGenerate emits no register tags.
            if (!_buildError && _wrapper != null)
            {
                _wrapper.GenerateVariableMapTags(build, this, _tag);
            }
        }
    }
}
