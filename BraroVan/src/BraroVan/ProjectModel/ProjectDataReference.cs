/*
 * Links a source and a destination project data item. The name "source.destination" and a text
 * label are built from the two ends, and the link is registered in both ends' reference lists. One
 * constructor builds the link from live objects. The other restores it from an XREF element
 * written by WriteToXml, resolving the Source and Destination names through project.GetData. Both
 * constructors mark the project modified. Remove unlinks the reference from both ends and from the
 * project.
 */
using System.Text;
using System.Xml;
using BraroVan.GraphModel;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel {
  public class ProjectDataReference {
    
    private ProjectManager _project;
    
    private string _name;
    private string _label;
    private string _referenceId;
    
    private bool _isAssigned;
    
    private IProjectData _dataSource;
    private IProjectData _dataDestination;
    
    public ProjectDataReference(ProjectManager project, string refid, IProjectData src, IProjectData dst) {
      
      _project = project;
      // The project is marked modified even when the inputs turn out incomplete.
      _project.IsModified = true;
      _dataSource = src;
      _dataDestination = dst;
      
      // If src, dst or refid is null, the reference stays unassigned, has no name or label, and is
      // not registered with either end.
      if ( _dataSource != null && _dataDestination != null && refid != null ) {
        
        _name = _dataSource.Name+"."+_dataDestination.Name;
        _referenceId = refid;
        _isAssigned = true;

        // With refid "R1" and labels "A" and "B", the label is "[R1](A)-(B)". A null label just
        // drops its part.
        StringBuilder sb = new StringBuilder();
        
        sb.Append("["+_referenceId+"]");
        
        if ( _dataSource.Label != null )
          sb.Append("("+_dataSource.Label+")");
        
        if ( _dataDestination.Label != null )
          sb.Append("-("+_dataDestination.Label+")");
        
        _label = sb.ToString();
        
        _dataSource.References.AddReference(this);
        _dataDestination.References.AddReference(this);
      }
    }
    
    public ProjectDataReference(ProjectManager project, XmlNode xml) {

      if ( xml != null ) {

        _project = project;
        _project.IsModified = true;
        
        XmlElement   xmle = xml as XmlElement;
        XmlAttribute xmla;
        
        // A stored Label attribute wins over the generated one.
        xmla = xmle.Attributes["Label"];
        if ( xmla != null ) {
          _label = xmla.Value;
        }
        
        xmla = xmle.Attributes["RefId"];
        if ( xmla != null && xmla.Value != null ) {
          _referenceId = xmla.Value;
        }
        
        xmla = xmle.Attributes["Source"];
        if ( xmla != null && xmla.Value != null ) {
          _dataSource = _project.GetData(xmla.Value);
        }

        xmla = xmle.Attributes["Destination"];
        if ( xmla != null && xmla.Value != null ) {
          _dataDestination = _project.GetData(xmla.Value);
        }
        
        // If the RefId attribute is missing or either name does not resolve, the reference keeps
        // no name and is not registered. The Name attribute is never read; the name is always
        // rebuilt from the two ends.
        if ( _referenceId != null && _dataSource != null && _dataDestination != null ) {
          
          _name = _dataSource.Name+"."+_dataDestination.Name;
          _isAssigned = true;

          _dataSource.References.AddReference(this);
          _dataDestination.References.AddReference(this);

          // A label generated on load has no parentheses: "[R1]A-B" instead of "[R1](A)-(B)".
          if ( _label == null ) {

            StringBuilder sb = new StringBuilder();
            
            sb.Append("["+_referenceId+"]");
            
            if ( _dataSource.Label != null )
              sb.Append(_dataSource.Label);
            
            if ( _dataDestination.Label != null )
              sb.Append("-"+_dataDestination.Label);
            
            _label = sb.ToString();
          }
        }
      }
    }

    public bool IsAssigned {
      get { return _isAssigned; }
    }
    
    public string ReferenceID {
      get { return _referenceId; }
    }
    
    public string Name {
      get { return _name; }
    }
    
    public string Label {
      get { 
        // "UNDEF" is returned for display only; WriteToXml writes no Label attribute in this case.
        if ( _label == null ) {
          return "UNDEF";
        }
        return _label; 
      }
    }
    
    public IProjectData DataSource  {
      get { return _dataSource; }
    }

    public IProjectData DataDestination  {
      get { return _dataDestination; }
    }

    public ProjectManager Project {
      get { return _project; }
    }

    /// <summary>
    /// Matches either end by Name, not by object identity, so any data item with the same name
    /// counts as contained.
    /// </summary>
    public bool Contains(IProjectData data) {

      if ( data != null && _dataDestination != null && _dataDestination.Name != null && _dataDestination.Name == data.Name )
        return true;
      
      if ( data != null && _dataSource != null && _dataSource.Name != null && _dataSource.Name == data.Name )
        return true;
      
      return false;
    }
    
    public void WriteToXml(XmlNode xml) {

      if ( xml != null ) {
        
        // Name is appended unconditionally. RefId, Source, Destination and Label are written only
        // when set, which is what the XML constructor reads back.
        XmlDocument xmld    = xml.OwnerDocument;
        XmlElement  xmle    = xmld.CreateElement("XREF");
        XmlNode     xmln    = xmle;
        XmlAttribute xmla;
        
        xmla = xmld.CreateAttribute("Name");
        xmla.Value = _name;
        xmle.Attributes.Append(xmla);
        
        if ( _referenceId != null ) {
          xmla = xmld.CreateAttribute("RefId");
          xmla.Value = _referenceId;
          xmle.Attributes.Append(xmla);
        }
        
        if ( _dataSource != null && _dataSource.Name != null ) {
          xmla = xmld.CreateAttribute("Source");
          xmla.Value = _dataSource.Name;
          xmle.Attributes.Append(xmla);
        }
        
        if ( _dataDestination != null && _dataDestination.Name != null ) {
          xmla = xmld.CreateAttribute("Destination");
          xmla.Value = _dataDestination.Name;
          xmle.Attributes.Append(xmla);
        }

        if ( _label != null ) {
          xmla = xmld.CreateAttribute("Label");
          xmla.Value = _label;
          xmle.Attributes.Append(xmla);
        }
        
        xml.AppendChild(xmln);
      }
    }
    
    /// <summary>
    /// Unlinks from both ends and from the project, then clears the fields. A second call finds the
    /// links already null and only clears the names again.
    /// </summary>
    public void Remove() {
      
      if ( _dataSource != null ) {
        _dataSource.References.RemoveReference(this);
        _dataSource = null;
      }

      if ( _dataDestination != null ) {
        _dataDestination.References.RemoveReference(this);
        _dataDestination = null;
      }
      
      if ( _project != null ) {
        _project.RemoveReference(this);
        _project = null;
      }
      
      _name  = null;
      _label = null;
    }
  }
}
