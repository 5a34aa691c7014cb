/*
 * Bundles an operator connection control with its filter combo box and enable check box, so a form
 * can keep the three together as one unit. The constructor only stores the references it is given.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel.DataForms.DataControls;

namespace BraroVan.ProjectModel.DataForms
{
    //==========================================================================
    internal class OperatorGroup
    {
        public OperatorConnectionControl OperatorControl;

        public ComboBox FilterControl;

        public CheckBox EnableControl;

        public OperatorGroup(
            OperatorConnectionControl op,
            ComboBox flt,
            CheckBox chk )
        {
            OperatorControl = op;
            FilterControl = flt;
            EnableControl = chk;
        }


    } // Class
} // Namespace
