/*
 * Declares the bus master update event handler signature, taking sender and EventArgs.
 */
using System;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.BusMaster
{
    public delegate void BusMasterUpdateEventHandler(object sender, System.EventArgs e);
}
