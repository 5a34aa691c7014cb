/*
 * Declares what a tab module supplies: initialisation, focus handling and content refresh,
 * chaining for a given builder step, memory use, text search, saving to and loading from XML, and
 * saving its shelf.
 */
using System;

using System.Windows.Forms;
using System.Xml;
using BraroVan.Easy.helper;
using BraroVan.Easy.Builder;

namespace BraroVan.Easy.Tabs
{
    interface IModule
    {
        void Init();
        void onFocus();
        void UpdateContent();
        void AppendChain(EASYBuilderStep Step);
        Int32 MemoryUsed();
        bool searchText(String searchedText);
        XmlElement SaveToXML(XmlDocument xDoc);
        void LoadFromXML(XmlNode Element);
        void SaveShelf();
    }

}
