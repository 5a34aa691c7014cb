/*
 * Three message outcomes, with Success as the zero and default value.
 */
using System.Windows.Forms;
using BraroVan.Easy.Tabs;

namespace BraroVan.Easy.helper
{
    public enum TypeOfMessage
    {
        Success,
        Warning,
        Error,
    }
}
