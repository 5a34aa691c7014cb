using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Seal.Elements;
using Seal.Windows;
using Seal.Windows.Edit;
using Seal.Workspace;
using Seal.Document.Variables;
using Seal.Document.Application;
using Seal.Document.Business;
using Seal.Document.RtuWrappers;
using Seal.Document.ModbusMaster;
using Seal.Properties;

namespace Seal.Document.Data
{
    /// <summary>
    /// Référence modbus maître permettant de lire et/ou écrire sur un asservi
    /// définie par un index
    /// </summary>
    public class ReferenceModbusMasterControlData : IElementData, IElementDataLoggable
    {
        #region Fields

        ProjectDocument _document;
        CtrlModbusTagWrapper _wrapper;
        ModbusTag _tag;
        string _interface;
        ElementDataReferenceList _refs;
        ElementDataParamList _params;
        bool _buildError;

        ControlCommandGroup _commandGroup;
        List<ControlCommand> _commands;
        #endregion

        #region Civil

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ReferenceModbusMasterControlData(ModbusTag tag)
        {
            _document = tag.Document;
            _tag = tag;
            _interface = "MODBUS.TAG";

            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
            // MODBUS.CTRL.IDX is a build parameter. runStart resets it, and runAssign or
            // runGenerate set it again on each build.
            _params.AddBuild("MODBUS.CTRL.IDX");

            //Crée un groupe de commande dans le document pour y ranger les commandes dynamiques correspondantes   
            _commandGroup = _document.ApplicationSettings.CreateCommandGroup(_tag.NameTopic.ClassName, _tag.Name, _tag.ChannelPath);
            _commands = new List<ControlCommand>();

            // The pin numbers run from 0 to 63 and act as the indexes of the COMMAND.FLGS,
            // COMMAND.ALIAS and COMMAND.ACTION parameter arrays for each command.
            int pin = 0;
            for (int bit = 0; bit < 32; bit++)
            {
                // Each bit gets two consecutive pins, clear first at pin 2*bit and set at 2*bit+1,
                // so bit 5 uses pins 10 and 11. initBitMask, updateBitMask and runGenerate all
                // step through the commands in this same pair order, so the order here must not
                // change.
                createDynamicCommand(pin++, DataHelper.StringElementName("BIT.CLR", bit), string.Format(Resources.FormatCommandBitClear, bit));
                createDynamicCommand(pin++, DataHelper.StringElementName("BIT.SET", bit), string.Format(Resources.FormatCommandBitSet, bit));
            }        
        }
       
        #endregion

        /// <summary>
        /// Met à jour le blocage des commandes de positionnement de bit
        /// </summary>
        public void UpdateBitMask()
        {
            updateBitMask();
        }

        /// <summary>
        /// Source variable (fixed by data tag)
        /// </summary>
        public PointVariable VariableReference
        {
            get 
            {
                if (_tag != null)
                {
                    return _tag.VariableReference;
                }
                return null;
            }
        }

        /// <summary>
        /// Interface identificator
        /// </summary>
        public string Interface
        {
            get
            {
                return _interface;
            }
        }

        /// <summary>
        /// TM topic definition
        /// </summary>
        public DataOrderTopic OrderTopic
        {
            get 
            {
                if (_tag!=null)
                {
                    return _tag.OrderTopic;
                }
                return null;
            }
        }

        /// <summary>
        /// Topic name
        /// </summary>
        public string Name
        {
            get
            {
                if (_tag != null)
                {
                    return _tag.Name;
                }
                return null;
            }
        }

        /// <summary>
        /// Short topic label (used in API and raw data)
        /// </summary>
        public string Label
        {
            get
            {
                if (_tag != null)
                {
                    return _tag.ChannelPath;
                }
                return null;
            }
        }

        /// <summary>
        /// Short description
        /// </summary>
        public string ShortDescription
        {
            get
            {
                if (_tag != null)
                {
                    return _tag.Description;
                }
                return null;
            }
            set 
            {
                if (_tag!=null)
                {
                    _tag.Description=value;
                }
            }
        }

        /// <summary>
        /// Long description
        /// </summary>
        public string LongDescription
        {
            get
            {
                if (_tag != null)
                {
                    return string.Format("{0} {1}", _tag.ChannelPath, _tag.Description);
                }
                return null;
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
            //Ajuste le blocage du type
            initBitMask();
        }

        /// <summary>
        /// Aucun formulaire d'édition
        /// </summary>
        public void ShowEditForm()
        {
        }

        #region IComparable<IElementData> Membres

        /// <summary>
        /// Tri de l'élément par rapport à
        /// </summary>
        public int CompareTo(IElementData data)
        {
            // A tag-less or topic-less element always sorts after those that have an order topic.
            if (OrderTopic == null) return 1; //null is always last
            if (data.OrderTopic == null) return -1;
            return OrderTopic.CompareTo(data.OrderTopic);
        }

        #endregion

        /// <summary>
        /// Entry point for data generation (BUILD)
        /// </summary>
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start:
                    // The passes must run in the order Start, Assign1, GenerateLevel1,
                    // GenerateLevel3. The later passes read _buildError and the control index set
                    // by the earlier ones.
                    runStart(build);
                    break;
                case DataGeneratorPass.Assign1:
                    runAssign(build);
                    break;
                case DataGeneratorPass.GenerateLevel1:
                    runGenerate(build);
                    break;
                case DataGeneratorPass.GenerateLevel3:
                    runGenerateRegs(build);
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
            // Each dynamic command is removed from the application settings before the group that
            // holds them, and the list is then nulled so that a second Remove does nothing with
            // it.
            _wrapper = null;


            //Retrait de toutes les commandes dynamique et du groupe associé dans les application settings
            if (_document.ApplicationSettings != null)
            {
                if (_commands != null)
                {
                    foreach (ControlCommand cmd in _commands)
                    {
                        _document.ApplicationSettings.RemoveCommand(cmd);
                    }
                    _commands.Clear();
                    _commands = null;
                }
                if (_commandGroup != null)
                {
                    _document.ApplicationSettings.RemoveCommandGroup(_commandGroup);
                    _commandGroup.Remove();
                    _commandGroup = null;
                }
            }

            if (_refs != null) { _refs.Remove(); }
            if (_params != null) { _params.Remove(); }

            _tag = null;
            _interface = null;

            _wrapper = null;
            _document = null;
        }

        /// <summary>
        /// Crée une commande de positionnement de bit
        /// </summary>
        private void createDynamicCommand(int n, string name, string label)
        {
            // A null label skips the command, and no parameter slots are added for that pin. Pin
            // numbering still advances in the caller, so later pins keep their positions.
            if (label != null)
            {
                _params.AddConfig("COMMAND.FLGS", n);
                _params.AddConfig("COMMAND.ALIAS", n);
                _params.AddBuild("COMMAND.ACTION", n);
                // The command holds the parameter names and the pin index, and reads and writes
                // its flags, action and alias through this element's params at slot n.
                ControlCommand cmd = _document.ApplicationSettings.AllocCommand(false, false, _tag.Name, name, label, this, "COMMAND.FLGS", "COMMAND.ACTION", "COMMAND.ALIAS", n);
                _commands.Add(cmd);
            }
        }

        #region Implementation

        /// <summary>
        /// Initialise le blocage des commandes de positionnement de bit
        /// </summary>
        private void initBitMask()
        {
            // The group label follows the tag's channel path, so renaming the tag shows up here on
            // the next init.
            if (_commandGroup != null && _tag != null)
            {
                _commandGroup.Label = _tag.ChannelPath;
            }
            if (_commands != null)
            {
                if (_tag != null && _tag.IsBitCommandEnabled && _tag.VariableReference != null && _tag.VariableReference.DataType != null)
                {
                    //Actualiser les exports car les alias ou flags peuvent avoir changés
                    int n=0;
                    // Only bits below the data type's MaskBits stay in the fast list. With
                    // MaskBits 16, pins 0 to 31 are listed and pins 32 to 63 are not. Both
                    // commands of a pair share the same test.
                    int bits = _tag.VariableReference.DataType.MaskBits;
                    for (int bit = 0; bit < 32; bit++)
                    {
                        // The count checks guard against a list shorter than 64, which happens
                        // when createDynamicCommand skipped a null label. The shift of n by one
                        // pin still happens either way, so pairs stay aligned.
                        if (n < _commands.Count)
                        {
                            // Read before change and write after change, so that the persisted
                            // flag parameter matches the in-memory value. updateBitMask changes
                            // only the in-memory value.
                            _commands[n].ReadFastParam();
                            _commands[n].IsInFastList = bit < bits;
                            _commands[n].WriteFastParam();
                        }
                        n++;
                        if (n < _commands.Count)
                        {
                            _commands[n].ReadFastParam();
                            _commands[n].IsInFastList = bit < bits;
                            _commands[n].WriteFastParam();
                        }
                        n++;
                    }
                }
                else
                {
                    // With bit commands disabled or no data type, every command is taken out of
                    // the fast list.
                    foreach (ControlCommand cmd in _commands)
                    {
                        cmd.ReadFastParam();
                        cmd.IsInFastList = false;
                        cmd.WriteFastParam();
                    }
                }
            }
        }

        /// <summary>
        /// Met à jour le blocage des commandes de positionnement de bit
        /// </summary>
        private void updateBitMask()
        {
            if (_commandGroup != null && _tag != null)
            {
                _commandGroup.Label = _tag.ChannelPath;
            }
            if (_commands != null)
            {
                if (_tag != null && _tag.IsBitCommandEnabled && _tag.VariableReference != null && _tag.VariableReference.DataType != null)
                {
                    //Actualiser les exports car les alias ou flags peuvent avoir changés
                    int n = 0;
                    // This is the same pair walk as initBitMask, but with no parameter read or
                    // write. The stored flags keep their previous state until the next Init.
                    int bits = _tag.VariableReference.DataType.MaskBits;
                    for (int bit = 0; bit < 32; bit++)
                    {
                        if (n < _commands.Count)
                        {
                            _commands[n].IsInFastList = bit < bits;
                        }
                        n++;
                        if (n < _commands.Count)
                        {
                            _commands[n].IsInFastList = bit < bits;
                        }
                        n++;
                    }
                }
                else
                {
                    foreach (ControlCommand cmd in _commands)
                    {
                        cmd.IsInFastList = false;
                    }
                }
            }
        }


        /// <summary>
        /// Bascule l'élément vers la phase de build
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            //nettoyage des paramètres
            _params.Clean();
            _wrapper = null;

            //Réassigne le paramétre persistant de type engineering
            _params.SetValue("MODBUS.CTRL.IDX", null);

            //Test pour savoir si la donnée d'un sous système distant
            if (build.Target == null || build.MasterModbusWrapper == null)
            {
                _buildError = true;
                return;
            }
            else
            {
                _buildError = false;
            }
        }


        /// <summary>
        /// Résoudre les liens entre les données: Aproche très différente en fonction du type de noeuds => Category Interface 
        /// </summary>
        private void runAssign(ProjectBuild build)
        {
            if (_tag == null)
            {
                _buildError = true;
                build.AddErrorMessage(Resources.BuildAssignErrorMessage);
                return;
            }
            // Only optimal-map tags get their index in the Assign1 pass. The others get theirs in
            // GenerateLevel1.
            if (!_buildError && _tag.IsOptimalMap)
            {
                //Alloue un index de controle
                int ctrlindex = build.MasterModbusWrapper.AssignMasterModbusControlIndex();
                // -1 means no control index is left. The parameter stays unset, so runGenerate
                // will try allocation again.
                if (ctrlindex == -1)
                {
                    build.AddErrorMessage(string.Format(Resources.FormatBuildModbusOverflow, _tag.Label));
                    return;
                }
                //Réassigne le paramétre persistant de type engineering
                _params.SetValueS32("MODBUS.CTRL.IDX", ctrlindex);
            }

        }


        /// <summary>
        /// Phase d'allocation du contrôle MODBUS MASTER
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            if (!_buildError)
            {
                //Génération de base des tags
                if (build.Settings.PublishOption.OPT_CTRL)
                {
                    //Allocation d'un index de control modbus maitre lié au tag => exception: 
                    //  Si le contrôle a déjà été généré dans un autre fichier (inclusion de modèle)   
                    int ctrlindex = -1;
                    // An index already present, whether from runAssign or from another generated
                    // file, is reused rather than allocated twice.
                    if (_params.ContainsValue("MODBUS.CTRL.IDX"))
                    {
                        ctrlindex = _params.GetValueS32("MODBUS.CTRL.IDX");
                    }
                    else
                    {
                        //Alloue un index de controle
                        ctrlindex = build.MasterModbusWrapper.AssignMasterModbusControlIndex();
                        if (ctrlindex == -1)
                        {
                            build.AddErrorMessage(string.Format(Resources.FormatBuildModbusOverflow, _tag.Label));
                        }
                        else
                        {
                            //Réassigne le paramétre persistant de type engineering
                            _params.SetValueS32("MODBUS.CTRL.IDX", ctrlindex);
                        }
                    }

                    // When allocation failed, ctrlindex is still -1 here. The lookup result then
                    // decides, and a null or non-free wrapper marks a build error.
                    _wrapper = build.MasterModbusWrapper.GetMasterModbusControl(ctrlindex);
                    if (_wrapper != null && _wrapper.IsFree)
                    {
                        //Allocation dynamique des variables de control par MAP
                        _wrapper.AllocMapQuantity(_tag.VariableDataWords);

                        //Ajout de la configuration des objets MODBUS MASTER TAG
                        _wrapper.GenerateTags(build, this, _tag);

                        if (_tag.IsBitCommandEnabled)
                        {
                            //Initialise toutes les commandes dynamiques
                            int pin=0;
                            for (uint bit = 0; bit < 32; bit++)
                            {
                                // The action codes are written in the same clear-then-set pin
                                // order as the commands created in the constructor.
                                _params.SetValueU32Hex("COMMAND.ACTION",pin++, build.ApplicationWrapper.GetModbusActionCode(ModbusActionKey.BIT_CLR, 0, _wrapper.PointCode, bit));
                                _params.SetValueU32Hex("COMMAND.ACTION",pin++, build.ApplicationWrapper.GetModbusActionCode(ModbusActionKey.BIT_SET, 0, _wrapper.PointCode, bit));
                            }
                        }
                        else
                        {
                            //Initialise toutes les commandes dynamiques
                            int pin = 0;
                            for (uint bit = 0; bit < 32; bit++)
                            {
                                // With bit commands disabled, all 64 action slots are still
                                // written, as 0, so that no stale code stays in the parameters.
                                _params.SetValueU32Hex("COMMAND.ACTION", pin++, 0);
                                _params.SetValueU32Hex("COMMAND.ACTION", pin++, 0);
                            }
                        }
                    }
                    else
                    {
                        _buildError = true;
                    }
                }
            }
        }

        /// <summary>
        /// Phase d'allocation du contrôle MODBUS MASTER
        /// </summary>
        private void runGenerateRegs(ProjectBuild build)
        {
            // This runs only when GenerateLevel1 got a wrapper, which means OPT_CTRL was set and
            // the control was free.
            if (!_buildError && _wrapper != null)
            {
                //Génération des variables de registres et champs de bits
                 _wrapper.GenerateVariableMapTags(build, this, _tag);
            }
        }


        #endregion
    }
}
