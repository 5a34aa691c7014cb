/*
 * Declares the Modbus register update event handler signature, taking sender and EventArgs.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Application;

namespace BraroVan.RtuModel
{
    public delegate void RtuModbusRegisterUpdateEventHandler(object sender, System.EventArgs e);
}
