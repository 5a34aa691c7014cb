namespace BraroVan.GraphModel
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Xml;
	using ProjectModel;
	using ProjectModel.Blocks;
	using GraphViewer;

	// grafo
    public class Graph
    {

	    // progetto
		private ProjectManager _project = null;
		// lista nodi
        private Dictionary<string, GraphNode> _nodes = null;
		// lista pad
		private Dictionary<string, GraphNodePad> _pads = null;
		// lista link
		private List<GraphLink> _linklist = null;
		// controllo
		private ViewerGraphControl _ctrl = null;
		// albero esplorazione
		private TreeNode _explorerTreeNode = null;


		// costruttore
		public Graph(ProjectManager project)
		{
			// progetto
			_project = project;
			// lista nodi
			_nodes = new Dictionary<string, GraphNode>();
			// lista pad
			_pads = new Dictionary<string, GraphNodePad>();
			// lista link
			_linklist = new List<GraphLink>();
		}

		/// numero nodi
		public int nodeCount { get { return _nodes.Count; } }

		/// progetto
		public ProjectManager Project { get { return _project; } }

		/// controllo di visualizzazione
		public ViewerGraphControl ViewerControl { get { return _ctrl; } set { _ctrl = value; } }

		/// lista link
		public List<GraphLink> LinkList { get { return _linklist; } }


		#region Manage Element (Node)
		// restituisce il numero di elementi forniti da un costruttore
		public int GetNodeCountByType(string ElementType)
		{
			// contatore
			int elemNumber = 0;
			foreach (string key in _nodes.Keys)
				if (_nodes[key].ElementType.Creator.GetType().ToString() == "BraroVan.ProjectModel.Blocks.Factory."+ElementType)
					++elemNumber;
			return elemNumber;
		}
		#endregion


		// leggi da sorgente
		public void ReadFromXml(XmlNode xml)
		{
			if (xml != null)
			{
				// nodo XML di tipo elemento
				XmlElement xmlElem = xml as XmlElement;

				// nodi
				XmlNodeList xmlNodeList = xmlElem.GetElementsByTagName("NODE");
				// GetElementsByTagName searches all descendants, so NODE elements are picked up at
				// any depth under the source element.
				if (xmlNodeList != null)
				{
					foreach (XmlNode xmlChild in xmlNodeList)
					{
						// crea nodo da XML
						GraphNode node = new GraphNode(this, xmlChild, 0, 0);
						// A node without a name is logged and removed. A node whose name already
						// exists is skipped without a log, so the first one read wins.
						if (node.Name != null)
						{
							// aggiungi nodo alla lista nodi
							if (_nodes.ContainsKey(node.Name) == false)
							{
								// aggiungi nodo alla lista nodi
								_nodes.Add(node.Name, node);

								// aggiungi pads per ogni nodo
								GraphNodePad[] pads = node.GetPads();
								if (pads != null)
									foreach (GraphNodePad pad in pads)
										if (pad != null)
											_pads.Add(pad.Name, pad);
							}
						}
						else
						{
							_project.AddLog(ProjectModel.ProjectLogLevel.Debug, ProjectLogSender.Application, xmlChild.ToString());
							node.Remove();
						}
					}
				}

				// crea lista di link
				_linklist = new List<GraphLink>();

				// link
				xmlNodeList = xmlElem.GetElementsByTagName("LINK");
				// Links are read only after every node and its pads have been registered.
				if (xmlNodeList != null)
				{
					foreach (XmlNode xmlChild in xmlNodeList)
					{
						// crea link da XML
						GraphLink link = new GraphLink(this, xmlChild);
						// Only links that report IsLinked are kept. The others are logged with
						// their XML and removed.
						if (link.IsLinked)
						{
							// aggiungi 
							_linklist.Add(link);
						}
						else
						{
							_project.AddLog(ProjectModel.ProjectLogLevel.Debug, ProjectLogSender.Application, xmlChild.ToString());
							link.Remove();
						}
					}
				}
			}
			else
			{
				// A null source only logs, and the graph keeps whatever it already held.
				_project.AddLog(ProjectModel.ProjectLogLevel.Debug, ProjectLogSender.Application, "Graph Undefined");
			}
		}


		// scrivi in destinazione
		public void WriteToXml(XmlNode xml)
		{
			if (xml != null)
			{
				// documento proprietario
				XmlDocument xmldoc = xml.OwnerDocument;

				// nodi
				if (_nodes != null)
				{
					// elemento tipo nodi
					XmlElement nodes = xmldoc.CreateElement("NODES");
					// NODES is always written, even when there are no nodes.
					XmlNode xmlnodes = nodes;

					// per ogni nodo...
					foreach(GraphNode item in _nodes.Values)
					{
						// scrivi su nodo XML
						item.WriteToXml(xmlnodes);
					}

					// appendi il nodo
					xml.AppendChild(xmlnodes);
				}

				// link
				if (_linklist != null)
				{
					// LINKS is written only when at least one link exists, so a saved graph may
					// have no LINKS element at all.
					if (_linklist.Count > 0)
					{
						// elemento tipo links
						XmlElement links = xmldoc.CreateElement("LINKS");
						XmlNode xmllinks = links;

						// per ogni link...
						foreach (GraphLink item in _linklist)
							// scrivi su nodo XML
							item.WriteToXml(xmllinks);

						// appendi il nodo
						xml.AppendChild(xmllinks);
					}
				}
			}
		}
 
		// attraversa tutti i percorsi
		// il processo di navigazione consiste nell'attraversamento di un grafo di nodi secondo tutti i percorsi possibili.
        public void NavigateAllPaths()
		{
			// Output goes to the console, not to the project log.
			Console.WriteLine("Struttura grafo:");
			if (_nodes != null)
			{
				// per ogni nodo...
				foreach(KeyValuePair<string, GraphNode> kvp in _nodes)
				{
					// Navigation starts only from nodes whose LinkState is LinkIn. Other nodes are
					// reached only through those paths.
					GraphNode item = kvp.Value;
					// se è un nodo...
					if (item != null)
					{
						// attiva il meccanismo solo dal nodo iniziale (quello senza link in input)
						if(item.LinkState == GraphNodeLinkState.LinkIn) item.Navigate();
					}
				}
			}
		}


		/// <summary>
		/// Create new node by model element.
		/// </summary>
		public GraphNode CreateNode(Element model)
		{
			// The project is marked modified and DoCommand runs before the node is built. Adding a
			// node whose name is already present throws.
			if ((_nodes != null) && (model != null))
			{
				// nodo grafico
				GraphNode graphnode = null;

				// setta modifiche
				_project.IsModified = true;

				// comando
				_project.DoCommand();

				// crea nodo
				graphnode = new GraphNode(this, model);

				// aggiungi alla lista
				_nodes.Add(graphnode.Name, graphnode);

				// restituisci risultato
				return graphnode;
			}
			return null;
		}


		// verifica presenza di un nodo
		public bool ContainsNode(string name)
		{
			// A null name always gives false.
			if ((_nodes != null) && (name != null))
			{
				// se lista nodi contiene chiave...
				if (_nodes.ContainsKey(name) == true)
					return true;
			}
			return false;
		}

		// prelevamento di un nodo
		public GraphNode GetNode(string name)
		{
			if ((_nodes != null) && (name != null))
			{
				// se lista nodi contiene chiave...
				if (_nodes.ContainsKey(name) == true)
				{
					// restituisci campo
					return _nodes[name];
				}
			}
			return null;
		}

		// model node data
        public IProjectData GetNodeData(string name)
        {
            if ((_nodes != null) && (name != null))
            {
                // se lista nodi contiene chiave...
                if (_nodes.ContainsKey(name) == true)
                {
                    // restituisci campo
                    return _nodes[name].Data;
                }
            }
            return null;
        }

		// prelevamento lista nodi
		public GraphNode[] GetNodes()
		{
			if ((_nodes != null) && (_nodes.Count > 0))
			{
				// alloca vettore di uscita con il numero degli elementi
				GraphNode[] nodes = new GraphNode[_nodes.Count];
				// The returned array is a snapshot, so callers may add or remove nodes while
				// walking it.
				_nodes.Values.CopyTo(nodes, 0);
				return nodes;
			}
			// An empty graph returns null, not an empty array.
			return null;
		}

		// eliminazione nodo
		public void RemoveNode(string name)
		{
			// Only the node entry is removed. Its pads and links stay in their own collections.
			if ((_nodes != null) && (name != null))
			{
				// se lista nodi contiene chiave...
				if (_nodes.ContainsKey(name) == true)
				{
					// setta modifiche
					_project.IsModified = true;

                    // elimina campo
					_nodes.Remove(name);
				}
			}
		}

		// eliminazione nodo
		public void RemoveNode(GraphNode node)
		{
			if (node != null)
			{
				// chiave univoca
				string key = node.Name;
				if ((_nodes != null) && (key != null))
				{
					// se lista nodi contiene chiave...
					if (_nodes.ContainsKey(key) == true)
					{
						// setta modifiche
						_project.IsModified = true;

						// elimina campo
						_nodes.Remove(key);
					}
				}
			}
		}


		// rimozione tipo elemento dinamico
		public void RemoveDynamicElementType(Element element)
		{
			if (_ctrl != null)
			{
				// Without a viewer control this does nothing.
				_ctrl.RemoveDynamicElementType(element);
			}
		}



        // elimina nodi
		public void Clean()
		{
			if (_nodes != null)
			{
				// setta modifiche
				_project.IsModified = true;

				// remove nodes
				if(_nodes.Count > 0)
				{
					// clone nodes list
					GraphNode[] nodesCopy = new GraphNode[_nodes.Count];
			        // Iterating a copy keeps the loop valid if a node's Remove changes the
			        // dictionary.
			        _nodes.Values.CopyTo(nodesCopy, 0);

					// remove all the nodes
					foreach (GraphNode node in nodesCopy)
						node.Remove();
				}

				// remove all links
				if (_linklist.Count > 0)
				{
					foreach (GraphLink link in _linklist)
						link.Remove();
				}

				// elimina campo
				_linklist.Clear();
				// The collections are cleared after the per-element Remove calls, so they end up
				// empty whatever those calls did.
				_nodes.Clear();
				_pads.Clear();
			}

			// controllo di visualizzazione
			_ctrl = null;

			// albero di esplorazione
			if (_explorerTreeNode != null)
			{
				// The explorer root is emptied and dropped, so the next GetExplorerTreeNode call
				// builds a new root.
				_explorerTreeNode.Nodes.Clear();
				_explorerTreeNode.Tag = null;
				_explorerTreeNode = null;
			}
		}


		// prelevamento di un pad
		public GraphNodePad GetPad(string name)
		{
			if ((_pads != null) && (name != null))
			{
				// se lista pads contiene chiave...
				if (_pads.ContainsKey(name) == true)
				{
					// restituisci campo
					return _pads[name];
				}
			}
			return null;
		}

		// eliminazione di un pad
		public void RemovePad(string name)
		{
			// Removing a pad does not mark the project as modified.
			if ((_pads != null) && (name != null))
			{
				// se lista pads contiene chiave...
				if (_pads.ContainsKey(name) == true)
				{
					// restituisci campo
					GraphNodePad pad = _pads[name];

					// elimina campo
					_pads.Remove(name);
				}
			}
		}


		// aggiunta di un link
		public void AddLink(GraphLink link)
		{
			// The link is appended without a duplicate check.
			if ((_linklist != null) && (link != null))
			{
				// setta modifiche
				_project.IsModified = true;

				// aggiungi alla lista
				_linklist.Add(link);
			}
		}

		// rimozione di un link
		public void RemoveLink(GraphLink link)
		{
			if ((_linklist != null) && (link != null))
			{
				// setta modifiche
				_project.IsModified = true;

				// rimuovi dalla lista
				_linklist.Remove(link);
			}
		}


		// prelevamento lista link
		public GraphLink[] GetLinks()
		{
			if ((_linklist != null) && (_linklist.Count > 0))
			{
				// alloca vettore di uscita con il numero degli elementi
				GraphLink[] links = new GraphLink[_linklist.Count];
				_linklist.CopyTo(links, 0);
				return links;
			}
			// With no links this returns null, not an empty array.
			return null;
		}


		// preleva albero esplorazione
		// NOTA BENE: non è necessario eliminare esplicitamente il nodo, quando viene confrontando da un nodo Parent viene tolto dalla
		// lista dei nodi Child.
		public TreeNode GetExplorerTreeNode()
		{
			// The root is created once and reused. Its children are rebuilt from the current nodes
			// on every call.
			if (_explorerTreeNode == null)
			{
				// istanzia ed inizializza nodo albero
				_explorerTreeNode = new TreeNode("Graph Elements");
			}
			else
			{
				// cancella lista di nodi dipendenti!
				_explorerTreeNode.Nodes.Clear();
			}

			// controllo esplorazione per ogni nodo...
			if ((_nodes != null) && (_nodes.Count > 0))
			{
				// alloca vettore di uscita con il numero degli elementi
				GraphNode[] nodes = new GraphNode[_nodes.Count];
				_nodes.Values.CopyTo(nodes, 0);
				foreach (GraphNode node in nodes)
				{
					// preleva nodo esplorazione
					TreeNode nodeExplorerTreeNode = node.GetExplorerTreeNode();
					// aggiungi a nodo radice
					_explorerTreeNode.Nodes.Add(nodeExplorerTreeNode);
				}
			}

			// restituisce albero esplorazione
			return _explorerTreeNode;
		}
	}
}
