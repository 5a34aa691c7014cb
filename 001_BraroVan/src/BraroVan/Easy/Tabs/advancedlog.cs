using System.Windows.Forms;

using BraroVan.ProjectModel.DataForms;

using System.Xml;
using BraroVan.Easy.Builder;

namespace BraroVan.Easy.Tabs
{
  /// <summary>
  /// Advanced datalogger settings (schedule, diagnostic and info logs) of CFG.LOG, edited with the
  /// LodDataAdvanced snippet; they are saved with the project's shelf, so SaveToXML returns null.
  /// </summary>
  public partial class advancedlog : TModule, IModule
  {
    public advancedlog()
    {
      InitializeComponent();
    }

    public void Init()
    {
      Document.SnippetInit(logDataAdvanced, "CFG.LOG");
    }

    public void onFocus()
    {
      UpdateContent();
    }

    /// <summary>
    /// The snippet enables its groups only while the datalogger is on.
    /// </summary>
    public void UpdateContent()
    {
      Document.SnippetRead(logDataAdvanced);
    }

    public void AppendChain(EASYBuilderStep Step)
    {
      // Changes are written back to the document only at the Shelf step.
      if (Step != EASYBuilderStep.Shelf ) return;
      Document.SnippetWrite(logDataAdvanced);
    }

    public int MemoryUsed()
    {
      return 0;
    }

    public bool searchText( string searchedText)
    {
      return (findText(searchedText, this.Controls));
    }

    #region MODULE SAVE/LOAD

    public void LoadFromXML(XmlNode Element)
    {
    }

    public void SaveShelf()
    {
      AppendChain(EASYBuilderStep.Shelf);
    }

    public XmlElement SaveToXML(XmlDocument xDoc)
    {
      return null;
    }

    #endregion
  }
}
