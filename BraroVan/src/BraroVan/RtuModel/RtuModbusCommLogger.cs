using System.Windows.Forms;
using BraroVan.ProjectModel.Application;
using BraroVan.RtuModel;

namespace BraroVan.RtuModel
{
}
