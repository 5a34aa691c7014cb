using BraroVan.Easy.Tabs;
using System.Windows.Forms;

namespace BraroVan.Easy.Menu
{
    /// <summary>
    /// Values follow declaration order from zero; insert new kinds at the end if the numbers are
    /// persisted anywhere.
    /// </summary>
    public enum TabElementType
    {
        Container,
        FixedContainer,
        Button,
        ButtonImportant,
        // Another name for Container (the menu's collapsible section header).
        Tab = Container,
    }
}
