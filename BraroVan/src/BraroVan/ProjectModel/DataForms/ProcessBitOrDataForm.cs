using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms
{
    /// <summary>
    /// Edits a state bits OR: the same two masked tests as the AND form, true when either holds.
    /// </summary>
    public class ProcessBitOrDataForm : ProcessBitAndDataForm
    {
        public ProcessBitOrDataForm(ProjectManager project, GraphNodeProcessControlData data)
            : base(project, data, "OR", "1402")
        {
        }
    }
}
