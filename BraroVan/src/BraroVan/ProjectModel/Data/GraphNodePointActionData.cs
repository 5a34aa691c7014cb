using System;
using System.Collections.Generic;
using System.Text;
using BraroVan.GraphModel;
using BraroVan.RtuModel;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.Data {
    /// <summary>
    /// Project data behind an action node of the graph. It keeps the node's text lines in the INFO1
    /// and INFO2 config parameters, keeps the bit number in ACT.BIT, and produces the encoded
    /// ACTION value during code generation.
    /// </summary>
    public class GraphNodePointActionData : IProjectData {
        private GraphNode _node;
        private string _typename;          // Classe del nodo                  (EVT.GATE.)
        private string _name;              // Nome univoco di sistema          
        private string _label;             // Etichetta visualizzata nel grafo 
        private string _shortDescription;  // Descrizione a corta distanza
        private string _longDescription;   // Descrizione compiuta del setpoint nel manuale 

        private string _info;
        private RtuActionPointFunction _action;

        // Collegamenti in ingresso al nodo
        private ProjectDataReferenceList _refs;

        // Parametri di configurazione del nodo
        private ProjectDataParamList _params;

        // Indica se durante le fase di generazione codice sono stati riscontrati errori, poviene settato su una qualsiasi chiamata a runResolveLinks
        // serve per eviatare anomalie nella fase di completamento nelle funzioni runResolveFunctionLinks e run

        bool _buildError;

        #region Public methods

        public GraphNodePointActionData(GraphNode node, string typename, string name, string label, string shortdesc, string longdesc, RtuActionPointFunction action) {
            _node=node;
            _action=action;

            _typename= typename;
            _name= name;
            _label= label;
            _shortDescription= shortdesc;
            _refs= new ProjectDataReferenceList();
            _params = new ProjectDataParamList();
            // ACTION is a build parameter filled only during generation; INFO1, INFO2 and ACT.BIT
            // are config parameters edited by the user.
            _params.AddBuild("ACTION", null);

            _params.AddConfig("INFO1", null);
            _params.AddConfig("INFO2", null);

            _params.AddConfig("ACT.BIT", null);
        }

        public RtuActionPointFunction Function {
            get { return _action; }
            set { _action=value; }
        }

        public GraphNode Node {
            get { return _node; }
        }

        public string TypeName {
            get { return _typename; }
        }

        public string Name {
            get { return _name; }
        }

        public string Label {
            get { return _label; }
        }

        public string ShortDescription {
            get { return _shortDescription; }
        }

        public string LongDescription {
            get { return _longDescription; }
        }

        public ProjectDataReferenceList References {
            get { return _refs; }
        }

        public ProjectDataParamList Params {
            get { return _params; }
        }

        /// <summary>
        /// Copies the stored text lines back onto the node, then rebuilds the combined info string.
        /// Missing parameters leave the node's current text unchanged.
        /// </summary>
        public void Init() {

            // update node 
            // ripristina dalla memoria non volatile le informazioni sul testo che appare nel nodo
            if (_params.ContainsValue("INFO1")==true) {
                _node.InfoLine1 =_params.GetValue("INFO1");
            }

            // ripristina dalla memoria non volatile le informazioni sul testo che appare nel nodo
            if (_params.ContainsValue("INFO2")==true) {
                _node.InfoLine2 = _params.GetValue("INFO2"); ;
            }
            updateInfo();

        }

        public void ShowEditForm() {

            if (_node.Graph.Project.WindowManager.IsLockedEditForm()==false) {

                // Recupera la form da instanziare
                System.Windows.Forms.Form ea = null;

                // Only bit actions have an edit form; for any other action ea stays null and
                // nothing is shown.
                switch (_action) {
                    case RtuActionPointFunction.INC:
                        break;

                    case RtuActionPointFunction.DEC:
                        break;

                    case RtuActionPointFunction.RES:
                        break;

                    case RtuActionPointFunction.COPY:
                        // Non e previsto edit
                        break;

                    case RtuActionPointFunction.BIT_SET:
                    case RtuActionPointFunction.BIT_CLR:
                        ea=new DataForms.ActionPointBitSetDataForm(_node.Graph.Project, this);
                        break;

                    default:
                        break;
                }

                if (ea!=null) {
                    _node.Graph.Project.WindowManager.ShowEditForm(ea);
                }
            }
        }

        #endregion

        #region IProject members

        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass) {

            switch (pass) {

                    // Fase di inizializzazione asettica proprieta a default
                case ProjectDataGeneratorPass.Start:
                    // This resets the error flag for the new build; without it, an error from an
                    // earlier build would still block encoding.
                    runStart(build);
                    break;

                    // Risoluzione con codice completo dei nomi dei blocchi di codice di input e di output
                case ProjectDataGeneratorPass.LinkLevel3:
                    {
                        // Risolve i nomi nella prima passata, nomi identificati solo come classi
                        runResolveLinks(build);
                        // Wiring checks and ID assignment must come before encoding, because the
                        // encoders read the MBUS.CTRL.ID that runResolveLinks may have just set.
                        // Actions not listed here only get the wiring check.
                        switch (_action) {

                            case RtuActionPointFunction.BIT_CLR:
                            case RtuActionPointFunction.BIT_SET:
                                // Completamento delle funzioni matematiche con
                                // i collegamenti della variabili
                                runResolveBitFunctionLinks(build);
                                break;

                            case RtuActionPointFunction.DEC:
                            case RtuActionPointFunction.INC:
                            case RtuActionPointFunction.RES:
                                // Completamento delle funzioni matematiche con
                                // i collegamenti della variabili
                                runResolveMathFunctionLinks(build);
                                break;
                            case RtuActionPointFunction.COPY:

                                // Prendo gli indirizzi configurati nei mem point referenziati come input ed output
                                // li codifico e memorizzo come parametro ACTION nel nodo
                                runResolveCopyFunctionLinks(build);
                                break;
                        }

                        break;
                    }
                case ProjectDataGeneratorPass.Abort: // Inutile
                    break;
            }
        }

        /// <summari>
        /// Rimuove dalla struttura informazioni e collegamenti non utili durante la sola fase d ieditazione del grafo, ma non di generazione
        /// Viene usata ad esempio nel progJ.DataLogger ove vengono eliminate le configuratore al momento sono settabili solo attraverso XML
        ///</summari>
        public void Clean() {
            if (_refs!=null) {
                _refs.Clean();
            }

            if (_params!=null) {
                _params.Clean();
            }
        }

        /// <summary>
        /// Clears every reference; after this call the setters that use _node would fail, so it
        /// must be the last call made on the object.
        /// </summary>
        public void Remove() {
            _node=null;
            _typename=null;
            _name=null;
            _label=null;
            _shortDescription=null;
            _longDescription=null;

            if (_refs!=null) {
                _refs.Remove();
            }

            if (_params!=null) {
                _params.Remove();
            }
        }

        /// <summary>
        /// Restituisce la stringa di visualizzazione del nodo in uscita, il tipo e tipi sono dettati dalla classe
        /// (usati per identificare le inizializzazioni a default per esempio prima della copia) 
        /// </summary>
        public string GetOutputNodeLabel(int idx) {

            // "UNDEF" and null stand in for the label and variable when the data has already been
            // detached from its node.
            if (_node!=null) {
                return _node.GetOutputNodeLabel(idx);
            }
            else {
                return "UNDEF";
            }
        }
        /// <summary>
        /// Restituisce la variabile associata al punto di memoria in uscita in [idx]-mo posto in uscita su una specifica classe di funzionalit
        /// </summary>
        public PointVariable GetOutputNodeVariable(int idx) {
            if (_node!=null) {
                return _node.GetOutputNodeVariable(idx);
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Null or empty arguments leave the current values unchanged, so text can be changed but
        /// never cleared through this method.
        /// </summary>
        public void SetViewerControl(string label, string line1, string line2) {
            // Verifica se il label di appestamento deve essere cambiato
            if (label!=null&&label!=string.Empty) {
                _label=label;
            }

            // Prima riga di testo 
            if (line1!=null&&line1!=string.Empty) {
                _node.InfoLine1 =line1;
                _params.SetValue("INFO1", line1);
            }

            // Seconda riga di testo 
            if (line2!=null&&line2!=string.Empty) {
                _node.InfoLine2 =line2;
                _params.SetValue("INFO2", line2);
            }

            updateInfo();
            _node.UpdateViewerControl();
        }

        public void SetViewerLabel(string label) {
            // Verifica se il label di appestamento deve essere cambiato
            if (label!=null&&label!=string.Empty) {
                _label=label;
            }

            _node.UpdateViewerControl();
        }

        public void SetViewerControlLine1(string line) {
            // Prima riga di testo 
            if (line!=null&&line!=string.Empty) {
                _node.InfoLine1 =line;
                _params.SetValue("INFO1", line);
            }

            updateInfo();

            _node.UpdateViewerControl();
        }

        public void SetViewerControlLine2(string line) {
            // Seconda riga di testo 
            if (line!=null&&line!=string.Empty) {
                _node.InfoLine2 =line;
                _params.SetValue("INFO2", line);
            }

            updateInfo();
            _node.UpdateViewerControl();
        }

        #endregion

        #region Private methods

        void links_UpdateEvent(object sender, EventArgs e) {

        }

        /// <summary>
        /// Update interno della striga da visualizzare Sensore xxx to xxx
        /// </summary>
        private void updateInfo() {

            StringBuilder sb=new StringBuilder();

            if (_node.InfoLine1 !=null) {
                string a=_node.InfoLine1;
                sb.Append(a);
            }

            if (_node.InfoLine2 !=null) {
                if (sb.Length>0) {
                    sb.Append(" ");
                }
                string a=_node.InfoLine2;

                sb.Append(a);
            }

            if (sb.Length>0) {
                _info=sb.ToString();
            }
            else {
                _info=null;
            }
        }




        private void runStart(ProjectBuild build) {

            _buildError=false;
            _params.CleanDebugTags();
        }

        /// <summary>
        /// Verifica che tutti i componenti che dovrebbero essere collegati siano legano correttamente al grafo
        /// e verifica che la struttura grafica sia univice.
        /// Controlli:
        /// - Tutte le uscite devono essere configurare
        /// - Tutti gli ingressi devono essere collegati
        /// Controlli specifici per i nodi usati nella applicazione esterna:
        /// - Le uscite collegate a un blocco di mbus slave devono essere replicare senza ripetizioni su tutto il grafo.
        /// </summary>
        /// <param name="build"></param>
        private void runResolveLinks(ProjectBuild build) {

            // Test per escludere il lock nel caso di formule non complete
            if (_node!=null) {
                // Verifica la connessione degli ingressi
                if (_node.InputPads!=null&&_node.InputPads.Count>0) {
                    foreach (GraphNodePad pad in _node.InputPads) {
                        // Utilizzato dove posto il calcolo sommatoria il numero di ingressi e configurabile a piacere
                        if (pad!=null&&pad.IsEnabled==true) {
                            if (pad.InputReferenceNode==null) { // Pin non collegato
                                build.AddErrorMessage(pad.ShortDescription+" Not Connect", _node.Name);
                                _buildError=true;
                            }
                        }
                    }
                }

                // Verifica la connessione delle uscite
                if (_node.OutputPads!=null&&_node.OutputPads.Count>0) {
                    foreach (GraphNodePad pad in _node.OutputPads) {
                        // Utilizzato dove posto il calcolo sommatoria il numero di ingressi e configurabile a piacere
                        if (pad!=null&&pad.IsEnabled==true) {
                            GraphNode node=pad.OutputReferenceNode ;
                            if (node!=null&&node.Data!=null) {
                                if (node.Data.TypeName =="BLK.MBUS.CTRL.OUT") {

                                    // This guard only passes when no ID is stored yet, so the
                                    // inner ContainsValue test below is always false and every
                                    // unassigned control block gets a fresh ID from the build; a
                                    // block that already has one keeps it.
                                    if (node.Data.Params.ContainsValue("MBUS.CTRL.ID")==false) {
                                        int a=-1;
                                        if (node.Data.Params.ContainsValue("MBUS.CTRL.ID")==true) {
                                            // Se gia e stato assegnato usa quello 
                                            a=node.Data.Params.GetValueS32("MBUS.CTRL.ID");
                                        }
                                        else {

                                            // Alloca un nodo libero partendo dal BLK.MBUS.CTRL.OUT
                                            a=build.GetBusMasterControlID();
                                            node.Data.Params.SetValueS32("MBUS.CTRL.ID",a);
                                        }

                                        // An ID of -1 from the build means the pool of bus control
                                        // IDs is used up; the node is marked failed so the later
                                        // pass writes no ACTION for it.
                                        if (a==-1) {
                                            _buildError=true;
                                            build.AddErrorMessage(_node.Label + " Assign Overflow", _node.Name);
                                        }
                                    }
                                }
                            }
                            else {
                                build.AddErrorMessage(pad.ShortDescription+" Not Connect", _node.Name);
                                _buildError=true;
                            }
                        }
                    }
                }

            }
        }

        private void runResolveBitFunctionLinks(ProjectBuild build) {

            // A wiring error found earlier in this pass skips encoding, so no ACTION is built from
            // a half-connected node.
            if (_node!=null && _buildError==false) {

                GraphNode node=_node.GetOutputNode(0);
                if (node!=null&&node.Data!=null) {
                    if (node.Data.TypeName=="BLK.MBUS.CTRL.OUT"&&node.Data.Params.ContainsValue("MBUS.CTRL.ID")==true) { // Raccolta dinamica di valori online
                        int id=node.Data.Params.GetValueS32("MBUS.CTRL.ID");
                        // Only -1 is rejected here, while the math and copy paths accept only IDs
                        // of zero or more, so a negative ID other than -1 would still be encoded
                        // for bit actions.
                        if (id!=-1) {

                            // The register address is the base symbol plus the control block's ID,
                            // so ID 3 on a base of 100 addresses register 103. The bit number
                            // comes from the ACT.BIT config parameter.
                            int a=build.GetSymbolS32("ID_POINT_MBUS1_REG") + id;
                            int b=_params.GetValueS32("ACT.BIT");
                            uint action=build.Model.ActionHelper.GetApplicationAction(_action, 0, a, b);
                            _params.SetValueU32Hex("ACTION", action);
                        }
                    }
                }
            }
        }

        private void runResolveMathFunctionLinks(ProjectBuild build) {

            if (_node!=null && _buildError==false) {
                GraphNode node=_node.GetOutputNode(0);
                if (node!=null&&node.Data!=null) {
                    if (node.Data.TypeName=="BLK.MBUS.CTRL.OUT"&&node.Data.Params.ContainsValue("MBUS.CTRL.ID")==true) { // Raccolta dinamica di valori online
                        int id=node.Data.Params.GetValueS32("MBUS.CTRL.ID");
                        // Counter actions carry no bit argument, so zero is passed in its place.
                        if (id>=0) {
                            int a=build.GetSymbolS32("ID_POINT_MBUS1_REG") + id;
                            uint action=build.Model.ActionHelper.GetApplicationAction(_action, 0, a, 0);
                            _params.SetValueU32Hex("ACTION", action);
                        }
                    }
                }
            }
        }

        private void runResolveCopyFunctionLinks(ProjectBuild build) {
            if (_node!=null && _buildError==false) {
                GraphNode node1=_node.GetOutputNode(0);
                GraphNode node2=_node.GetOutputNode(1);

                // Both outputs must reach a control block with an assigned ID; if either is
                // missing, ACTION keeps whatever value it had before.
                if (node1!=null&&node1.Data!=null && node2!=null && node2.Data!=null) {

                    if(node1.Data.TypeName=="BLK.MBUS.CTRL.OUT" && node1.Data.Params.ContainsValue("MBUS.CTRL.ID") == true && node2.Data.TypeName == "BLK.MBUS.CTRL.OUT" && node2.Data.Params.ContainsValue("MBUS.CTRL.ID") == true) {
                        int id1 = node1.Data.Params.GetValueS32("MBUS.CTRL.ID");
                        int id2 = node2.Data.Params.GetValueS32("MBUS.CTRL.ID");

                        if(id1 >=0 && id2 >= 0) {
                            // Copy passes both raw control IDs, source first and destination
                            // second, without adding the register base used by bit and counter
                            // actions.
                            uint action=build.Model.ActionHelper.GetApplicationAction(_action, id1, id2, 0);
                            _params.SetValueU32Hex("ACTION", action);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
