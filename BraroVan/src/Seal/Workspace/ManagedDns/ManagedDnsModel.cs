/*
 * Holds the managed dynamic DNS providers read from an XML file and fills WinForms combo boxes
 * with them. Each HOST element becomes a ManagedDnsProvider, and its request type decides which
 * other attributes are read. LoadXml must run before the lookup and populate methods can return
 * anything beyond the shared CustomProvider entry, which every populate method adds first. A
 * provider is shown by its Label, because ComboBox displays ToString.
 */
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;

using Seal.Logger;
using Seal.Properties;


namespace Seal.Workspace.ManagedDns
{
    public class ManagedDnsProvider
    {
        /// <summary>
        /// Only the XML constructor sets this, so providers built from a label, CustomProvider
        /// included, keep Id 0.
        /// </summary>
        private int _id;
        public int Id { get { return _id; } }
        public string Label;
        public string ServerName;
        /// <summary>
        /// Stays 80 unless a non-FTP_OPC element carries a Port attribute.
        /// </summary>
        public decimal Port = 80;
        public string QueryString;
        public ManagedDnsRequestType RequestType;

        public ManagedDnsProvider(string label)
        {
	        Label = label;
        }

        public ManagedDnsProvider(XmlNode xml)
        {
	        if (xml != null)
	        {
                XmlElement elem = xml as XmlElement;
		        XmlAttribute attr = elem.Attributes["Id"];
		        // A missing Id attribute leaves Id at 0, so such hosts all share one Id.
		        if (attr != null && attr.Value !=null) _id = DataHelper.ParseS32(attr.Value);

	            attr = elem.Attributes["Label"];
	            if (attr != null)Label = attr.Value;

                attr = elem.Attributes["Request"];
	            if (attr != null)
	            {
		            // The attribute text must equal an enum member name exactly. Any other text,
		            // such as "https_get" in lower case, maps to HTTP_GET, while a missing
		            // attribute leaves RequestType at its default value.
		            if(attr.Value  == ManagedDnsRequestType.FTP_OPC.ToString())RequestType = ManagedDnsRequestType.FTP_OPC;
		            else if (attr.Value  == ManagedDnsRequestType.HTTPS_GET.ToString()) RequestType = ManagedDnsRequestType.HTTPS_GET;
		            else RequestType = ManagedDnsRequestType.HTTP_GET;
	            }
        		
	            // FTP_OPC providers skip these three attributes, keeping ServerName null, Port 80
	            // and QueryString null even when the element has them.
	            if(RequestType != ManagedDnsRequestType.FTP_OPC)
	            {
		            attr = elem.Attributes["ServerName"];
		            if (attr != null) ServerName = attr.Value;

		            attr = elem.Attributes["Port"];
		            if (attr != null && attr.Value != null) Port = DataHelper.ParseDecimal(attr.Value);

		            attr = elem.Attributes["QueryString"];
		            if (attr != null && attr.Value != null) QueryString = attr.Value;
	            }
	        }
        }

        public override string ToString()
        {
	        return Label;
        }
    }

    public class ManagedDnsModel
    {
        private WorkspaceManager _mngr;
	    /// <summary>
	    /// Only appended to, never cleared.
	    /// </summary>
	    private List<ManagedDnsProvider> _providers;

        public ManagedDnsModel(WorkspaceManager mngr)
        {
	        _mngr = mngr;
	        _providers = new List<ManagedDnsProvider>();
        }
        
        //load the Managed Dns model from XML file
        public void LoadXml(string path)
        {
	        if (path != null)
	        {
                XmlDocument xdoc = new XmlDocument();
		        // Load failures propagate to the caller uncaught. Calling LoadXml twice adds every
		        // HOST a second time.
		        xdoc.Load(path);

		        // GetElementsByTagName matches at any depth, and the indexer yields null when the
		        // list is empty; only the first DDNS element's Generated attribute is logged.
		        XmlNodeList nodeList = xdoc.GetElementsByTagName("DDNS");
		        if (nodeList != null && nodeList[0] != null) 
                {
			        XmlElement elem = nodeList[0] as XmlElement;
			        XmlAttribute attr = elem.Attributes["Generated"];
			        if (attr != null && attr.Value != null) LogHelper.Message.AddItem(Seal.Logger.LogLevel.Verbose, LogFacility.System, string.Format("Managed DNS Model {0}", attr.Value));
                }

		        // Every HOST element anywhere in the file becomes a provider, in document order.
		        nodeList = xdoc.GetElementsByTagName("HOST");
		        if (nodeList != null)
		        {
			        foreach(XmlNode node in nodeList)
			        { 
				        ManagedDnsProvider host = new ManagedDnsProvider(node as XmlNode);
				        _providers.Add(host);
			        }
		        }
	        }
        }

        //return a provider for this Id
        public ManagedDnsProvider GetProvider(int id)
        {
	        if (_providers != null)
	        {
		        foreach (ManagedDnsProvider host in _providers)
		        {
			        // The first match wins, so with duplicate Ids, or several hosts left at 0, the
			        // later ones are never returned here.
			        if (host.Id == id) return host;
		        }
	        }

	        return null;
        }

        //populate a combo box ctrl with all of the available providers. Labels (friendlyName) are used as the display string
        public void PopulateAllHostsComboBox(ComboBox ctrl)
        {
	        // Items are appended without clearing the control, and CustomProvider always lands
	        // before the providers.
	        ctrl.Items.Add(CustomProvider);
	        if (_providers != null)
	        {
                foreach(ManagedDnsProvider host in _providers)
		        { 
			         ctrl.Items.Add(host);
		        }
	        }
        }

        //populate a combo box ctrl with all of the available providers except the HTTPS ones. Labels (friendlyName) are used as the display string
        public void PopulateLegacyHostsComboBox(ComboBox ctrl)
        {
	        ctrl.Items.Add(CustomProvider);
	        if (_providers != null)
	        {
                foreach(ManagedDnsProvider host in _providers)
		        {
			        // Keeps HTTP_GET and FTP_OPC entries and drops HTTPS_GET ones.
			        if (host.RequestType != ManagedDnsRequestType.HTTPS_GET) ctrl.Items.Add(host);
		        }
	        }
        }

        //populate a combo box ctrl with only the Dratefen Opc Service provider. Labels (friendlyName) are used as the display string
        public void PopulateDratefenOpcHostComboBox(ComboBox ctrl)
        {
	        ctrl.Items.Add(CustomProvider);
	        if (_providers != null)
	        {
                foreach(ManagedDnsProvider host in _providers)
		        {
			        // Only FTP_OPC entries follow the custom entry.
			        if (host.RequestType == ManagedDnsRequestType.FTP_OPC) ctrl.Items.Add(host);
		        }
	        }
        }

        /// <summary>
        /// One shared instance serves every combo box, and its public fields are writable, so a
        /// change shows up everywhere. It is not in the provider list, so GetProvider never returns
        /// it.
        /// </summary>
        public static ManagedDnsProvider CustomProvider = new ManagedDnsProvider("[Custom Dynamic DNS]");
    }
}
