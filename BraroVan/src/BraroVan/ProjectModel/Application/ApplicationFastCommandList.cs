/*
 * Declares the fast-command update event handler signature, taking sender and EventArgs.
 */
using System;
using BraroVan.RtuModel;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.Application
{
    public delegate void ApplicationFastCommandUpdateEventHandler(object sender, System.EventArgs e);
}
