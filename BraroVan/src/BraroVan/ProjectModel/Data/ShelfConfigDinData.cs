/*
 * Configuration data for one digital input of a shelf item. The constructor derives a 1-based
 * index from the id, names itself typename.index, and links itself to the RTU object of that name.
 * It then declares the DIN config params and allocates three fast commands at FAST indexes 0, 1
 * and 2. Init marks those commands as assigned to fast slots. In a build, Start clears the
 * object's condition assignments and copies each variable's logged state into the DIN.FLG.LOG
 * flags. GenerateLevel1 then emits cfg.io.din tags, label strings and event condition flags, so
 * Start has to run first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.GraphModel;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Configs;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.DataForms;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.Data {
  public class ShelfConfigDinData : IProjectData {

    /// <summary>
    /// Values of DIN.CONDITION: the positions of the start condition list
    /// (RtuModelManager.PopulateStartConditionCombo) that GetStartConditionFlags reads.
    /// </summary>
    public enum DINCondition {
      DIN_COND_IGNORE_STATE = 0,
      DIN_COND_FALSE_STATE = 1,
      DIN_COND_TRUE_STATE = 2,
      DIN_COND_ENTRY_STATE = 3,
    }

    /// <summary>
    /// The owning shelf item. All project services (RTU model, application model, window manager)
    /// are reached through its Model.Project.
    /// </summary>
    private ShelfItem _item;

    private RtuObject _obj;

    private string _typename;
    private string _name;
    private string _label;
    private string _shortDescription;
    private string _longDescription;
    private bool _buildError;

    /// <summary>
    /// _id is the zero-based id as given; _idx = _id+1 is used in names, labels and symbols. For
    /// example, id 0 gives the name "&lt;typename&gt;.1", the label "&lt;label&gt;1" and symbols
    /// "ID_LAB_DIN1_...".
    /// </summary>
    private int _id;
    private int _idx;

    private ProjectDataReferenceList _refs;
    private ProjectDataParamList _params;

    /// <summary>
    /// The fast commands created in the constructor. Init walks this list.
    /// </summary>
    private List<ApplicationCommand> _commands;
    
    public ShelfConfigDinData(ShelfItem item, int id, string name, string label, string shortdesc, string longdesc) {

      _item = item;
      _id = id;
      _idx = id+1;

      _typename = name;
      _name = _typename+"."+_idx.ToString();
      // The RTU model must already hold an object with this name. Setting its Data to this
      // instance lets the object reach its config data.
      _obj = item.Model.Project.RtuModel.GetObjectByDataName(_name);
      _obj.Data = this;

      _label = label+_idx.ToString();
      _shortDescription = shortdesc;
      _longDescription = longdesc;

      _refs = new ProjectDataReferenceList();
      _params = new ProjectDataParamList();

      ApplicationCommand cmd;
      int cfast;

      _params.AddBuild("LABEL.ID");
      _params.AddConfig("INFO");

      _params.AddConfig("DIN.FLG.EDGE");
      _params.AddConfig("DIN.FLG.TOUT");
      _params.AddConfig("DIN.FLG.DELTA");
      _params.AddConfig("DIN.FLG.DELTA.OVER");
      _params.AddConfig("DIN.FLG.LOG.WORK");
      _params.AddConfig("DIN.FLG.LOG.TOT");
      _params.AddConfig("DIN.FLG.LOG.CNT");
      _params.AddConfig("DIN.FLG.LOG.DELTA");
      _params.AddConfig("DIN.FLG.UT");
      _params.AddConfig("DIN.CFG.UT.DIGITS");
      _params.AddConfig("DIN.CONDITION");
      _params.AddConfig("DIN.CNT.CONDITION");
      _params.AddConfig("DIN.WRK.CONDITION");
      _params.AddConfig("DIN.DELTA.CONDITION");
      _params.AddConfig("DIN.DELTA.ENABLE");
      _params.AddConfig("DIN.WORK.ENABLE");
      _params.AddConfig("DIN.FORMAT");
      _params.AddConfig("DIN.ALARM.DELAY");
      _params.AddConfig("DIN.WORK.TOUT");
      _params.AddConfig("DIN.VALUE.M");
      _params.AddConfig("DIN.VALUE.Q");
      // DIN.THRESHOLD has two indexed entries, 0 and 1, which are emitted later as separate
      // .threshold tags.
      _params.AddConfig("DIN.THRESHOLD",0);
      _params.AddConfig("DIN.THRESHOLD",1);
      _params.AddConfig("DIN.DELTA.THRESHOLD");

      _commands = new List<ApplicationCommand>();

      // Each command gets a FAST.FLGS config param and a FAST.ACTION build param at the same index
      // cfast, then a command bound to those param names and that index. The resulting indexes are
      // RESET COUNTER 0, NOTIFY AND RESET COUNTER 1 and RESET WORK TIMER 2.
      cfast = 0;
      _params.AddConfig("FAST.FLGS",cfast);
      _params.AddBuild("FAST.ACTION",cfast);
      cmd = _item.Model.Project.ApplicationModel.AllocCommand("RESET COUNTER",this,"FAST.FLGS","FAST.ACTION",cfast);
      cmd.SetCode(_item.Model.Project.RtuModel.ActionHelper.GetInAction(RtuActionInFunction.RESET_COUNTER,_id,0));
      _commands.Add(cmd); cfast++;

      _params.AddConfig("FAST.FLGS",cfast);
      _params.AddBuild("FAST.ACTION",cfast);
      cmd = _item.Model.Project.ApplicationModel.AllocCommand("NOTIFY AND RESET COUNTER",this,"FAST.FLGS","FAST.ACTION",cfast);
      cmd.SetCode(_item.Model.Project.RtuModel.ActionHelper.GetInAction(RtuActionInFunction.RESET_COUNTER_NOTIFY,_id,0));
      _commands.Add(cmd); cfast++;
      
      _params.AddConfig("FAST.FLGS",cfast);
      _params.AddBuild("FAST.ACTION",cfast);
      cmd = _item.Model.Project.ApplicationModel.AllocCommand("RESET WORK TIMER",this,"FAST.FLGS","FAST.ACTION",cfast);
      // The work timer action puts _id in the third argument with 0 in the second, the reverse of
      // the two counter actions.
      cmd.SetCode(_item.Model.Project.RtuModel.ActionHelper.GetInAction(RtuActionInFunction.RESET_WORKTIMER,0,_id));
      _commands.Add(cmd); cfast++;
    }
    
    public RtuObject ObjectReference {
      get { return _obj; }
      set { _obj = value; }
    }
    
    /**************************/
    /* IProjectData INTERFACE */
    /**************************/

    public string TypeName {
      get { return _typename; }
    }

    public string Name {
      get { return _name; }
    }

    public string Label {
      get { return _label; }
    }

    public string ShortDescription {
      get { return _shortDescription; }
    }

    public string LongDescription {
      get { return _longDescription; }
    }

    public ProjectDataReferenceList References {
      get { return _refs; }
    }

    public ProjectDataParamList Params {
      get { return _params; }
    }

    /// <summary>
    /// Each command reads its fast param, is flagged as assigned, and writes the param back, so all
    /// three end up assigned.
    /// </summary>
    public void Init() {

      if ( _commands != null ) {
        foreach ( ApplicationCommand cmd in _commands ) {
          cmd.ReadFastParam();
          cmd.IsAssignedToFast = true;
          cmd.WriteFastParam();
        }
      }
    }
    
    public void ShowEditForm() {

      if (!_item.Model.Project.WindowManager.IsLockedEditForm()) {
        DinDataForm form = new DinDataForm(_item.Model.Project,this,-1);
        _item.Model.Project.WindowManager.ShowEditForm(form);
      }
    }
    
    /// <summary>
    /// Only Start and GenerateLevel1 do work; every other pass is ignored.
    /// </summary>
    public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass) {
      
      switch (pass) {
        
        case ProjectDataGeneratorPass.Start:
          runStart(build);
          break;
          
        case ProjectDataGeneratorPass.GenerateLevel1:
          runGenerate(build);
          break;
      }
    }

    public void Clean() {
      
      if ( _refs != null ) 
        _refs.Clean();
      
      if ( _params != null ) 
        _params.Clean();
    }

    /// <summary>
    /// Removes the contents of both lists but keeps the list objects and every other field.
    /// </summary>
    public void Remove() {
      
      if ( _refs != null )
        _refs.Remove();
      
      if ( _params != null ) 
        _params.Remove();
    }

    /*****************/
    /* PRIVATE STUFF */
    /*****************/
    
    private void runStart(ProjectBuild build) {
      
      _buildError = false;
      
      if ( _obj != null ) {
        
        // Clearing assignments at each Start means the IsAssigned values read during
        // GenerateLevel1 reflect only the current build.
        _obj.ClearAssignedConditions();
        
        // The TOT, CNT, DELTA and WRK log flags are each overwritten from the variable's IsLogged
        // state, so any value set in the form is replaced at build time.
        if ( _obj.GetPointVariable("TOT").IsLogged ) {
          _params.SetValueBoolean("DIN.FLG.LOG.TOT",true);
        } else {
          _params.SetValueBoolean("DIN.FLG.LOG.TOT",false);
        }
        
        if ( _obj.GetPointVariable("CNT").IsLogged ) {
          _params.SetValueBoolean("DIN.FLG.LOG.CNT",true);
        } else {
          _params.SetValueBoolean("DIN.FLG.LOG.CNT",false);
        }
        
        if ( _obj.GetPointVariable("DELTA").IsLogged ) {
          _params.SetValueBoolean("DIN.FLG.LOG.DELTA",true);
        } else {
          _params.SetValueBoolean("DIN.FLG.LOG.DELTA",false);
        }
        
        if ( _obj.GetPointVariable("WRK").IsLogged ) {
          _params.SetValueBoolean("DIN.FLG.LOG.WORK",true);
        } else {
          _params.SetValueBoolean("DIN.FLG.LOG.WORK",false);
        }
        
      }
    }    

    private void runGenerate(ProjectBuild build) {
      
      int idx;
      
      if ( _buildError ) {
      } else {
        
        // When the OPT_CTRL publish option is off, this input generates no tags at all.
        if ( build.Settings.PublishOption.OPT_CTRL ) {

          // The symbol bit for each enabled flag is ORed in. For example, EDGE and LOG.TOT enabled
          // give DIN_CFG_FLG_EDGE | DIN_CFG_FLG_LOG_TOT.
          uint flags = 0;
          
          if ( _params.GetValueBoolean("DIN.FLG.EDGE") )
            flags |= build.GetSymbolU32("DIN_CFG_FLG_EDGE");
          
          if ( _params.GetValueBoolean("DIN.FLG.TOUT") )
            flags |= build.GetSymbolU32("DIN_CFG_FLG_TOUT");
          
          if ( _params.GetValueBoolean("DIN.FLG.DELTA") )
            flags |= build.GetSymbolU32("DIN_CFG_FLG_DELTA");
          
          if ( _params.GetValueBoolean("DIN.FLG.DELTA.OVER") )
            flags |= build.GetSymbolU32("DIN_CFG_FLG_DELTA_OVER");
          
          if ( _params.GetValueBoolean("DIN.FLG.LOG.WORK") )
            flags |= build.GetSymbolU32("DIN_CFG_FLG_LOG_WORK");
          
          if ( _params.GetValueBoolean("DIN.FLG.LOG.TOT") )
            flags |= build.GetSymbolU32("DIN_CFG_FLG_LOG_TOT");
          
          if ( _params.GetValueBoolean("DIN.FLG.LOG.CNT") )
            flags |= build.GetSymbolU32("DIN_CFG_FLG_LOG_CNT");
          
          if ( _params.GetValueBoolean("DIN.FLG.LOG.DELTA") )
            flags |= build.GetSymbolU32("DIN_CFG_FLG_LOG_DELTA");

          build.GenerateTag(
            this,
            "cfg.io.din",
            _id,
            ".flags",
            DataHelper.ParamU8Hex(flags)
          );
          
          uint format = 0;
          
          if ( _params.GetValueBoolean("DIN.FLG.UT") ) 
            format |= build.GetSymbolU32("DIN_CFG_FLG_UT");
          
          // The digit count is added on top of the UT bit. For example, UT off with 3 digits gives
          // a format of 3.
          format += _params.GetValueU16("DIN.CFG.UT.DIGITS");

          build.GenerateTag(
            this,
            "cfg.io.din",
            _id,
            ".format",
            DataHelper.ParamU8Hex(format)
          );
          
          // Each optional value is emitted only when its param holds a value; a missing param
          // produces no tag.
          if ( _params.ContainsValue("DIN.ALARM.DELAY") ) {
            build.GenerateTag(
              this,
              "cfg.io.din",
              _id,
              ".alarm_delay",
              _params.GetValue("DIN.ALARM.DELAY")
            );
          }
          
          if ( _params.ContainsValue("DIN.WORK.TOUT") ) {
            build.GenerateTag(
              this,
              "cfg.io.din",
              _id,
              ".work_tout",
              _params.GetValue("DIN.WORK.TOUT")
            );
          }
          
          if ( _params.ContainsValue("DIN.VALUE.M") ) {
            build.GenerateTag(
              this,
              "cfg.io.din",
              _id,
              ".value_m",
              _params.GetValue("DIN.VALUE.M")
            );
          }
          
          if ( _params.ContainsValue("DIN.VALUE.Q") ) {
            build.GenerateTag(
              this,
              "cfg.io.din",
              _id,
              ".value_q",
              _params.GetValue("DIN.VALUE.Q")
            );
          }

          // Thresholds are emitted with their index, one tag per entry that has a value.
          if ( _params.ContainsValue("DIN.THRESHOLD",0) ) {
            build.GenerateTag(
              this,
              "cfg.io.din",
              _id,
              ".threshold",
              0,
              _params.GetValue("DIN.THRESHOLD",0)
            );
          }

          if ( _params.ContainsValue("DIN.THRESHOLD",1) ) {
            build.GenerateTag(
              this,
              "cfg.io.din",
              _id,
              ".threshold",
              1,
              _params.GetValue("DIN.THRESHOLD",1)
            );
          }

          if ( _params.ContainsValue("DIN.DELTA.THRESHOLD") ) {
            build.GenerateTag(
              this,
              "cfg.io.din",
              _id,
              ".delta_threshold",
              _params.GetValue("DIN.DELTA.THRESHOLD")
            );
          }
          
          if ( _obj != null ) {
            
            PointVariable v;
            
            // The symbol name is built from _idx, so input index 2 looks up "ID_LAB_DIN2_STS". The
            // symbol's value picks the cfg.strings.lab slot for the variable's quoted label.
            idx = build.GetSymbolS32("ID_LAB_DIN"+_idx.ToString()+"_STS");
            v = _obj.GetPointVariable("STS");
            build.GenerateTag(this,"cfg.strings.lab",idx,v.QuotedValueLabel);
            
            idx = build.GetSymbolS32("ID_LAB_DIN"+_idx.ToString()+"_TOT");
            v = _obj.GetPointVariable("TOT");
            build.GenerateTag(this,"cfg.strings.lab",idx,v.QuotedValueLabel);
            
            idx = build.GetSymbolS32("ID_LAB_DIN"+_idx.ToString()+"_CNT");
            v = _obj.GetPointVariable("CNT");
            build.GenerateTag(this,"cfg.strings.lab",idx,v.QuotedValueLabel);
            
            idx = build.GetSymbolS32("ID_LAB_DIN"+_idx.ToString()+"_DELTA");
            v = _obj.GetPointVariable("DELTA");
            build.GenerateTag(this,"cfg.strings.lab",idx,v.QuotedValueLabel);
            
            idx = build.GetSymbolS32("ID_LAB_DIN"+_idx.ToString()+"_WRK");
            v = _obj.GetPointVariable("WRK");
            build.GenerateTag(this,"cfg.strings.lab",idx,v.QuotedValueLabel);

            // Each group uses its condition param when present, otherwise a default: 1 for ON/ALM,
            // 3 for the counter alarms, 1 for delta and 4 for the work alarm. The two resets always
            // use 4.
            int cndeval;

            if ( _params.ContainsValue("DIN.CONDITION") ) {
              cndeval = _params.GetValueS32("DIN.CONDITION");
            } else {
              cndeval = 1;
            }
            
            // ON and ALM share DIN.CONDITION.
            runGenerateStartCondition(build,_obj.GetCondition("ON"),cndeval);
            runGenerateStartCondition(build,_obj.GetCondition("ALM"),cndeval);
  
            if ( _params.ContainsValue("DIN.CNT.CONDITION") ) {
              cndeval = _params.GetValueS32("DIN.CNT.CONDITION");
            } else {
              cndeval = 3;
            }
            
            runGenerateStartCondition(build,_obj.GetCondition("TOT_ALM"),cndeval);
            runGenerateStartCondition(build,_obj.GetCondition("CNT_ALM"),cndeval);
  
            if ( _params.ContainsValue("DIN.DELTA.CONDITION") ) {
              cndeval = _params.GetValueS32("DIN.DELTA.CONDITION");
            } else {
              cndeval = 1;
            }
            
            runGenerateStartCondition(build,_obj.GetCondition("DELTA_ALM"),cndeval);
            if ( _params.ContainsValue("DIN.WRK.CONDITION") ) {
              cndeval = _params.GetValueS32("DIN.WRK.CONDITION");
            } else {
              cndeval = 4;
            }

            runGenerateStartCondition(build,_obj.GetCondition("WORK_ALM"),cndeval);
            runGenerateStartCondition(build,_obj.GetCondition("TOT_RESET"),4);
            runGenerateStartCondition(build,_obj.GetCondition("CNT_RESET"),4);
          }
        }
      }
    }

    /// <summary>
    /// A null condition is skipped. Otherwise the flags come from GetStartConditionFlags, using
    /// whether this build assigned the condition together with the given state, and are emitted as
    /// a cfg.ev .cnd_flags tag keyed by the condition id.
    /// </summary>
    private void runGenerateStartCondition(ProjectBuild build, RtuCondition cnd, int cndsts) {
      
      if ( cnd != null ) 
        build.GenerateTag(this,"cfg.ev",".cnd_flags",cnd.Id,DataHelper.ParamU8Hex(build.Model.GetStartConditionFlags(cnd.IsAssigned,cndsts)));
    }
  }
}
