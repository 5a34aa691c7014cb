/*
 * Block factory contract: it reports its grid width and height, name, label and short description,
 * creates project data bound to a graph node with a given name, label and description, and removes
 * such data again.
 */
using BraroVan.GraphModel;
using BraroVan.GraphViewer;

namespace BraroVan.ProjectModel.Blocks
{
    public interface IElementCreator
    {
        int GridWidth { get; }
        int GridHeight { get; }
        string Name { get; }
        string Label { get; }
        string ShortDescription { get; }

        IProjectData CreateDataInstance(GraphNode node, string name, string label, string description);
        void RemoveDataInstance(IProjectData data);
    }
}
