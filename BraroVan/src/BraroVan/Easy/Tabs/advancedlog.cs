using System.Windows.Forms;

using BraroVan.ProjectModel.DataForms;

using BraroVan.Easy.Builder;

namespace BraroVan.Easy.Tabs
{
  /// <summary>
  /// Advanced datalogger settings (schedule, diagnostic and info logs) of CFG.LOG, edited with the
  /// LodDataAdvanced snippet; they are saved with the project's shelf, so SaveToXML returns null.
  /// </summary>
  public partial class advancedlog : SettingsModule
  {
    public advancedlog()
    {
      InitializeComponent();
    }

    public override void Init()
    {
      Document.SnippetInit(logDataAdvanced, "CFG.LOG");
    }

    /// <summary>
    /// The snippet enables its groups only while the datalogger is on.
    /// </summary>
    public override void UpdateContent()
    {
      Document.SnippetRead(logDataAdvanced);
    }

    public override void AppendChain(EASYBuilderStep Step)
    {
      // Changes are written back to the document only at the Shelf step.
      if (Step != EASYBuilderStep.Shelf ) return;
      Document.SnippetWrite(logDataAdvanced);
    }
  }
}
