/*
 * Wraps one RTU point as project data attached to a graph node. The constructor stores the point
 * id and data type as build params and declares INFO and FLAGS config params. The same data-logger
 * test runs in three places: it shows a warning at construction and when the edit form opens, and
 * it becomes a build error in the Start pass. Generate runs Start before LinkLevel1. Start clears
 * _buildError, and LinkLevel1 sets it for each unconnected enabled pad. Only an error-free
 * LinkLevel1 turns on logger control in CFG.LOG.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using BraroVan.GraphModel;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.DataForms;
using BraroVan.ProjectModel.Configs;
using BraroVan.ProjectModel.Points;
using BraroVan.Properties;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.Data {
  public class GraphNodeIOPointData : IProjectData , IProjectDataLoggable {
    
    /// <summary>
    /// The owning node, which supplies the project, the node name used in build messages, and the
    /// input and output pads checked at link time.
    /// </summary>
    private GraphNode _node;
    
    private string _typename;
    private string _name;
    private string _label;
    private string _shortDescription;
    private string _longDescription;
    private RtuPoint _point;
    /// <summary>
    /// Project data named "CFG.LOG", or null when the project has none.
    /// </summary>
    private IProjectData _dataLOG;
    /// <summary>
    /// Cleared in runStart and set by runResolveLinks for each unconnected pad. It decides whether
    /// logger control is switched on.
    /// </summary>
    private bool _buildError;
    
    private ProjectDataReferenceList _refs;
    private ProjectDataParamList _params;
    
    public GraphNodeIOPointData(
      GraphNode node,
      string typename,
      string name, string label, string shortdesc, string longdesc,
      RtuPoint point) {
      
      _node = node;
      _point = point;

      // _dataLOG is assigned only here, so this instance keeps whatever the lookup returned at
      // construction.
      _dataLOG = _node.Graph.Project.GetData("CFG.LOG");
            
      _typename = typename;
      _name = name;
      _label = label;
      _shortDescription = shortdesc;
      _longDescription = longdesc;
      
      _refs = new ProjectDataReferenceList();
      _params = new ProjectDataParamList();

      // The point id is stored as a build param through DataHelper.ParamU8Hex.
      _params.AddBuild("POINT.ID",DataHelper.ParamU8Hex((uint)point.Id));
      // POINT.TYPE is added only when the point's variable has a data type, so readers of Params
      // may find it absent.
      if ( _point != null && _point.VariableReference != null && _point.VariableReference.DataType != null )
        _params.AddBuild("POINT.TYPE",_point.VariableReference.DataType.Name);
      
      _params.AddConfig("INFO");
      _params.AddConfig("FLAGS");
      
      // The warning shows in two cases: CFG.LOG exists with LOG.FLG.ENABLE false and the variable
      // needs a data logger, or the variable needs to be logged whatever CFG.LOG says. With no
      // CFG.LOG and NeedsToBeLogged false, nothing is shown.
      if ( (_dataLOG != null && !_dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE") && _point.VariableReference.NeedsDataLogger) || (_point.VariableReference.NeedsToBeLogged) ) {
        MessageBox.Show(Resources.WarningVariableDataLogger,_node.Graph.Project.DocumentName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
      }
    }
    
    /*** PUBLIC ***/
    
    public PointVariable VariableReference {
      // Returns null when no point is attached.
      get { 
        
        if ( _point != null )
          return _point.VariableReference;
        
        return null;
      }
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

    public void Init() {
      
    }
    
    public void ShowEditForm() {

      // Nothing happens while edit forms are locked or when there is no point.
      if (!_node.Graph.Project.WindowManager.IsLockedEditForm() && _point != null) {
        
        Form form = null;
        
        if ( (_dataLOG != null && !_dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE") && _point.VariableReference.NeedsDataLogger) || (_point.VariableReference.NeedsToBeLogged) ) {
          MessageBox.Show(Resources.WarningVariableDataLogger,_node.Graph.Project.DocumentName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }
        
        // Only AIN, DIN, DOUT and SYS open a form; any other class name leaves form null. Each
        // cast requires ObjectReference.Data to be the config type matching the class name,
        // otherwise an InvalidCastException is thrown.
        switch ( _point.ClassName ) {
          
          case "AIN":
            form = new AinDataForm(_node.Graph.Project,(ShelfConfigAinData)_point.ObjectReference.Data,-1);
            break;
            
          case "DIN":
            form = new DinDataForm(_node.Graph.Project,(ShelfConfigDinData)_point.ObjectReference.Data,-1);
            break;
            
          case "DOUT":
            form = new DoutDataForm(_node.Graph.Project,(ShelfConfigDoutData)_point.ObjectReference.Data,-1);
            break;
          
          case "SYS":
            form = new SysDataForm(_node.Graph.Project,(ShelfConfigSysData)_point.ObjectReference.Data);
            break;
        }

        if ( form != null ) {
          _node.Graph.Project.WindowManager.ShowEditForm(form);
        }
      }
    }
    
    /// <summary>
    /// Only Start and LinkLevel1 do work. Assign, Abort and any other pass do nothing.
    /// </summary>
    public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass) {
      
      switch (pass) {
        
        case ProjectDataGeneratorPass.Start:
          runStart(build);
          break;
          
        case ProjectDataGeneratorPass.LinkLevel1:
          runResolveLinks(build);
          break;
          
        case ProjectDataGeneratorPass.Assign:
          break;
          
        case ProjectDataGeneratorPass.Abort:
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
    /// Remove nulls every field and removes both lists, so it must be the last call made on this
    /// object.
    /// </summary>
    public void Remove() {
      
      _node = null;
      _typename = null;
      _name = null;
      _label = null;
      _shortDescription = null;
      _longDescription = null;

      _dataLOG = null;
      
      if ( _point != null ) 
        _point = null;
      
      if ( _refs != null ) {
        _refs.Remove();
        _refs = null;
      }
      
      if ( _params != null ) {
        _params.Remove();
        _params = null;
      }
    }

    /*****************/
    /* PRIVATE STUFF */
    /*****************/
    
    private void runStart(ProjectBuild build) {
      
      _buildError = false;

      // Drops debug tags left from an earlier build before this build starts.
      _params.CleanDebugTags();
      
      if ( (_dataLOG != null && !_dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE") && _point.VariableReference.NeedsDataLogger) || (_point.VariableReference.NeedsToBeLogged) ) {
        // During a build the logger warning is reported as an error message tagged with the node
        // name.
        build.AddErrorMessage(Resources.WarningVariableDataLogger,_node.Name);
      }
    }
    
    private void runResolveLinks(ProjectBuild build) {
      
      if ( _node != null ) {
      
        // Every enabled input pad with no connected node adds a "<ShortDescription> Not Connect"
        // error, so all unconnected pads are listed, not just the first one. Null and disabled
        // pads are skipped.
        if ( _node.InputPads != null && _node.InputPads.Count > 0) {
          foreach (GraphNodePad pad in _node.InputPads) {
            if ( pad != null && pad.IsEnabled && pad.InputReferenceNode == null) {
              build.AddErrorMessage(pad.ShortDescription+" Not Connect",_node.Name);
              _buildError = true;
            }
          }
        }
  
        if ( _node.OutputPads != null && _node.OutputPads.Count > 0) {
          foreach (GraphNodePad pad in _node.OutputPads) {
            if (pad != null && pad.IsEnabled && pad.OutputReferenceNode == null) {
              build.AddErrorMessage(pad.ShortDescription+" Not Connect",_node.Name);
              _buildError = true;
            }
          }
        }
        
        // Logger control is switched on in CFG.LOG only when all pads are connected. Nothing is
        // set when CFG.LOG does not exist.
        if ( _dataLOG != null && _point.VariableReference.NeedsDataLogger && !_buildError ) {
          // This only ever sets the flag to true and never clears it here.
          _dataLOG.Params.SetValueBoolean("LOG.FLG.CTRL.ENABLE",true);
        }
      }
    }
  }
}
