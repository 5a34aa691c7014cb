using System.Windows.Forms;
using BraroVan.RtuModel;

namespace BraroVan.RtuModel
{
}
