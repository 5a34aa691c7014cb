/*
 * Data form snippet exposing ReadData and WriteData, both without arguments or results.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.DataForms
{
    public interface IDataSnippet
    {
        void ReadData();
        void WriteData();
    }
}
