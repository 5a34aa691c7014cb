/*
 * Declares the run-group update event handler signature, taking sender and EventArgs.
 */
using System;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.Application
{
    public delegate void ApplicationRunGroupUpdateEventHandler(object sender, System.EventArgs e);
}
