/*
 * Bundles a display label and document type with flags that say which parts of a project a publish
 * includes, and the document type chooses the flag set at construction.
 */
namespace BraroVan.ProjectModel
{
  public class ProjectPublishOptions
  {
    public string Label;
    public ProjectBuildDocumentType Document;
    public bool OPT_RTC   = true;    
    public bool OPT_GSM   = true;    
    public bool OPT_ETH   = true;    
    public bool OPT_CLOUD = true;    
    public bool OPT_USERS = true;    
    public bool OPT_CTRL  = true;
    public bool OPT_FILL_UNUSED= true;
    public bool IsCloudRepositoryEnabled = false;
    
    public ProjectPublishOptions(string label, ProjectBuildDocumentType document)
    {
      Label   = label;
      Document= document;
      updateOptions(document);
    }
    
    /// <summary>
    /// Same as the two-argument form, but also records the cloud repository setting; without it
    /// that flag stays false.
    /// </summary>
    public ProjectPublishOptions(string label, ProjectBuildDocumentType document, bool cloud)
    {
      Label   = label;
      Document= document;
      IsCloudRepositoryEnabled = cloud;
      updateOptions(document);      
    }
     
    /// <summary>
    /// Returning the label means anything that formats these objects as text, such as a list
    /// control, shows their label.
    /// </summary>
    public override string ToString()
    {
      return Label;
    }
    
    /// <summary>
    /// Application turns on every section flag but clears OPT_FILL_UNUSED; Program keeps only
    /// OPT_CTRL and OPT_FILL_UNUSED; Config sets all but OPT_CTRL. Any other value keeps the field
    /// initializers, which are all true. IsCloudRepositoryEnabled is never changed here.
    /// </summary>
    private void updateOptions(ProjectBuildDocumentType document)
    {
      switch(document)
      {
        case ProjectBuildDocumentType.Application:
          OPT_RTC   = true;    
          OPT_GSM   = true;    
          OPT_ETH   = true;    
          OPT_CLOUD = true;    
          OPT_USERS = true;    
          OPT_CTRL  = true;
          OPT_FILL_UNUSED = false;
          break;
        
        case ProjectBuildDocumentType.Program:
          OPT_RTC   = false;    
          OPT_GSM   = false;    
          OPT_ETH   = false;    
          OPT_CLOUD = false;    
          OPT_USERS = false;    
          OPT_CTRL  = true;
          OPT_FILL_UNUSED = true;
          break;
        
        case ProjectBuildDocumentType.Config:
          OPT_RTC   = true;    
          OPT_GSM   = true;    
          OPT_ETH   = true;    
          OPT_CLOUD = true;    
          OPT_USERS = true;    
          OPT_CTRL  = false;
          OPT_FILL_UNUSED = true; 
          break;
      }
    }
  }
}
