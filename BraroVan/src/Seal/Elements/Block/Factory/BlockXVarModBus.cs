using System;
using System.Collections.Generic;
using System.Linq;

using Seal.Elements.Block;
using Seal.GraphModel;
using Seal.Document.Data;
using Seal.Document;
using Seal.Logger;
using Seal.Document.ExtendedVariables;

namespace Seal.Elements.Block.Factory
{
    // Cree un bloc pour action Modbus
    public class BlockXVarActionCreator : IBlockCreator
    {
        /// <summary>
        /// Largeur de l'élément graphique
        /// </summary>
        private const int ELEM_GRID_WIDTH = 12; // en pixels (/100)

        /// <summary>
        /// Hauteur de l'élément graphique
        /// </summary>
        private const int ELEM_GRID_HEIGHT = 5; // en pixels (/100)

        /// <summary>
        /// Nomas des pads de sortie pour les actions CPY
        /// </summary>
        private const string OUT_PAD_SRC_LABEL = "I";
        private const string OUT_PAD_DST_LABEL = "O";

        /// <summary>
        /// Topic pour l'apparition dans les listes
        /// </summary>
        private DataOrderTopic _ordertopic;

        /// <summary>
        /// Nom signifiant de l'élément
        /// </summary>
        private string _name;

        /// <summary>
        /// Image de l'élément
        /// </summary>
        private string _label;

        /// <summary>
        /// Description de l'élément
        /// </summary>
        private string _description;

        /// <summary>
        /// Objet associé à ce créateur
        /// </summary>
        private ProjectDocument _document;

        /// <summary>
        /// Objet généré par ce créateur
        /// </summary>
        private BlockElement _element;

        /// <summary>
        /// Clé d'action Modbus associée
        /// </summary>
        private ModbusActionKey _key;

        /// <summary>
        /// Topic pour l'apparition dans les listes
        /// </summary>
        public DataOrderTopic OrderTopic
        {
            get
            {
                return _ordertopic;
            }
        }

        public bool IsVisible
        {
            get
            {
                return true;
            }
        }

        public int GridWidth
        {
            get 
            {
                return ELEM_GRID_WIDTH; 
            }
        }

        public int GridHeight
        {
            get 
            {
                return ELEM_GRID_HEIGHT; 
            }
        }

        public string Name
        {
            get
            {
                // The name is built once from the key and cached. Remove clears the cache but
                // keeps _key, so a later read rebuilds the same name.
                if (_name == null)
                {
                    _name = DataHelper.StringElementName("ACT", _key.ToString());
                }
                return _name;
            }
        }

        public string Label
        {
            get
            {
                // Cached like Name; the label is just the key text.
                if (_label == null)
                {
                    _label = _key.ToString();
                }
                return _label;
            }
        }

        public string Description
        {
            get
            {
                if (_description == null)
                {
                    // Cached like Name; the key is passed as the first argument of the resource
                    // format string.
                    _description = string.Format(Properties.Resources.FormatXVarsActionBlockShort1Description, _key.ToString());
                }
                return _description;
            }
        }

        /// <summary>
        /// Nombre maximal d'occurences simultanées d'un bloc créé par ce créateur
        /// </summary>
        public static int MAX_INSTANCE_COUNT = 256;

        /// <summary>
        /// Initialise un nouveau créateur X de Block pour les actions Modbus
        /// </summary>
        public BlockXVarActionCreator(ProjectDocument doc, ModbusActionKey key)
        {
            // With a null document the creator keeps no document, key or element, so no pads or
            // palette entry are registered and every property falls back to its default or lazy
            // value.
            if (doc != null)
            {
                _document = doc;

                // initialise la clé
                _key = key;

                // crée l'élément
                _element = new BlockElement(_document.Outliner, this);

                // associe au document
                _document.BlockXVarActionInstance.AddElement(_element);

                // Ajoute des pads d'entrée
                BlockPadCapabilities capabilityIn = _document.Outliner.GetPadCapabilities("CAP.ACT");
                // A missing capability is only logged: the block is still created and added to the
                // palette, just without this pad.
                if (capabilityIn == null)
                {
                    LogHelper.Message.AddItem(LogLevel.Message, LogFacility.Undefined, string.Format(Properties.Resources.FormatNotDefinedMessage, "CAP.ACT"));
                }
                else
                {
                    _element.AddInputPad(capabilityIn);
                }

                // Ajoute des pads de sortie
                BlockPadCapabilities capabilityOut = _document.Outliner.GetPadCapabilities("CAP.OVAR");
                if (capabilityOut == null)
                {
                    LogHelper.Message.AddItem(LogLevel.Message, LogFacility.Undefined, string.Format(Properties.Resources.FormatNotDefinedMessage, "CAP.OVAR"));
                }
                else
                {
                    // A copy action gets two output pads, "I" for the source and "O" for the
                    // destination; every other key gets a single unnamed output pad. Both pads
                    // share the same "CAP.OVAR" capability.
                    if (_key == ModbusActionKey.CPY)
                    {
                        // CPY: 2 pads out
                        _element.AddOutputPad(OUT_PAD_SRC_LABEL, Properties.Resources.LabelPadOutModbusActionSource, capabilityOut);
                        _element.AddOutputPad(OUT_PAD_DST_LABEL, Properties.Resources.LabelPadOutModbusActionDestination, capabilityOut);
                    }
                    else
                    {
                        // Autres: ajout d'un pad de sortie simple
                        _element.AddOutputPad(capabilityOut);
                    }
                }
                
                // Ajoute dans l'organigramme
                _document.Outliner.AddBlockElement(_element, "BLK.ACT.MODBUS.GRP");
            }
        }

        /// <summary>
        /// Crée une "instance" d'élément de données géré par ce créateur et ses paramètres d'entrées
        /// </summary>
        public IElementData CreateDataInstance(GraphNode node, string name, string label)
        {
            DataNameTopic dnt = new DataNameTopic("BLK", "ACT", "MODBUS");
            DataLabelTopic dlt = new DataLabelTopic("AV");

            if (_document != null && _document.BlockXVarActionInstance != null)
            {
                _document.BlockXVarActionInstance.Increment();

                // A supplied name that parses as an index for this topic, as happens when a
                // diagram is loaded, keeps that index, and SetId brings the counter's id in line
                // with it. An index drawn later from GetId then follows the loaded ones.
                if (name != null && name != string.Empty && dnt.ParseIndex(name))
                {
                    _document.BlockXVarActionInstance.SetId(dnt.Index);
                }
                else
                {
                    // Any other name, whether null, empty or not parsable, is replaced: ids are
                    // drawn from GetId until the built name is absent from the node's graph. Names
                    // already on the diagram are skipped rather than duplicated.
                    bool ok = false;
                    while (!ok)
                    {
                        // recherche un nom disponible
                        dnt.Index = _document.BlockXVarActionInstance.GetId();
                        if (!node.Graph.ContainsNode(dnt.Name))
                        {
                            ok = true;
                        }
                    }
                }
                // A label that parses as a standard label keeps its own index. Any other non-empty
                // text is kept as a custom label, indexed with the id just assigned to the name.
                // An empty label gets only that index.
                if (label != null && label != string.Empty)
                {
                    if (!dlt.ParseIndex(label))
                    {      
                        // affectation label
                        dlt.Index = _document.BlockXVarActionInstance.LastId;
                        dlt.CustomLabel = label;
                    }
                }
                else
                {
                    // affectation label
                    dlt.Index = _document.BlockXVarActionInstance.LastId;
                }
            }
            // Built and added to the document even when the document or its instance set was null
            // above; in that case the name and label topics keep their defaults.
            BlockXVarActionData data = new BlockXVarActionData(node, dnt, dlt, _key);
            _document.AddData(data);

            return data;
        }

        /// <summary>
        /// Supprime une "instance" d'élément de données
        /// </summary>
        public void RemoveDataInstance(IElementData data)
        {
            // Only data of this creator's type is handled; other data is left untouched.
            if (data is BlockXVarActionData)
            {
                // The counter is decremented before the data leaves the document and the graph,
                // mirroring the increment in CreateDataInstance.
                if (_document != null && _document.BlockXVarActionInstance != null)
                {
                    // décompte du nombre d'instance
                    _document.BlockXVarActionInstance.Decrement();
                }

                // suppression du document
                _document.RemoveData(data);

                // supprime de l'organigramme
                data.Remove();
            }
        }

        /// <summary>
        /// Drops the cached texts and the document and element references; the key is kept.
        /// </summary>
        public void Remove()
        {
            _ordertopic = null;
            _name = null;
            _label = null;
            _description = null;
            _document = null;
            _element = null;
        }
    }

    // Crée un bloc pour sortie de variable Modbus
    public class BlockXVarOutputCreator : IBlockCreator
    {
        /// <summary>
        /// Largeur de l'élément graphique
        /// </summary>
        private const int ELEM_GRID_WIDTH = 15; // en pixels (/100)

        /// <summary>
        /// Hauteur de l'élément graphique
        /// </summary>
        private const int ELEM_GRID_HEIGHT = 5; // en pixels (/100)

        /// <summary>
        /// Nom signifiant de l'élément
        /// </summary>
        private string _name;

        /// <summary>
        /// Objet associé à ce créateur
        /// </summary>
        private ProjectDocument _document;

        /// <summary>
        /// Tag from which it is created
        /// </summary>
        private XVarTag _tag;

        /// <summary>
        /// Created object
        /// </summary>
        private BlockElement _element;

        /// <summary>
        /// Topic pour l'apparition dans les listes
        /// </summary>
        public DataOrderTopic OrderTopic
        {
            get
            {
                // The order topic comes from the tag's reference data; it is null without a tag or
                // without reference data.
                if (_tag!=null && _tag.ReferenceData!=null)
                {
                    return _tag.ReferenceData.OrderTopic;
                } 
                return null;
            }
        }

        public BlockElement CreatedElement
        {
            get
            {
                return _element;
            }
        }

        public bool IsVisible
        {
            get
            {
                return true;
            }
        }

        public int GridWidth
        {
            get 
            {
                return ELEM_GRID_WIDTH; 
            }
        }

        public int GridHeight
        {
            get 
            {
                return ELEM_GRID_HEIGHT; 
            }
        }

        public string Name
        {
            get
            {
                // The name is cached once a tag is present. After Remove the tag is null, so the
                // name stays null.
                if (_name == null && _tag!=null)
                {
                    _name = DataHelper.StringElementName("BLK.MODBUS.OUT",_tag.Name);
                }
                return _name;
            }
        }

        public string Label
        {
            get
            {
                // Label and description are read from the tag on every call, not cached, and give
                // "UNDEF" without a tag.
                if (_tag != null)
                {
                    return _tag.ValueLabel;
                } 
                return "UNDEF";               
            }
        }

        public string Description
        {
            get
            {
                if (_tag != null)
                {
                    return string.Format(Properties.Resources.FormatXVarsOutBlockShort1Description, _tag.ChannelPath);
                }                
                return "UNDEF";
            }
        }

        /// <summary>
        /// Nombre maximal d'occurences simultanées d'un bloc créé par ce créateur
        /// </summary>
        public static int MAX_INSTANCE_COUNT = 256;

        /// <summary>
        /// Initialise un nouveau créateur X de Block pour une sortie vers Modbus
        /// </summary>
        public BlockXVarOutputCreator(ProjectDocument doc, XVarTag tag)
        {
            // Both a document and a tag are required; otherwise nothing is set up and the block
            // shows "UNDEF".
            if (doc != null && tag !=null)
            {
                _document = doc;
                _tag = tag;

                // crée l'élément
                _element = new BlockElement(_document.Outliner, this);

                // associe au document
                _document.BlockXVarOutputInstance.AddElement(_element);

                // Ajoute un pad d'entrée
                BlockPadCapabilities capability = _document.Outliner.GetPadCapabilities("CAP.OVAR");
                // A missing "CAP.OVAR" capability is only logged, and the block is still
                // registered without its input pad.
                if (capability == null)
                {
                    LogHelper.Message.AddItem(LogLevel.Message, LogFacility.Undefined, string.Format(Properties.Resources.FormatNotDefinedMessage, "CAP.OVAR"));
                }
                else
                {                    
                    _element.AddInputPad(capability);
                }

                // Ajoute dans l'organigramme
                _document.AddDynamicBlockElement(_element, "BLK.VAR.MODBUS.OUT.GRP");
            }
        }

        /// <summary>
        /// Crée une "instance" d'élément de données géré par ce créateur et ses paramètres d'entrées
        /// </summary>
        public IElementData CreateDataInstance(GraphNode node, string name, string label)
        {
            DataNameTopic dnt = new DataNameTopic("BLK", "MODBUS", "OUT");
            DataLabelTopic dlt = new DataLabelTopic("VM");

            if (_document != null && _document.BlockXVarOutputInstance != null)
            {
                _document.BlockXVarOutputInstance.Increment();

                if (name != null && name != string.Empty && dnt.ParseIndex(name))
                {
                    _document.BlockXVarOutputInstance.SetId(dnt.Index);
                }
                else
                {
                    bool ok = false;
                    while (!ok)
                    {
                        // recherche un nom disponible
                        dnt.Index = _document.BlockXVarOutputInstance.GetId();
                        if (!node.Graph.ContainsNode(dnt.Name))
                        {
                            ok = true;
                        }
                    }
                }
                // Unlike action blocks, the label index is the tag id rather than the instance id,
                // so blocks for the same variable share one label index while their names stay
                // distinct. Without a tag the label index is 0.
                if (label != null && label != string.Empty)
                {
                    if (!dlt.ParseIndex(label))
                    {
                        // affectation label
                        if (_tag != null)
                        {
                            dlt.Index = _tag.Id;
                        }
                        else
                        {
                            dlt.Index = 0;
                        }

                        dlt.CustomLabel = label;
                    }
                }
                else if (_tag != null)
                {   
                    // affectation label
                    dlt.Index = _tag.Id;
                }
                else
                {
                    dlt.Index = 0;
                }
            }
            // Output blocks store their data as control data keyed "BLK.MODBUS.OUT"; the input
            // creator uses the same data type with "BLK.MODBUS.IN".
            BlockXVarControlData data = new BlockXVarControlData(node, "BLK.MODBUS.OUT", dnt, dlt, _tag);
            _document.AddData(data);

            return data;
        }

        /// <summary>
        /// Supprime une "instance" d'élément de données
        /// </summary>
        public void RemoveDataInstance(IElementData data)
        {
            // Any control data passes this check, including data created by the input creator, so
            // the output instance counter is the one decremented.
            if (data is BlockXVarControlData)
            {
                if (_document != null && _document.BlockXVarOutputInstance != null)
                {
                    // décompte du nombre d'instance
                    _document.BlockXVarOutputInstance.Decrement();
                }

                // suppression du document
                _document.RemoveData(data);

                // supprime de l'organigramme
                data.Remove();
            }
        }

        public void Remove()
        {
            _name = null;
            _element = null;
            _document = null;
            _tag = null;
        }
    }

    // Crée un bloc pour récupérer une entrée de variable Modbus
    public class BlockXVarInputCreator : IBlockCreator
    {
        /// <summary>
        /// Largeur de l'élément graphique
        /// </summary>
        private const int ELEM_GRID_WIDTH = 15; // en pixels (/100)

        /// <summary>
        /// Hauteur de l'élément graphique
        /// </summary>
        private const int ELEM_GRID_HEIGHT = 5; // en pixels (/100)

        /// <summary>
        /// Nom signifiant de l'élément
        /// </summary>
        private string _name;

        /// <summary>
        /// Objet associé à ce créateur
        /// </summary>
        private ProjectDocument _document;

        /// <summary>
        /// Tag from which it is created
        /// </summary>
        private XVarTag _tag;

        /// <summary>
        /// Created object
        /// </summary>
        private BlockElement _element;

        /// <summary>
        /// Topic pour l'apparition dans les listes
        /// </summary>
        public DataOrderTopic OrderTopic
        {
            get
            {
                if (_tag != null && _tag.ReferenceData != null)
                {
                    return _tag.ReferenceData.OrderTopic;
                }
                return null;
            }
        }

        public BlockElement CreatedElement
        {
            get
            {
                return _element;
            }
        }

        public bool IsVisible
        {
            get
            {
                return true;
            }
        }

        public int GridWidth
        {
            get 
            {
                return ELEM_GRID_WIDTH; 
            }
        }

        public int GridHeight
        {
            get
            {
                return ELEM_GRID_HEIGHT; 
            }
        }

        public string Name
        {
            get
            {
                if (_name == null && _tag != null)
                {
                    _name = DataHelper.StringElementName("BLK.MODBUS.IN",_tag.Name);
                }
                return _name;
            }
        }

        public string Label
        {
            get
            {
                if (_tag != null)
                {
                    return _tag.ValueLabel;
                }
                return "UNDEF";
            }
        }

        public string Description
        {
            get
            {
                if (_tag != null)
                {
                    return string.Format(Properties.Resources.FormatXVarsInBlockShort1Description, _tag.ChannelPath);
                }
                return "UNDEF";
            }
        }

        /// <summary>
        /// Nombre maximal d'occurences simultanées d'un bloc créé par ce créateur
        /// </summary>
        public static int MAX_INSTANCE_COUNT = 256;

        /// <summary>
        /// Initialise un nouveau créateur X de Block
        /// </summary>
        public BlockXVarInputCreator(ProjectDocument doc, XVarTag tag)
        {
            if (doc != null && tag!=null)
            {
                _document = doc;
                _tag = tag;

                // crée l'élément
                _element = new BlockElement(_document.Outliner, this);

                // associe au document
                _document.BlockXVarInputInstance.AddElement(_element);

                // Ajoute un pad de sortie
                BlockPadCapabilities capability = _document.Outliner.GetPadCapabilities("CAP.IVAR");
                // A missing "CAP.IVAR" capability is only logged, and the block is still
                // registered with no output pad.
                if (capability == null)
                {
                    LogHelper.Message.AddItem(LogLevel.Message, LogFacility.Undefined, string.Format(Properties.Resources.FormatNotDefinedMessage, "CAP.IVAR"));
                }
                else
                {                    
                    _element.AddOutputPad(capability);
                }               

                // Ajoute dans l'organigramme
                _document.Outliner.AddDynamicBlockElement(_element, "BLK.VAR.MODBUS.IN.GRP");                
            }
        }

        /// <summary>
        /// Crée une "instance" d'élément de données géré par ce créateur et ses paramètres d'entrées
        /// </summary>
        public IElementData CreateDataInstance(GraphNode node, string name, string label)
        {
            DataNameTopic dnt = new DataNameTopic("BLK", "MODBUS", "IN");
            DataLabelTopic dlt = new DataLabelTopic("VM");

            if (_document != null && _document.BlockXVarInputInstance != null)
            {
                _document.BlockXVarInputInstance.Increment();

                // Same naming rule as the other creators: a parsable name keeps its index, and any
                // other name takes the first free id in the graph.
                if (name != null && name != string.Empty && dnt.ParseIndex(name))
                {
                    _document.BlockXVarInputInstance.SetId(dnt.Index);
                }
                else
                {
                    bool ok = false;
                    while (!ok)
                    {
                        // recherche un nom disponible
                        dnt.Index = _document.BlockXVarInputInstance.GetId();
                        if (!node.Graph.ContainsNode(dnt.Name))
                        {
                            ok = true;
                        }
                    }
                }
                // The label index follows the tag id, or 0 without a tag; unparsable text is kept
                // as a custom label.
                if (label != null && label != string.Empty)
                {
                    if (!dlt.ParseIndex(label))
                    {
                        // affectation label
                        if (_tag != null) {
                            dlt.Index = _tag.Id;
                        } else {
                            dlt.Index = 0;
                        }
                        dlt.CustomLabel = label;
                    }
                }
                else if (_tag != null)
                {
                    // affectation label
                    dlt.Index = _tag.Id;
                }
                else
                {
                    dlt.Index = 0;
                }
            }
            BlockXVarControlData data = new BlockXVarControlData(node, "BLK.MODBUS.IN", dnt, dlt, _tag);
            _document.AddData(data);

            return data;
        }

        /// <summary>
        /// Supprime une "instance" d'élément de données
        /// </summary>
        public void RemoveDataInstance(IElementData data)
        {
            // Any control data passes this check, so only the input instance counter is
            // decremented here.
            if (data is BlockXVarControlData)
            {
                if (_document != null && _document.BlockXVarInputInstance != null)
                {
                    // décompte du nombre d'instance
                    _document.BlockXVarInputInstance.Decrement();
                }

                // suppression du document
                _document.RemoveData(data);

                // supprime de l'organigramme
                data.Remove();
            }
        }

        public void Remove()
        {
            _name = null;
            _element = null;
            _document = null;
            _tag = null;
        }
    }
}
