/*
 * Keeps a project's variable references in a list and the target's data types in a dictionary, and
 * handles lookup, creation, removal, UI population and XML persistence for them. Variables are
 * found by a linear search on exact name, so the first match wins. Label limits and MQTT topics
 * come from the owning document, with 0 or null when a link in that chain is missing. Reading XML
 * updates locked variables that already exist, or builds new ones for names starting with "TAG";
 * writing serializes every variable under one VARS element. After Remove the list, types and
 * document are null, so most methods do nothing or return defaults.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Seal.Logger;
using Seal.Utils;
using Seal.Rtu;
using Seal.Document.RtuWrappers;


#endregion

namespace Seal.Document.Variables
{
    public class VariablesModel
    {
        #region members

        /// <summary>
        /// Owning document, cleared to null by Remove.
        /// </summary>
        private ProjectDocument _document;

        /// <summary>
        /// Insertion-ordered list that may hold duplicate names; null after Remove, which turns the
        /// list-based methods into no-ops.
        /// </summary>
        private List<VariableReference> _points;
        /// <summary>
        /// Refers to the target RTU model's type dictionary, keyed by type name, rather than
        /// holding its own copy.
        /// </summary>
        private Dictionary<string, PointDataType> _types;

        #endregion

        #region getters

        /// <summary>
        /// Falls back to 0 when there is no document or target, for example after Remove.
        /// </summary>
        public int MAX_LABEL_LENGTH
        {
            get
            {
                if (_document != null && _document.Target != null)
                {
                    return _document.Target.MAX_LABEL_LENGTH;
                }
                return 0;
            }
        }

        public int MAX_UNIT_LENGTH
        {
            get
            {
                if (_document != null && _document.Target != null)
                {
                    return _document.Target.MAX_UNIT_LENGTH;
                }
                return 0;
            }
        }

        /// <summary>
        /// True only when the document, its admin settings and cloud settings all exist and the
        /// get/set flag is enabled.
        /// </summary>
        public bool IsMQTTClientTopicGETSET
        {
            get
            {
                return (_document != null && _document.AdminSettings != null
                    && _document.AdminSettings.Cloud != null && _document.AdminSettings.IsMqttClientGetSetEnabled);
            }
        }

        public ProjectDocument Document
        {
            get
            {
                return _document;
            }
        }

        #endregion

        #region constructors

        public VariablesModel(ProjectDocument doc)
        {
            _document = doc;
            _points = new List<VariableReference>();
            // No null checks here, so the document must already have a target with an RTU model or
            // this line throws.
            _types = doc.Target.RtuModel.DataTypeDictionary;
        }

        #endregion

        #region public functions

        /// <summary>
        /// Exact, case-sensitive comparison; returns on the first matching label.
        /// </summary>
        public bool ContainsValueLabel(string label)
        {
            if (_points != null)
            {
                foreach (VariableReference point in _points)
                {
                    if (point.ValueLabel == label) return true;
                }
            }
            return false;
        }

        public void AddVariable(VariableReference newpoint)
        {
            if (_points != null)
            {
                foreach (VariableReference point in _points)
                {
                    // A duplicate name is only logged at debug level; the new variable is still
                    // added, so name lookups keep returning the earlier one.
                    if (newpoint.Name == point.Name)
                    {
                        LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.CONFIG, String.Format(Seal.Properties.Resources.FormatDebugDuplicateDefinition, point.Name));
                    }
                }
                _points.Add(newpoint);
            }
        }

        public VariableReference GetVariable(string name)
        {
            // The private lookup is silent; this public wrapper adds a debug message when the name
            // is unknown.
            VariableReference vr = getVariable(name);
            if (vr == null)
            {
                LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.CONFIG, String.Format(Seal.Properties.Resources.FormatDebugNotFound, name));
            }
            return vr;
        }

        /// <summary>
        /// Returns a snapshot array, and null rather than an empty array when the list is empty or
        /// removed, so callers must check for null.
        /// </summary>
        public VariableReference[] GetVariableList()
        {
            if (_points != null)
            {
                if (_points.Count > 0)
                {
                    VariableReference[] recs = new VariableReference[_points.Count];
                    _points.CopyTo(recs, 0);
                    return recs;
                }
            }
            return null;
        }

        public void RemoveVariable(string name)
        {
            if (_points != null)
            {
                foreach (VariableReference point in _points)
                {
                    if (point.Name == name)
                    {
                        // Returning straight after the removal means the enumeration never
                        // continues over the changed list; only the first variable with that name
                        // is removed.
                        _points.Remove(point);
                        point.Remove();
                        return;
                    }
                }
                // Reached only when no variable matched.
                LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.CONFIG, String.Format(Seal.Properties.Resources.FormatDebugNotFound, name));
            }
        }

        /// <summary>
        /// Unlike the by-name overload this logs nothing, and point.Remove is called even if the
        /// point was not in the list.
        /// </summary>
        public void RemoveVariable(VariableReference point)
        {
            if (_points != null)
            {
                _points.Remove(point);
                point.Remove();
            }
        }

        /// <summary>
        /// Null when cloud settings are missing; otherwise topic building is left to the cloud
        /// settings.
        /// </summary>
        public string BuildPublishTopic(bool appspace, bool master, bool getset, int vid, string label)
        {
            return (_document != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null) ? _document.AdminSettings.Cloud.BuildMqttPublishTopic(appspace, master, getset, vid, label) : null;
        }

        public string BuildSubscribeTopic(bool appspace, bool master, bool getset, int vid, string label)
        {
            return (_document != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null) ? _document.AdminSettings.Cloud.BuildMqttSubscribeTopic(appspace, master, getset, vid, label) : null;
        }

        /// <summary>
        /// A null wrapper gives null instead of a variable.
        /// </summary>
        public VariableReference CreateStaticVariable(BasePointWrapper wrapper)
        {
            return (wrapper != null) ? new VariableReference(this, wrapper) : null;
        }

        public VariableReference CreateDynamicVariable(string name, string label, string description)
        {
            return new VariableReference(this, name, label, description);
        }

        public VariableReference CreateDynamicVariable(string name, string label, string description, string datatyp)
        {
            return new VariableReference(this, name, label, description, datatyp);
        }

        public void PopulateDataTypeCombo(ComboBox ctrl)
        {
            if (_types != null)
            {
                foreach (PointDataType t in _types.Values)
                {
                    ctrl.Items.Add(t);
                }
            }
        }

        public void PopulateProcessFunctionDataTypeCombo(ComboBox ctrl, BaseProcessFunctionWrapper function)
        {
            if (_types != null)
            {
                foreach (PointDataType t in _types.Values)
                {
                    // A type is offered only when the function reports an interface index of zero
                    // or more; a negative index means it is skipped and a console line is written
                    // instead.
                    int index = function.GetInterfaceIndex(t.Name);
                    if (index >= 0)
                    {
                        ctrl.Items.Add(t);
                    }
                    else
                    {
                        System.Console.WriteLine(String.Format("Type {0} interface not found", t.Name));
                    }
                }
            }
        }

        /// <summary>
        /// Adds every enum value in declaration order; static because it needs no model state.
        /// </summary>
        public static void PopulatePointValueTypeIdCombo(ComboBox ctrl)
        {
            foreach (PointValueType r in Enum.GetValues(typeof(PointValueType)))
            {
                ctrl.Items.Add(r);
            }
        }

        public static void PopulatePointAggregateIdCombo(ComboBox ctrl)
        {
            foreach (PointAggregateType r in Enum.GetValues(typeof(PointAggregateType)))
            {
                ctrl.Items.Add(r);
            }
        }

        public void PopulateMqttGatewayGridView(DataGridView gridview)
        {
            if (_points != null && gridview != null)
            {
                // Sorts the shared list in place, so the new order also affects later enumeration,
                // including the element order WriteToXml produces.
                _points.Sort();
                foreach (VariableReference v in _points)
                {
                    // Embedded variables appear only when visible; all others are always added.
                    if (v.IsEmbedded)
                    {
                        if (v.IsVisible) v.AddToMqttGatewayGridView(gridview);
                    }
                    else
                    {
                        v.AddToMqttGatewayGridView(gridview);
                    }
                }
            }
        }

        public void PopulateDataLoggerGridView(DataGridView gridview)
        {
            if (_points != null && gridview != null)
            {
                // Same in-place sort and visibility rule as the MQTT gateway grid.
                _points.Sort();
                foreach (VariableReference v in _points)
                {
                    if (v.IsEmbedded)
                    {
                        if (v.IsVisible) v.AddToDataLoggerGridView(gridview);
                    }
                    else
                    {
                        v.AddToDataLoggerGridView(gridview);
                    }
                }
            }
        }

        /// <summary>
        /// Stops at the first variable with logging enabled.
        /// </summary>
        public bool IsAnyLogged()
        {
            if (_points != null)
            {
                foreach (VariableReference v in _points)
                {
                    if (v.IsLogEnabled) return true;
                }
            }
            return false;
        }

        public PointDataType GetDataType(string name)
        {
            // A null name returns null without logging, while an unknown non-null name is logged.
            if (name == null)
            {
                return null;
            }
            if (_types != null && _types.ContainsKey(name))
            {
                return _types[name];
            }
            LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.CONFIG, String.Format(Seal.Properties.Resources.FormatDebugNotFound, name));
            return null;
        }

        public bool IsDataTypeConversionAllowed(string name1, string name2)
        {
            if (name1 == null || name2 == null)
            {
                return false;
            }
            // Both names must be known types; the check runs one way, from name1's type to
            // name2's.
            return (_types != null && _types.ContainsKey(name1) && _types.ContainsKey(name2)
                    && _types[name1].IsConvertibleTo(_types[name2]));
        }

        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                // GetElementsByTagName matches VAR elements at any depth below this node, and the
                // cast requires the node to be an XmlElement.
                XmlNodeList nodeList = ((XmlElement)xml).GetElementsByTagName("VAR");
                if (nodeList != null)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        XmlAttribute attrib = ((XmlElement)node).Attributes["Name"];
                        if (attrib != null && attrib.Value != null)
                        {
                            VariableReference point = getVariable(attrib.Value);
                            if (point != null)
                            {
                                // An existing variable is updated only when it is locked; unlocked
                                // ones keep their current settings.
                                if (point.IsLocked)
                                    point.UpdateFromXml(node);
                            }
                            else
                            {
                                // An unknown name is used only when it starts with "TAG", for
                                // example "TAG12"; other unknown names are ignored.
                                if (attrib.Value.StartsWith("TAG"))
                                {
                                    point = new VariableReference(this, node);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.CONFIG, "Config XML Not found");
            }
        }

        /// <summary>
        /// Each call appends a new VARS element and leaves any existing one in place, so two calls
        /// on the same node produce two VARS children.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;

                if (_points != null)
                {
                    XmlNode varroot = doc.CreateElement("VARS");

                    foreach (VariableReference p in _points)
                    {
                        p.WriteToXml(varroot);
                    }
                    xml.AppendChild(varroot);
                }
            }
        }

        public void ResetToDefaults()
        {
            if (_points != null)
            {
                // Works over a copy because unlocked variables are removed from _points inside the
                // loop, which would break enumeration of the live list.
                VariableReference[] recs = new VariableReference[_points.Count];
                _points.CopyTo(recs, 0);

                foreach (VariableReference v in recs)
                {
                    // Locked variables stay and return to defaults; all others are dropped and
                    // torn down.
                    if (v.IsLocked)
                    {
                        v.ResetToDefault();
                    }
                    else
                    {
                        _points.Remove(v);
                        v.Remove();
                    }
                }
            }
        }

        public void Remove()
        {
            if (_points != null)
            {
                foreach (VariableReference v in _points)
                {
                    // Each variable is torn down before the list is cleared and nulled, so later
                    // calls find a null list and do nothing.
                    v.Remove();
                }
                _points.Clear();
                _points = null;
            }
            _types = null;
            _document = null;
        }

        #endregion

        #region private functions

        /// <summary>
        /// Linear, case-sensitive search that returns the first match and, unlike GetVariable, logs
        /// nothing; ReadFromXml relies on this.
        /// </summary>
        private VariableReference getVariable(string name)
        {
            if (_points != null)
            {
                foreach (VariableReference v in _points)
                {
                    if (v.Name == name) return v;
                }
            }
            return null;
        }

        #endregion
    }
}
