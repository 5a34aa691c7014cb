/*
 * Project log levels in declaration order from Alert to Debug, and the log sender categories.
 */
using System.Windows.Forms;

namespace BraroVan.ProjectModel
{
    public enum ProjectLogLevel { Alert, Error, Warning, Notice, Info, Debug }
    public enum ProjectLogSender { Application, Project, Build, Element, Modbus, System, Easy }
}
