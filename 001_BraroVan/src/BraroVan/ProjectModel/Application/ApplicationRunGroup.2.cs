using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Communications;
using BraroVan.ProjectModel.Logics;
using BraroVan.ProjectModel.Alarms;

namespace BraroVan.ProjectModel.Application
{
    /// <summary>
    /// Raised when a run group changes.
    /// </summary>
    public delegate void ApplicationRunGroupUpdateEventHandler(object sender, System.EventArgs e);
}
