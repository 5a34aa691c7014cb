/*
 * Base for the Easy data wrappers, holding the project manager and Easy document given at
 * construction and offering helpers for status labels, empty-string checks and logging.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace BraroVan.Easy.Project.Data
{
    public abstract class EasyDataWrap
    {
        protected ProjectManager _ProjectManager;
        protected BraroVan.Easy.Project.EasyDocument _EasyDocument;

        public EasyDataWrap(ProjectManager ProjectManager, BraroVan.Easy.Project.EasyDocument EasyDocument)
        {
            this._ProjectManager = ProjectManager;
            this._EasyDocument = EasyDocument;
        }

        /// <summary>
        /// Shows YES in green or NO in dark red and returns the flag; only the disabled case also
        /// sets the additional label to "-".
        /// </summary>
        public bool isServiceEnabled(Label label, bool enabled, Label LabelAdditional)
        {
            if (enabled)
            {
                label.Text = "YES";
                label.ForeColor = Color.ForestGreen;
            }
            else
            {
                label.Text = "NO";
                label.ForeColor = Color.DarkRed;
                LabelAdditional.Text = "-";

            }

            return enabled;
        }

        /// <summary>
        /// True for null or empty only; a string of spaces counts as not empty.
        /// </summary>
        public bool IsNullString(string Data)
        {
            if ((Data == "") || (Data == null)) return true;
            return false;
        }

        public void Log(BraroVan.ProjectModel.ProjectLogLevel level, String Message)
        {

            this._ProjectManager.AddLog(level, BraroVan.ProjectModel.ProjectLogSender.Easy, Message);
        }

    }
}
