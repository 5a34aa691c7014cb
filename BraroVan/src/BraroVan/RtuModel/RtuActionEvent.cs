/*
 * Event action functions, including single and ALL variants, and a two-valued FALSE/TRUE state.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;

namespace BraroVan.RtuModel
{
    public enum RtuActionEventFunction { RESET, ENABLE, SERVE, RESET_ALL, ENABLE_ALL, SERVE_ALL, ENABLE_DISABLE, ENABLE_ENABLE, DISABLE_DISABLE }

    public enum RtuActionEventState { FALSE, TRUE }
}
