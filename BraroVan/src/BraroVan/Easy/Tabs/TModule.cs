using System;
using System.Windows.Forms;
using BraroVan.Easy.Project;

namespace BraroVan.Easy.Tabs
{
    /// <summary>
    /// Base of every Easy section tab. The tree creates the tab, sets Document and then calls
    /// IModule.Init, so Document is never null inside Init or later.
    /// </summary>
    public class TModule : UserControl
    {
        /// <summary>
        /// The document the tab reads and writes; set by the tree before Init.
        /// </summary>
        public EasyDocument Document;

        /// <summary>
        /// Short name of the section, as a tab chooses to call itself.
        /// </summary>
        public string name = "";

        /// <summary>
        /// True while the section still needs the user's input; the menu shows it with its own
        /// icon.
        /// </summary>
        public bool Incomplete;

        /// <summary>
        /// Raised by a tab when its Incomplete state may have changed, so the menu redraws its
        /// button. A plain delegate field, so the tabs themselves can invoke it.
        /// </summary>
        public EventHandler UpdateButton;

        /// <summary>
        /// True when searchedText occurs, ignoring case, in the text of any control of the
        /// collection or of their children.
        /// </summary>
        public bool findText(string searchedText, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control.Text != null && control.Text.IndexOf(searchedText, StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
                if (findText(searchedText, control.Controls))
                    return true;
            }
            return false;
        }
    }
}
