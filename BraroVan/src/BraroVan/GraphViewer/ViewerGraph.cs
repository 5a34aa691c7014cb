/*
 * Declares the event handler signatures for viewer graph layout updates and selection updates,
 * each taking a sender and EventArgs.
 */
using System.Windows.Forms;
using DataGraph = BraroVan.GraphModel.Graph;
using DataGraphNode = BraroVan.GraphModel.GraphNode;

namespace BraroVan.GraphViewer
{
    public delegate void ViewerGraphLayoutUpdateEventHandler(object sender, System.EventArgs e);
    public delegate void ViewerGraphSelectUpdateEventHandler(object sender, System.EventArgs e);
}
