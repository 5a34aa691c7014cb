using System.Xml;
using BraroVan.Easy.Builder;

namespace BraroVan.Easy.Tabs
{
    /// <summary>
    /// Base of the sections whose settings the project keeps (admin model or configuration shelf)
    /// and saves with itself: they reserve no unit memory and write nothing of their own into the
    /// .seasy, so SaveToXML returns null. A section shows the settings in UpdateContent, on Init and
    /// on every focus, since other editors may have changed them; one that edits shelf items
    /// writes them back in AppendChain at the Shelf step.
    /// </summary>
    public class SettingsModule : TModule, IModule
    {
        public virtual void Init()
        {
            UpdateContent();
        }

        public void onFocus()
        {
            UpdateContent();
        }

        public virtual void UpdateContent()
        {
        }

        public virtual void AppendChain(EASYBuilderStep Step)
        {
        }

        public int MemoryUsed()
        {
            return 0;
        }

        public bool searchText(string searchedText)
        {
            return findText(searchedText, this.Controls);
        }

        public void LoadFromXML(XmlNode Element)
        {
        }

        public void SaveShelf()
        {
            AppendChain(EASYBuilderStep.Shelf);
        }

        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            return null;
        }
    }
}
