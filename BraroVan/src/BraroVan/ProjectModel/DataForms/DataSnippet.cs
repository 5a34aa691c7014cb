/*
 * Base for data-editing controls. Init must store the project manager and the data looked up by
 * symbol before subclasses use _Data or _ProjectManager.
 */
using System.Data;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class DataSnippet : UserControl
    {
        protected IProjectData _Data;

        protected ProjectManager _ProjectManager;

        public void Init(ProjectManager ProjectManager, string Symbol)
        {
            _ProjectManager = ProjectManager;
            _Data = _ProjectManager.GetData(Symbol);
        }

        public DataSnippet()
        {

        }
    }
}
