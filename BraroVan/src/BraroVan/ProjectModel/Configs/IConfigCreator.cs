/*
 * Config factory contract that reports its name, label and description, creates project data from
 * a shelf item and removes it.
 */
using BraroVan.GraphViewer;

namespace BraroVan.ProjectModel.Configs
{
    public interface IConfigCreator
    {
        string Name { get; }
        string Label { get; }
        string Description { get; }

        IProjectData CreateDataInstance(ShelfItem item);
        void RemoveDataInstance(IProjectData data);
    }
}
