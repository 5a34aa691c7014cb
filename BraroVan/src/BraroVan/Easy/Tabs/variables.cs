/*
 * Hosts the datalogger variables editor as one builder tab. Init binds the editor to the CFG.LOG
 * snippet, each focus re-reads it, and the Shelf step writes it back to the document.
 */
using System.Windows.Forms;

using BraroVan.ProjectModel.DataForms;

using System.Xml;
using BraroVan.Easy.Builder;

namespace BraroVan.Easy.Tabs
{
  public partial class variables : TModule, IModule
  {
    public variables()
    {
      InitializeComponent();
    }

    public void Init()
    {
      Document.SnippetInit(logDataVariables, "CFG.LOG");
    }

    public void onFocus()
    {
      UpdateContent();
    }
    public void UpdateContent()
    {
      Document.SnippetRead(logDataVariables);
      // Shows the red notice over the editor whenever the datalogger is off; this is re-evaluated
      // on every focus.
      panelDisabled.Visible = !Document.Datalogger.Enabled;
    }

    public void AppendChain(EASYBuilderStep Step)
    {
      // Only the Shelf step copies the editor back into the document, and SaveShelf is what sends
      // that step.
      if (Step != EASYBuilderStep.Shelf ) return;
      Document.SnippetWrite(logDataVariables);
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
