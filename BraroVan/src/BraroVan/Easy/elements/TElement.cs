using System.Windows.Forms;

namespace BraroVan.Easy.elements
{
    /// <summary>
    /// Base of the Easy element controls (actions, rearm, analog, notification ...) that the
    /// section tabs place on their pages.
    /// </summary>
    public class TElement : UserControl
    {
    }
}
