/*
 * Declares the user profile update event handler signature, taking sender and EventArgs.
 */
using System;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.Admins
{
    public delegate void UserProfileUpdateEventHandler(object sender, System.EventArgs e);
}
