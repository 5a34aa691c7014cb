using System.Windows.Forms;
using DataGraph = BraroVan.GraphModel.Graph;
using DataGraphNode = BraroVan.GraphModel.GraphNode;

namespace BraroVan.GraphViewer
{
}
