/*
 * Holds the sections of an easy-mode project and drives building, saving, loading and resetting
 * them over one shared document. Build sums the memory each section reports, has every section
 * append its chains in a fixed order of steps, throws if that sum exceeds the document limit, and
 * only then runs the builder. Save and load work on a SEAL XML document: InitXMLDoc empties its
 * graph, admin and cross-reference nodes, and section content goes under a SEAL/EASY element.
 * Loading replaces the document and section list through New, which takes the sections from the
 * window manager's tree, so the target must be chosen before sections read their XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Linq;

using BraroVan;
using BraroVan.Easy.Builder;
using BraroVan.Easy.Project;
using BraroVan.Easy.Tabs;

namespace BraroVan.Easy
{
    public class EasyProject
    {

        /// <summary>
        /// Written as the FORMAT attribute on save; IsCompatible accepts this value and 99 on load.
        /// </summary>
        const int XML_VERSION = 100;
        private ProjectManager _ProjectManager;
        /// <summary>
        /// Rebuilt by New and cleared by Build; Clear and CreateTimes act on whichever instance is
        /// current.
        /// </summary>
        private EasyDocument Doc;
        /// <summary>
        /// Every loop casts each entry to IModule, so each section must implement it; the setter
        /// swaps the list without refreshing anything.
        /// </summary>
        private List<TModule> _Sections;        
        public event EventHandler<EasyProjectEventArgs> onLog;
        public string AppName
        {
            get { return "EASY"; }
        }
        public string Version
        {
            get {
                // Saved as the VERSION attribute, so files saved while debugging carry "BETA".
                if (ProjectManager.IsDebugging()) return "BETA";
                return ""; 
            }
        }

        public List<TModule> Sections {
            get { return _Sections; }
            set { _Sections = value; }
        }

        public EasyProject(ProjectManager ProjectManager)
        {
            _ProjectManager = ProjectManager;            
            Doc = new EasyDocument(ProjectManager);            
            // Clear needs both fields assigned above, since it clears Doc and reads the graph
            // through the manager.
            Clear();
        }

        public void Clear()
        {
            Doc.Clear();
            // The graph may not exist yet at construction; Build uses it without this check.
            if (_ProjectManager.Graph != null) _ProjectManager.Graph.Clean();
        }

        public void addGeneralLog(BraroVan.ProjectModel.ProjectLogLevel level, BraroVan.ProjectModel.ProjectLogSender sender, string data)
        {
            _ProjectManager.AddLog(level, sender, data);
        }

        /// <summary>
        /// onLog fires only when someone subscribed, but the text always reaches the general log at
        /// Debug level with the Easy sender.
        /// </summary>
        public void log(string data)
        {
            // Copying the delegate keeps an unsubscribe between the null check and the call from
            // leaving nothing to invoke.
            EventHandler<EasyProjectEventArgs> handler = onLog;
            EasyProjectEventArgs e = new EasyProjectEventArgs();

            if (handler != null)
            {
                e.data = data;               
                handler(this, e);
            }

            addGeneralLog(BraroVan.ProjectModel.ProjectLogLevel.Debug, BraroVan.ProjectModel.ProjectLogSender.Easy, data);
        }

        /// <summary>
        /// Calcola la percentuale di memoria utilizzata per gli eventi
        /// </summary>
        public int memory(List<TModule> sections)
        {
            float tot = 0;

            foreach (TModule section in sections)
            {
                tot += ((IModule)section).MemoryUsed();
            }

            // Example: sections using 250 and 500 against a limit of 1000 give round(75) = 75. A
            // result past the Int16 range, or a zero limit giving infinity or NaN, makes
            // Convert.ToInt16 throw.
            return Convert.ToInt16(Math.Round(tot / Doc.EVENT_CONTROL_MAX * 100));
        }

        #region BUILDER
        /// <summary>
        /// Forwards builder messages and Build's own step messages with their level kept and the
        /// Build sender.
        /// </summary>
        void onBuildLog(object sender, EasyBuildLogEventArgs e)
        {
            addGeneralLog(e.level, BraroVan.ProjectModel.ProjectLogSender.Build, e.data);
        }

        /// <summary>
        /// Returns the builder's result; throws before the builder runs when the sections ask for
        /// more memory than the document allows.
        /// </summary>
        public bool Build()
        {
            this.onBuildLog(this, new EasyBuildLogEventArgs()
                {
                    data = "EASY BUILD START",
                    level = BraroVan.ProjectModel.ProjectLogLevel.Info
                }
            );

            float scenarioMemory = 0;
            float scenarioMax =  Doc.EVENT_CONTROL_MAX;
            // Document and graph are emptied before any section appends, so a build never adds to
            // output left over from a previous one.
            Doc.Clear();
            Doc.alarmsChains.Clear(); // Required becose appendchains uses this list instead the to create links
            _ProjectManager.Graph.Clean();
            // Binds the window manager to the freshly cleaned graph; it is bound again after Run.
            _ProjectManager.WindowManager.BindToGraph(_ProjectManager.Graph);

            // LOAD CONFIGURATION
            this.onBuildLog(this, new EasyBuildLogEventArgs()
            {
                data = "READING MODULES CONFIG...",
                level = BraroVan.ProjectModel.ProjectLogLevel.Info
            }
            );
            this.onBuildLog(this, new EasyBuildLogEventArgs()
                {
                    data = "MEMORY...",
                    level = BraroVan.ProjectModel.ProjectLogLevel.Info
                }
            );

            // Same sum as memory(), kept as a raw float for the limit check below.
            foreach (TModule section in _Sections)
            {
                scenarioMemory += ((IModule)section).MemoryUsed();
            }

            this.onBuildLog(this, new EasyBuildLogEventArgs()
            {
                data = "SHELF...",
                level = BraroVan.ProjectModel.ProjectLogLevel.Info
            }
            );

            // Attach created Shelves
            foreach (TModule section in _Sections)
            {
                ((IModule)section).AppendChain(EASYBuilderStep.Shelf);
            }

            this.onBuildLog(this, new EasyBuildLogEventArgs()
            {
                data = "CHAINS...",
                level = BraroVan.ProjectModel.ProjectLogLevel.Info
            }
            );

            // Attach all chains
            foreach (TModule section in _Sections)
            {
                ((IModule)section).AppendChain(EASYBuilderStep.Chains);
            }

            // Then the steps the address book, the datalogger snippets and the channel wait for;
            // the address book rebuilds the users and groups before the builder makes profiles.
            foreach (EASYBuilderStep Step in new EASYBuilderStep[] { EASYBuilderStep.APPEND_AFTER_OBJECT_CREATION, EASYBuilderStep.SNIPPETS, EASYBuilderStep.StateBind })
            {
                // Steps form the outer loop, so every section finishes one step before any section
                // starts the next.
                foreach (TModule section in _Sections)
                {
                    ((IModule)section).AppendChain(Step);
                }
            }

            // Checked after all chains are appended, so the document is already filled when this
            // throws. Example: 1200 requested with 1000 available throws and skips the builder.
            if (scenarioMemory > scenarioMax)
            {
                throw new Exception("INSUFFICIENT RESOURCES, " + scenarioMemory.ToString() + " REQUESTED, " + scenarioMax.ToString() + " AVAILABLE");
            }

            this.onBuildLog(this, new EasyBuildLogEventArgs()
            {
                data = "BUILDING...",
                level = BraroVan.ProjectModel.ProjectLogLevel.Info
            }
            );

            EasyBuilder build = new EasyBuilder(Doc);
            // Routes the builder's own log messages into the general log through the same handler.
            build.onLog += new EventHandler<EasyBuildLogEventArgs>(onBuildLog);

            bool ret = build.Run(Doc, _ProjectManager);
            // Rebinds because Run has changed the graph.
            _ProjectManager.WindowManager.BindToGraph(_ProjectManager.Graph);

            this.onBuildLog(this, new EasyBuildLogEventArgs()
                        {
                            data = "EASY BUILD DONE",
                            level = BraroVan.ProjectModel.ProjectLogLevel.Info
                        }
           );

            return ret;          
        }
        #endregion

        public void ConvertToSeal()
        {           
            // Three gates in turn: the user confirms, MainForm.Play must return true, and an empty
            // graph needs a second confirmation; any refusal leaves the project as it is.
            if (MessageBox.Show("You are about to convert an Easy Project in a Seal Project. Continue?", "SEAL Project Conversion", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (_ProjectManager.WindowManager.MainForm.Play())
                {
                    if (_ProjectManager.Graph.nodeCount == 0)
                    {
                        if (MessageBox.Show("Your configuration is empty. Continue?", "SEAL Project Conversion", MessageBoxButtons.YesNo) == DialogResult.No) return;
                    }
                    _ProjectManager.SwitchSealIDE();
                }               
            }
        }
        #region Time

        internal void CreateTimes()
        {
            Doc.CreateTimes();
        }

        #endregion

        #region Save & Open

        public EasyDocument CurrentDocument
        {
            get { return Doc; }
        }

        public bool SaveShelf()
        {
            foreach (TModule Section in _Sections)
            {
                ((IModule)Section).SaveShelf();
            }
            // Returns true whatever the sections do.
            return true;
        }

        /// <summary>
        /// Prepara xml per il salvataggio o l'apertura, rimuovendo tutti i nodi
        /// </summary>
        /// <param name="xdoc"></param>
        private void InitXMLDoc(XmlDocument xdoc)
        {
            // Graph 
            XmlNode Nodes;
            XmlNode Links;
            XmlNode XRefsGraph;

            // Paths are resolved from the document root; a missing node is skipped. RemoveAll
            // drops a node's children and attributes but keeps the node itself.
            Nodes = xdoc.SelectSingleNode("SEAL/GRAPH/NODES");
            Links = xdoc.SelectSingleNode("SEAL/GRAPH/LINKS");
            XRefsGraph = xdoc.SelectSingleNode("SEAL/GRAPH/XREFS");
            if (Nodes != null)
                Nodes.RemoveAll();
            if (Links != null)
                Links.RemoveAll();
            if (XRefsGraph != null)
                XRefsGraph.RemoveAll();

            //Admin
            XmlNode AdminGroups;
            XmlNode AdminProfiles;
            XmlNode AdminUsers;
            AdminGroups = xdoc.SelectSingleNode("SEAL/ADMIN/GROUPS");
            AdminProfiles = xdoc.SelectSingleNode("SEAL/ADMIN/PROFILES");
            AdminUsers = xdoc.SelectSingleNode("SEAL/ADMIN/USERS");
            if (AdminGroups != null)
                AdminGroups.RemoveAll();
            if (AdminProfiles != null)
                AdminProfiles.RemoveAll();
            if (AdminUsers != null)
                AdminUsers.RemoveAll();

            XmlNode XRefsProject;
            // Project-level cross references, separate from the graph's XREFS node emptied above.
            XRefsProject = xdoc.SelectSingleNode("SEAL/XREFS");
            if (XRefsProject != null)
                XRefsProject.RemoveAll();
        }

        public bool Save(XmlDocument xdoc)
        {
            // Empties the graph, admin and cross-reference nodes before the EASY element is built.
            InitXMLDoc(xdoc);

            // HEADER
            XmlNode SEALNode = xdoc.SelectSingleNode("SEAL");
            XmlElement EASYNode = xdoc.CreateElement("EASY");
            // EASY
            EASYNode.Attributes.Append(XMLHelper.SaveAttribute(xdoc, "FORMAT", XML_VERSION.ToString()));
            EASYNode.Attributes.Append(XMLHelper.SaveAttribute(xdoc, "VERSION", Version));
            EASYNode.Attributes.Append(XMLHelper.SaveAttribute(xdoc, "LANGUAGE", "en-GB"));
            EASYNode.Attributes.Append(XMLHelper.SaveAttribute(xdoc, "SCENARIO", "ADVANCED"));
            // Read back on load to select the target device before the sections are created.
            EASYNode.Attributes.Append(XMLHelper.SaveAttribute(xdoc, "TARGET", SectionsConfig.Device.ID));

            foreach (TModule Section in _Sections)
            {
                IModule Module = 
                    (IModule)Section;
                
                XmlElement XmlModule = Module.SaveToXML(xdoc);
                // A module returning null adds nothing to the file.
                if (XmlModule != null)
                {
                    EASYNode.AppendChild(XmlModule);
                }
            }

            // Needs a SEAL root element; without it SEALNode is null and this call throws.
            SEALNode.AppendChild(EASYNode);

            return true;
        }

        /// <summary>
        /// Controlla la versione XML
        /// </summary>
        private bool IsCompatible(int Version)
        {
            switch (Version)
            {
                // The earlier format is read through the same path as the current one.
                case 99:
                    return true;
                case XML_VERSION:
                    return true;
                default:
                    return false;
            }
        }
        

        /// <summary>
        /// Carica valori di default
        /// </summary>
        public void Defaults()
        {            
            // Reads default.seasy from the application's startup folder.
            LoadFromXML(Application.StartupPath + "\\default.seasy");                        
        }

        /// <summary>
        /// Carica xml
        /// </summary>
        public void LoadFromXML(string xml)
        {
            XmlDocument xdoc = new XmlDocument();
            // Throws when the file is missing or is not well-formed XML.
            xdoc.Load(xml);
            LoadFromXML(xdoc);            
        }

        public void LoadFromXML(XmlDocument xdoc)
        {
            // EASY
            XmlNode EASYNode;
            EASYNode = xdoc.SelectSingleNode("SEAL/EASY");            

            //Check XML
            if (!IsCompatible(XMLHelper.LoadIntAttribute(EASYNode, "FORMAT")))
            {
                // On a mismatch only the message appears; the current document and sections stay,
                // and the refresh below still runs on them.
                MessageBox.Show("Incompatible or corrupt file format!");
            }
            else
            {
                // Close the Scenario and Shelf from before            
                Doc = null;
                // Both are reassigned by New below.
                _Sections = null;

                // New is required to reset the xdoc node (must stay the same pointer)
                InitXMLDoc(xdoc);

                string target = XMLHelper.LoadAttribute(EASYNode, "TARGET");
                // A blank TARGET falls back to the default device.
                if (target != "")
                {
                    SectionsConfig.LoadTargetByID(target);
                }
                else
                {
                    SectionsConfig.DefaultDevice();
                }
                
                // Must follow target selection, since New applies the target to the tree and then
                // takes the sections from it.
                New();
                
                // Each section reads its own part from the EASY element.
                if (_Sections != null)
                {
                    foreach (Tabs.TModule Section in _Sections)
                    {
                        ((IModule)Section).LoadFromXML(EASYNode);
                    }
                }
            }

            // Runs on both branches, so the current sections refresh even after a rejected file.
            if (_Sections != null)
            {
                foreach (Tabs.TModule Section in _Sections)
                {
                    ((IModule)Section).UpdateContent();
                }
            }
        }

        public void New()
        {
            // A fresh document; Clear then also cleans the graph.
            Doc = new EasyDocument(_ProjectManager);
            Clear();

            // The target is applied and the main view cleared before the sections are fetched, so
            // the list matches the current target.
            _ProjectManager.WindowManager.EasyMain.Tree.ApplyTarget();
            _ProjectManager.WindowManager.EasyMain.Clear();
            _Sections = _ProjectManager.WindowManager.EasyMain.Tree.sections();                        

            // NEW
            CreateTimes();

            // The tree may give no sections, hence the null check before refreshing each one.
            if (_Sections != null)
            {
                foreach (TModule section in _Sections)
                {
                    ((IModule)section).UpdateContent();
                }
            }
        }
               

        #endregion
    }
}
