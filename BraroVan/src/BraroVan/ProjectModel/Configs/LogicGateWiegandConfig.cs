using System.Windows.Forms;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.Configs
{
}
