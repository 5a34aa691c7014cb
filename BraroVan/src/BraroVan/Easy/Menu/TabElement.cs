/*
 * Holds plain data for menu entries: ButtonTag carries a type and untyped tab, panel and button
 * references, and TabElement counts as a container only for the Tab or FixedContainer types.
 */
using System;
using System.Windows.Forms;

namespace BraroVan.Easy.Menu
{
    public class ButtonTag
    {
        public TabElementType Type;

        public object TabRef;
        public object PanelRef;
        public object ButtonRef;
    }

    public class TabElement
    {
        public bool Fixed;
        public bool IsContainer { get { return Type == TabElementType.Tab || Type == TabElementType.FixedContainer; } }
        public string Title = "UNNAMED";
        public string Section = "";
        public object TabRef;
        public TabElementType Type;
        public bool Visible;
    }
}
