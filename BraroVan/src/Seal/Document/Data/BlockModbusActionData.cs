using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Seal.Elements;
using Seal.GraphModel;
using Seal.Windows;
using Seal.Windows.Edit;
using Seal.Workspace;
using Seal.Properties;
using Seal.Document.Variables;
using Seal.Document.RtuWrappers;

namespace Seal.Document.Data
{

    /// <summary>
    /// Bloc d'action MODBUS DEC/INC/CLR/SET/CPY
    /// </summary>
    public class BlockModbusActionData : IElementData
    {
        #region Fields

        GraphNode _node;
        ModbusActionKey _key;

        DataOrderTopic _ordertopic;
        DataNameTopic _nametopic;
        DataLabelTopic _labeltopic;
        string _shortDescription;
        string _longDescription;
        string _info1;
        string _info2;
        ElementDataReferenceList _refs;
        ElementDataParamList _params;

        bool _buildError;
        #endregion

        #region Civil

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BlockModbusActionData(GraphNode node
                        , DataNameTopic nametopic
                        , DataLabelTopic labeltopic
                        , ModbusActionKey key)
        {
            _node = node;
            _key = key;

            //Informations à déplacer dans la vue
            _info1 = key.ToString();
            _info2 = null;
            // The node's first line is given the key name only when it has none yet. Any existing
            // second line is cleared.
            if (node.InfoLine1 == null)
            {
                //Initialisation avec les valeurs de description des opérations
                node.InfoLine1 = key.ToString();
            }
            if (node.InfoLine2 != null)
            {
                //Initialisation avec les valeurs de description des opérations
                node.InfoLine2 = null;
            }

            _nametopic = nametopic;
            _labeltopic = labeltopic;

            //Ordre d'allocation du bloc noeud d'allocation
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_VACT, _nametopic.Index, 0);

            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
            _params.AddBuild("ACTION");
            _params.AddConfig("INFO1");
            _params.AddConfig("INFO2");
            _params.AddConfig("ACT.BIT");
        }
        #endregion

        #region Access

        /// <summary>
        /// Type d'action
        /// </summary>
        public ModbusActionKey ActionKey
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }


        /// <summary>
        /// Noeud associé
        /// </summary>
        public GraphNode Node
        {
            get { return _node; }
        }

        /// <summary>
        /// Interface identificateur
        /// </summary>
        public string Interface
        {
            get
            {
                return "BLK.ACT";
            }
        }


        /// <summary>
        /// TM topic definition
        /// </summary>
        public DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        /// <summary>
        /// Topic name
        /// </summary>
        public string Name
        {
            get { return _nametopic.Name; }
        }

        /// <summary>
        /// Short topic label (used in API and raw data)
        /// </summary>
        public string Label
        {
            get { return _labeltopic.Label; }
        }

        /// <summary>
        /// Short description
        /// </summary>
        public string ShortDescription
        {
            get
            {
                // The short description is built lazily and cached. updateInfo resets it to null
                // whenever either info line changes. A line that is present is used, and with both
                // lines absent only the label is used.
                if (_shortDescription == null)
                {
                    if (_info1 != null && _info2 != null)
                    {
                        _shortDescription = string.Format(Resources.FormatModbusActionBlockShort3Description, _labeltopic.Label, _info1, _info2);
                    }
                    else if (_info1 != null)
                    {
                        _shortDescription = string.Format(Resources.FormatModbusActionBlockShort2Description, _labeltopic.Label, _info1);
                    }
                    else if (_info2 != null)
                    {
                        _shortDescription = string.Format(Resources.FormatModbusActionBlockShort2Description, _labeltopic.Label, _info2);
                    }
                    else
                    {
                        _shortDescription = string.Format(Resources.FormatModbusActionBlockShort1Description, _labeltopic.Label);
                    }
                }
                return _shortDescription;
            }
        }

        /// <summary>
        /// Long description
        /// </summary>
        public string LongDescription
        {
            get
            {
                if (_longDescription == null)
                {
                    // This is built from the cached short description, so it must be reset
                    // together with it.
                    _longDescription = string.Format(Resources.FormatModbusActionBlockLongDescription, this.ShortDescription);
                }
                return _longDescription;
            }
        }

        /// <summary>
        /// Referenced datas (links)
        /// </summary>
        public ElementDataReferenceList References
        {
            get { return _refs; }
        }

        /// <summary>
        /// Persistent parameters
        /// </summary>
        public ElementDataParamList Params
        {
            get { return _params; }
        }



        /// <summary>
        /// Initialisation de l'élément
        /// </summary>
        public void Init()
        {
            //Chargement manualisé des informations
            if (_params.ContainsValue("INFO1"))
            {
                _node.InfoLine1 = _params.GetValue("INFO1");
            }

            if (_params.ContainsValue("INFO2"))
            {
                _node.InfoLine2 = _params.GetValue("INFO2");
            }

            //Met à jour les propriétés générées en fonction des choix éventuelles de l'utilisateur
            updateInfo();
        }


        /// <summary>
        /// Affiche le formulaire d'édition correspondant au type d'action
        /// </summary>
        public void ShowEditForm()
        {
            if (!WorkspaceManager.Windows.IsLockedEditForm())
            {
                //Query input dialog form name
                Form form = null;
                // Only bit set and bit clear have an edit form. The other actions open nothing.
                switch (_key)
                {
                    case ModbusActionKey.BIT_CLR:
                    case ModbusActionKey.BIT_SET:
                        // The form's result is read back through the ACT.BIT parameter in
                        // runResolveBitFunctionLinks.
                        form = new ActionPointBitSetDataForm(_node.Graph.Document, this);
                        break;
                    case ModbusActionKey.DEC:
                        break;
                    case ModbusActionKey.INC:
                        break;
                    case ModbusActionKey.CLR:
                        break;
                    case ModbusActionKey.CPY:
                        break;
                }
                if (form != null)
                {
                    WorkspaceManager.Windows.ShowDialogEditForm(form);
                }
            }
        }

        #endregion

        #region IComparable<IElementData> Membres

        /// <summary>
        /// Tri de l'élément par rapport à
        /// </summary>
        public int CompareTo(IElementData data)
        {
            if (_ordertopic == null) return 1; //null is always last
            if (data.OrderTopic == null) return -1;
            return _ordertopic.CompareTo(data.OrderTopic);
        }

        #endregion

        /// <summary>
        /// Launching methods for each pass of data generation
        /// </summary>
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start:
                    runStart(build);
                    break;
                case DataGeneratorPass.LinkLevel4:
                    //Liaison avec les noeuds de sortie modbus
                    runResolveLinks(build);

                    //Résoudre les points en fonction de l'opération bloc ou plot
                    switch (_key)
                    {
                        case ModbusActionKey.BIT_CLR:
                        case ModbusActionKey.BIT_SET:
                            runResolveBitFunctionLinks(build);
                            break;
                        case ModbusActionKey.DEC:
                        case ModbusActionKey.INC:
                        case ModbusActionKey.CLR:
                            runResolveMathFunctionLinks(build);
                            break;
                        case ModbusActionKey.CPY:
                            runResolveCopyFunctionLinks(build);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Nettoyage de l'interface
        /// </summary>
        public void Clear()
        {
            //Nettoyage
            if (_refs != null) { _refs.Clear(); }
            if (_params != null) { _params.Clear(); }
        }

        /// <summary>
        /// Libère les ressources utilisée par la donnée
        /// </summary>
        public void Remove()
        {
            _node = null;

            if (_nametopic != null)
            {
                _nametopic.Remove();
                _nametopic = null;
            }
            if (_labeltopic != null)
            {
                _labeltopic.Remove();
                _labeltopic = null;
            }
            _shortDescription = null;
            _longDescription = null;
            _info1 = null;
            _info2 = null;

            if (_refs != null) { _refs.Remove(); }
            if (_params != null) { _params.Remove(); }
        }

        /// <summary>
        /// Retourne le descriptif d'une sortie connecté 
        /// </summary>
        public string GetOutputNodeLabel(int idx)
        {
            if (_node != null)
            {
                return _node.GetOutputNodeLabel(idx);
            }
            return "UNDEF";
        }

        /// <summary>
        /// Retourne la référence de sortie pour données dynamiques
        /// </summary>
        public PointVariable GetOutputNodeVariable(int idx)
        {
            if (_node != null)
            {
                return _node.GetOutputNodeVariable(idx);
            }
            return null;
        }

        /// <summary>
        /// Réalise les changements de paramètres en mode local Viewer Design
        /// </summary>
        public void SetViewerControl(string label, string line1, string line2)
        {
            //Mise à jour de le label
            if (label != null && label != string.Empty && !_labeltopic.ParseIndex(label))
            {
                _labeltopic.CustomLabel = label;
            }

            if (line1 != null && line1 != string.Empty)
            {
                _node.InfoLine1 = line1;
                _params.SetValue("INFO1", line1);
            }

            if (line2 != null && line2 != string.Empty)
            {
                _node.InfoLine2 = line2;
                _params.SetValue("INFO2", line2);
            }

            //Met à jour les propriétés générées en fonction des choix éventuelles de l'utilisateur
            updateInfo();

            //Forcer la mise à jour du controle
            _node.UpdateViewerControl();
        }


        /// <summary>
        /// Réalise les changements de paramètres
        /// </summary>
        public void SetViewerLabel(string label)
        {
            //Mise à jour du nom
            if (label != null && label != string.Empty && !_labeltopic.ParseIndex(label))
            {
                _labeltopic.CustomLabel = label;
            }


            //Forcer la mise à jour du controle
            _node.UpdateViewerControl();
        }

        /// <summary>
        /// Réalise les changements de paramètres
        /// </summary>
        public void SetViewerControlLine1(string line)
        {
            if (line != null && line != string.Empty)
            {
                _node.InfoLine1 = line;
                _params.SetValue("INFO1", line);
            }

            //Met à jour les propriétés générées en fonction des choix éventuelles de l'utilisateur
            updateInfo();

            //Forcer la mise à jour du controle
            _node.UpdateViewerControl();
        }


        /// <summary>
        /// Réalise les changements de paramètres
        /// </summary>
        public void SetViewerControlLine2(string line)
        {
            if (line != null && line != string.Empty)
            {
                _node.InfoLine2 = line;
                _params.SetValue("INFO2", line);
            }

            //Met à jour les propriétés générées en fonction des choix éventuelles de l'utilisateur
            updateInfo();

            //Forcer la mise à jour du controle
            _node.UpdateViewerControl();
        }


        #region Implementation

        private void links_UpdateEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Met à jour les propriétés générées en fonction des choix éventuelles de l'utilisateur
        /// </summary>
        private void updateInfo()
        {
            // The cached descriptions are reset only when a line actually differs, and null
            // compares equal to null.
            if (_node.InfoLine1 != _info1 || _node.InfoLine2 != _info2)
            {
                //Destination des informations fixées dans le dialog
                if (_node.InfoLine1 != _info1)
                {
                    _info1 = _node.InfoLine1;
                }
                if (_node.InfoLine2 != _info2)
                {
                    _info2 = _node.InfoLine2;
                }

                //Reset des descriptions
                _shortDescription = null;
                _longDescription = null;
            }
        }

        /// <summary>
        /// Bascule l'élément vers la phase de build
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            //nettoyage des paramètres
            _params.Clean();

            //Test pour savoir si la donnée d'un sous système distant
            if (build.Target == null || build.MasterModbusWrapper == null)
            {
                _buildError = true;
                return;
            }
            _buildError = false;
        }

        /// <summary>
        /// Résoudre la connectivité d'un bloc d'action
        /// </summary>
        private void runResolveLinks(ProjectBuild build)
        {
            if (_node != null)
            {
                //Vérification des entrée connectées
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    foreach (GraphNodePad pad in _node.InputPads)
                    {
                        if (pad != null && pad.IsEnabled)
                        {
                            // Every enabled input pad must be connected. One missing link is
                            // enough for an error, and pads that are null or disabled are skipped.
                            if (pad.InputReferenceNode == null)
                            {
                                build.AddErrorMessage(String.Format(Resources.FormatBuildPadNotConnected, this._node.Description, pad.Description), _node.Name);
                                _buildError = true;
                            }
                        }
                    }
                }

                //Vérification et répercusion des flags
                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    foreach (GraphNodePad outputpad in _node.OutputPads)
                    {
                        if (outputpad != null && outputpad.IsEnabled)
                        {
                            GraphNode linknode = outputpad.OutputReferenceNode;
                            if (linknode != null && linknode.Data != null)
                            {
                                // Only outputs linked to Modbus output blocks get a control index
                                // here. Other block types are accepted and left unchanged.
                                if (linknode.Data.Interface == "BLK.MODBUS.OUT")
                                {
                                    if (build.MasterModbusWrapper != null && !linknode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                                    {
                                        //Allocation d'un index de controle
                                        int ctrlindex = -1;
                                        // This check can never be true inside the outer test, so a
                                        // fresh index is always allocated here.
                                        if (linknode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                                        {
                                            ctrlindex = linknode.Data.Params.GetValueS32("MODBUS.CTRL.IDX");
                                        }
                                        else
                                        {
                                            //Alloue un index de controle
                                            ctrlindex = build.MasterModbusWrapper.AssignMasterModbusControlIndex();
                                            // -1 is stored as well, so that outputs sharing this
                                            // node do not allocate again. The overflow is reported
                                            // below.
                                            linknode.Data.Params.SetValueS32("MODBUS.CTRL.IDX", ctrlindex);
                                        }
                                        if (ctrlindex == -1)
                                        {
                                            _buildError = true;
                                            build.AddErrorMessage(String.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An enabled output pad with no linked node, or a linked node with
                                // no data, is a build error.
                                build.AddErrorMessage(String.Format(Resources.FormatBuildPadNotConnected, this._node.Description, outputpad.Description), _node.Name);
                                _buildError = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Résoudre les liens entre les données: Aproche très différente en fonction du type de noeuds => Category Interface 
        /// </summary>
        private void runResolveBitFunctionLinks(ProjectBuild build)
        {
            if (this._node != null)
            {
                if (!_buildError)
                {
                    //Vérifie la présence du noeud dans la sortie du block
                    GraphNode linknode = _node.GetOutputNode(0);
                    if (linknode != null && linknode.Data != null && linknode.Data.Interface == "BLK.MODBUS.OUT")
                    {
                        if (linknode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                        {
                            //Allocation d'un index de controle
                            CtrlModbusTagWrapper wrapper = build.MasterModbusWrapper.GetMasterModbusControl(linknode.Data.Params.GetValueS32("MODBUS.CTRL.IDX"));
                            if (wrapper != null)
                            {
                                // ACT.BIT holds the bit chosen in the edit form, and it goes into
                                // the bit argument of the action code.
                                uint actbit = _params.GetValueU32("ACT.BIT");
                                _params.SetValueU32Hex("ACTION", build.ApplicationWrapper.GetModbusActionCode(_key, 0, wrapper.PointCode, actbit));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Résoudre les liens entre les données: Aproche très différente en fonction du type de noeuds => Category Interface 
        /// </summary>
        private void runResolveMathFunctionLinks(ProjectBuild build)
        {
            if (this._node != null)
            {
                if (!_buildError)
                {
                    //Vérifie la présence du noeud dans la sortie du block
                    GraphNode linknode = _node.GetOutputNode(0);
                    if (linknode != null && linknode.Data != null && linknode.Data.Interface == "BLK.MODBUS.OUT")
                    {
                        if (linknode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                        {
                            //Allocation d'un index de controle
                            CtrlModbusTagWrapper wrapper = build.MasterModbusWrapper.GetMasterModbusControl(linknode.Data.Params.GetValueS32("MODBUS.CTRL.IDX"));
                            if (wrapper != null)
                            {
                                // Increment, decrement and clear act on the whole point, so the
                                // bit argument is 0.
                                _params.SetValueU32Hex("ACTION", build.ApplicationWrapper.GetModbusActionCode(_key, 0, wrapper.PointCode, 0));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Résoudre les liens entre les données: Aproche très différente en fonction du type de noeuds => Category Interface 
        /// </summary>
        private void runResolveCopyFunctionLinks(ProjectBuild build)
        {
            if (this._node != null)
            {
                if (!_buildError)
                {
                    //Vérifie la présence du noeud dans la sortie du block
                    GraphNode linksouccessrcnode = _node.GetOutputNode(0);
                    GraphNode linksouccessdstnode = _node.GetOutputNode(1);
                    // A copy needs two Modbus outputs that are both indexed: output 0 is the
                    // source and output 1 is the destination. If either is missing, ACTION is left
                    // unset with no error message.
                    if (linksouccessrcnode != null && linksouccessrcnode.Data != null
                        && linksouccessdstnode != null && linksouccessdstnode.Data != null
                        && linksouccessrcnode.Data.Interface == "BLK.MODBUS.OUT" && linksouccessrcnode.Data.Params.ContainsValue("MODBUS.CTRL.IDX")
                        && linksouccessdstnode.Data.Interface == "BLK.MODBUS.OUT" && linksouccessdstnode.Data.Params.ContainsValue("MODBUS.CTRL.IDX")
                        )
                    {
                        //Allocation d'un index de controle
                        CtrlModbusTagWrapper wrappersrc = build.MasterModbusWrapper.GetMasterModbusControl(linksouccessrcnode.Data.Params.GetValueS32("MODBUS.CTRL.IDX"));
                        CtrlModbusTagWrapper wrapperdst = build.MasterModbusWrapper.GetMasterModbusControl(linksouccessdstnode.Data.Params.GetValueS32("MODBUS.CTRL.IDX"));
                        if (wrappersrc != null && wrapperdst != null)
                        {
                            // The source point code goes in the second argument and the
                            // destination point code in the third, with bit 0.
                            _params.SetValueU32Hex("ACTION", build.ApplicationWrapper.GetModbusActionCode(_key, wrappersrc.PointCode, wrapperdst.PointCode, 0));
                        }
                    }
                }
            }
        }

        #endregion
    }
}
