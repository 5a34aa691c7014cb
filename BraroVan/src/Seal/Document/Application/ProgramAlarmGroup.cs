/*
 * Models one alarm group of a program, identified by a program index and an alarm index. It
 * collects alarm data elements and tracks which of them are selected. Membership and selection are
 * separate. AddData puts an alarm into the candidate list. SelectData registers a document
 * reference carrying the group's cross-reference id, and DeselectData removes that id from the
 * alarm. The group mask is the OR of AssignedAlarmMask over all selected alarms. For each of four
 * transitions (off, on, disable, enable) the group keeps a notify message id and an optional
 * ControlCommand. Commands are read from XML as ids and resolved to objects through the manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Seal.Workspace;
using System.Xml;
using Seal.Document.RtuWrappers;
using Seal.Elements;
using Seal.Xml;
using Seal.Document.Data;

namespace Seal.Document.Application
{
    public class ProgramAlarmGroup
    {
        //Header reference
        ApplicationModel _mngr;

        //Data reference
        ReferenceAlarmGroupData _data;

        //Set of flags to drive the notify events
        EventNotifyFlag _notify;

        /// <summary>
        /// Program and alarm indexes stay -1 when the group is built without a manager.
        /// </summary>
        int _prgidx = -1;
        int _almidx = -1;
        /// <summary>
        /// A message id of -1 means no message; WriteToXml omits any attribute still at -1.
        /// </summary>
        int _notifyOffMessageId = -1;
        int _notifyOnMessageId = -1;
        int _notifyDisableMessageId = -1;
        int _notifyEnableMessageId = -1;
        /// <summary>
        /// Command ids as read from XML. They are turned into ControlCommand references in
        /// ReadFromXml and Init, and negative ids leave the reference untouched.
        /// </summary>
        int _commandOffId = -1;
        int _commandOnId = -1;
        int _commandDisableId = -1;
        int _commandEnableId = -1;

        /// <summary>
        /// Recomputed by UpdateMask, but it can also be overwritten directly through Mask.
        /// </summary>
        uint _msk;
        /// <summary>
        /// This id marks an alarm as selected for this group: selection is tested through
        /// ContainsRefId(_xrefid) on the alarm's references.
        /// </summary>
        string _xrefid;

        DataNameTopic _nametopic;

        string _label;
        string _description;

        /// <summary>
        /// Candidate alarms for this group; only the ones holding _xrefid count as selected.
        /// </summary>
        List<IElementDataAlarm> _refList;
        ControlCommand _commandOff;
        ControlCommand _commandOn;
        ControlCommand _commandDisable;
        ControlCommand _commandEnable;

        /// <summary>
        /// Goes through the manager, so it needs a group built with a manager and not yet removed.
        /// </summary>
        public CtrlAppWrapper Rtu { get { return _mngr.Rtu; } }

        public string RefId { get { return _xrefid; } }

        public int ProgramIndex { get { return _prgidx; } }

        public int ItemIndex { get { return _almidx; } }

        //Shortcut to TopicName
        public string TypeName { get { return _nametopic.ClassName; } }
        /// <summary>
        /// The index comes from the "ALM.GRP" name topic and is set by the constructor.
        /// </summary>
        public int Index { get { return _nametopic.Index; } }
        public string Name { get { return _nametopic.Name; } }

        public string Label
        {
            set { _label = value; }
            get { return _label; }
        }

        public string ShortDescription
        {
            set { _description = value; }
            get { return _description; }
        }


        //Set of flags to drive the notify events
        public EventNotifyFlag NotifyFlags
        {
            set { _notify = value; }
            get { return _notify; }
        }

        public int NotifyOffMessageId
        {
            set { _notifyOffMessageId = value; }
            get { return _notifyOffMessageId; }
        }

        public ControlCommand CommandOff
        {
            set { _commandOff = value; }
            get { return _commandOff; }
        }

        public int NotifyOnMessageId
        {
            set { _notifyOnMessageId = value; }
            get { return _notifyOnMessageId; }
        }

        public ControlCommand CommandOn
        {
            set { _commandOn = value; }
            get { return _commandOn; }
        }

        public int NotifyDisableMessageId
        {
            set { _notifyDisableMessageId = value; }
            get { return _notifyDisableMessageId; }
        }

        public ControlCommand CommandDisable
        {
            set { _commandDisable = value; }
            get { return _commandDisable; }
        }

        public int NotifyEnableMessageId
        {
            set { _notifyEnableMessageId = value; }
            get { return _notifyEnableMessageId; }
        }

        public ControlCommand CommandEnable
        {
            set { _commandEnable = value; }
            get { return _commandEnable; }
        }

        /// <summary>
        /// The setter bypasses UpdateMask, so a value set here holds until the next UpdateMask over
        /// a non-null list.
        /// </summary>
        public uint Mask { set { _msk = value; } get { return _msk; } }

        //---
        //Constructor
        public ProgramAlarmGroup(ApplicationModel mngr, int idx, int prgidx, int almidx)
        {
            // The name topic is created even without a manager, so Name and Index still work.
            // Every other field stays at its default, and with _refList null the alarm-editing
            // methods do nothing.
            _nametopic = new DataNameTopic("ALM.GRP");
            if (mngr != null)
            {
                _mngr = mngr;
                _prgidx = prgidx;
                _almidx = almidx;
                // The cross-reference id combines "XREF_ALM" with both indexes, so each
                // program/alarm pair gets its own id.
                _xrefid = DataHelper.StringElementLabel("XREF_ALM", prgidx, almidx);

                _refList = new List<IElementDataAlarm>();
                _nametopic.Index = idx;
                // The label combines "PRG" with the program index and "ALM" with the alarm index.
                _label = DataHelper.StringElementLabel("PRG", prgidx, "ALM", almidx);
                _description = null;

                //Build data element
                _data = new ReferenceAlarmGroupData(this);
                // The data element is registered with the document and later passed as the owner
                // of each reference that SelectData creates.
                _mngr.Document.AddData(_data);
            }
        }

        /// <summary>
        /// Resolves the stored command ids to ControlCommand objects through the manager, repeating
        /// the lookup that ReadFromXml does. A negative id leaves the current reference unchanged.
        /// </summary>
        public void Init()
        {
            if (_commandOffId >= 0) _commandOff = _mngr.GetCommand(_commandOffId);
            if (_commandOnId >= 0) _commandOn = _mngr.GetCommand(_commandOnId);
            if (_commandDisableId >= 0) _commandDisable = _mngr.GetCommand(_commandDisableId);
            if (_commandEnableId >= 0) _commandEnable = _mngr.GetCommand(_commandEnableId);
        }

        //---
        //Update mask based on assigned alarms
        public void UpdateMask()
        {
            // With a missing ref list the mask keeps its last value; an empty list gives zero.
            if (_refList != null)
            {
                // For example, selected alarms with masks 0x01 and 0x04 give 0x05. Candidates that
                // do not hold _xrefid add nothing.
                _msk = 0;
                foreach (IElementDataAlarm data in _refList)
                {
                    if (data.References.ContainsRefId(_xrefid)) _msk |= (data.AssignedAlarmMask);
                }
            }
        }

        //---
        //Generate command code value
        public String GetOffCodeValue()
        {
            // Returns null when no off command is linked. The three getters below follow the same
            // rule for on, disable and enable.
            if (_commandOff != null) return _commandOff.GetCodeValue();
            else return null;
        }

        //---
        //Generate command code value
        public String GetOnCodeValue()
        {
            if (_commandOn != null) return _commandOn.GetCodeValue();
            else return null;
        }

        //---
        //Generate command code value
        public String GetDisableCodeValue()
        {
            if (_commandDisable != null) return _commandDisable.GetCodeValue();
            else return null;
        }

        //---
        //Generate command code value
        public String GetEnableCodeValue()
        {
            if (_commandEnable != null) return _commandEnable.GetCodeValue();
            else return null;
        }

        //---
        //Fill a list view with alarms in ref list
        public void PopulateListView(ListView ctrl)
        {
            // Clears the view first so repeated calls do not duplicate rows. Each candidate
            // becomes one row, checked when selected. The Tag keeps the alarm object for the
            // view's handlers.
            ctrl.Items.Clear();
            if (_refList != null && _refList.Count > 0)
            {
                foreach (IElementDataAlarm data in _refList)
                {
                    ListViewItem item = new ListViewItem(data.Label);
                    item.Name = data.Label;
                    item.Checked = data.References.ContainsRefId(_xrefid);
                    item.Tag = data;
                    item.ToolTipText = data.ShortDescription;
                    ctrl.Items.Add(item);
                }
            }
        }

        //---
        //Add a new alarm as part of this group
        public void AddData(IElementDataAlarm data)
        {
            // An alarm already in the list is not added twice. Adding does not select it.
            if (_xrefid != null && data != null && _refList != null && !_refList.Contains(data))
            {
                _refList.Add(data);
            }
        }

        //---
        //Select a data alarm as part of this group
        public void SelectData(IElementDataAlarm data)
        {
            // Acts only on alarms already in the candidate list that are not yet selected, so at
            // most one reference with this id is requested per alarm. The reference is registered
            // with the document rather than added to data.References here.
            if (_xrefid != null && data != null && _refList != null && _refList.Contains(data) && !data.References.ContainsRefId(_xrefid))
            {
                ElementDataReference eRef = new ElementDataReference(_mngr.Document, _xrefid, data, _data);
                _mngr.Document.AddReference(eRef);
            }
        }

        //---
        //Deselect a data alarm as part of this group
        public void DeselectData(IElementDataAlarm data)
        {
            if (_xrefid != null && data != null && _refList != null && _refList.Contains(data))
            {
                // Deselecting removes only the reference; the alarm stays a candidate, unlike in
                // RemoveData.
                if (data.References.ContainsRefId(_xrefid)) data.References.RemoveRefId(_xrefid);
            }
        }

        //---
        //Remove a specified alarm from the group
        public void RemoveData(IElementDataAlarm data)
        {
            if (_xrefid != null && data != null && _refList != null && _refList.Contains(data))
            {
                // Removes the selection reference first, then drops the alarm from the candidates.
                if (data.References.ContainsRefId(_xrefid)) data.References.RemoveRefId(_xrefid);
                _refList.Remove(data);
            }
        }

        //---
        //Read from XML
        public void ReadFromXml(XmlNode xml)
        {
            // Any attribute that is missing keeps the current value, so ids never written stay at
            // -1.
            if (xml != null)
            {
                XmlElement elt = xml as XmlElement;
                XmlAttribute att;
                //Notify
                att = elt.Attributes["Notify"];
                if (att != null && att.Value != null) _notify = DataHelper.ParseEventNotifyFlag(att.Value);

                //NOTIFY
                att = elt.Attributes["MessageOff"];
                if (att != null) _notifyOffMessageId = DataHelper.ParseS32(att.Value);
                att = elt.Attributes["CommandOff"];
                if (att != null) _commandOffId = DataHelper.ParseS32(att.Value);
                att = elt.Attributes["MessageOn"];
                if (att != null) _notifyOnMessageId = DataHelper.ParseS32(att.Value);
                att = elt.Attributes["CommandOn"];
                if (att != null) _commandOnId = DataHelper.ParseS32(att.Value);
                att = elt.Attributes["MessageDisable"];
                if (att != null) _notifyDisableMessageId = DataHelper.ParseS32(att.Value);
                att = elt.Attributes["CommandDisable"];
                if (att != null) _commandDisableId = DataHelper.ParseS32(att.Value);
                att = elt.Attributes["MessageEnable"];
                if (att != null) _notifyEnableMessageId = DataHelper.ParseS32(att.Value);
                att = elt.Attributes["CommandEnable"];
                if (att != null) _commandEnableId = DataHelper.ParseS32(att.Value);

                // Command ids are resolved right away through the manager, so _mngr must be set
                // before reading.
                if (_commandOffId >= 0) _commandOff = _mngr.GetCommand(_commandOffId);
                if (_commandOnId >= 0) _commandOn = _mngr.GetCommand(_commandOnId);
                if (_commandDisableId >= 0) _commandDisable = _mngr.GetCommand(_commandDisableId);
                if (_commandEnableId >= 0) _commandEnable = _mngr.GetCommand(_commandEnableId);
            }
        }

        //Write to XML
        public void WriteToXml(XmlNode xml)
        {
            // A group built without a manager has no label and writes nothing.
            if (xml != null && _label != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                //alarms
                XmlElement eltAlarm = doc.CreateElement("ALM");
                // The ALM element always carries Name, Label and Notify; the other attributes are
                // optional.
                XmlNode nodeAlarm = eltAlarm;
                XmlAttribute att;
                att = doc.CreateAttribute("Name");
                att.Value = _nametopic.Name;
                eltAlarm.Attributes.Append(att);
                att = doc.CreateAttribute("Label");
                att.Value = _label;
                eltAlarm.Attributes.Append(att);
                //Notify
                att = doc.CreateAttribute("Notify");
                // Written with the flag's ToString and read back with
                // DataHelper.ParseEventNotifyFlag.
                att.Value = _notify.ToString();
                eltAlarm.Attributes.Append(att);

                // Ids still at -1 are omitted; on reading, the default of -1 then applies again.
                if (_notifyOffMessageId != -1)
                {
                    att = doc.CreateAttribute("MessageOff");
                    att.Value = DataHelper.ParamS32(_notifyOffMessageId);
                    nodeAlarm.Attributes.Append(att);
                }
                // Writes the Id of the linked command, not the stored _commandOffId, so a command
                // set through the property is saved as well.
                if (_commandOff != null)
                {
                    att = doc.CreateAttribute("CommandOff");
                    att.Value = DataHelper.ParamS32(_commandOff.Id);
                    nodeAlarm.Attributes.Append(att);
                }
                if (_notifyOnMessageId != -1)
                {
                    att = doc.CreateAttribute("MessageOn");
                    att.Value = DataHelper.ParamS32(_notifyOnMessageId);
                    nodeAlarm.Attributes.Append(att);
                }
                if (_commandOn != null)
                {
                    att = doc.CreateAttribute("CommandOn");
                    att.Value = DataHelper.ParamS32(_commandOn.Id);
                    nodeAlarm.Attributes.Append(att);
                }
                if (_notifyDisableMessageId != -1)
                {
                    att = doc.CreateAttribute("MessageDisable");
                    att.Value = DataHelper.ParamS32(_notifyDisableMessageId);
                    nodeAlarm.Attributes.Append(att);
                }
                if (_commandDisable != null)
                {
                    att = doc.CreateAttribute("CommandDisable");
                    att.Value = DataHelper.ParamS32(_commandDisable.Id);
                    nodeAlarm.Attributes.Append(att);
                }
                if (_notifyEnableMessageId != -1)
                {
                    att = doc.CreateAttribute("MessageEnable");
                    att.Value = DataHelper.ParamS32(_notifyEnableMessageId);
                    nodeAlarm.Attributes.Append(att);
                }
                if (_commandEnable != null)
                {
                    att = doc.CreateAttribute("CommandEnable");
                    att.Value = DataHelper.ParamS32(_commandEnable.Id);
                    nodeAlarm.Attributes.Append(att);
                }
                // The description goes into a DESCRIPTION child element, and only when one is set.
                if(_description != null)
                {
                    XmlElement eltDescription = doc.CreateElement("DESCRIPTION");
                    eltDescription.InnerText = _description;
                    nodeAlarm.AppendChild(eltDescription);
                }

                xml.AppendChild(nodeAlarm);
            }
        }

        //---
        //Reset defaults
        public void ResetDefaults()
        {
            // Clears the off and on command links, removes this group's reference from every
            // candidate, then empties the candidate list.
            _commandOff = null;
            _commandOn = null;

            //Reset alarm list
            if (_refList != null)
            {
                foreach (IElementDataAlarm data in _refList)
                {
                    // Each selected alarm loses its reference before the list is cleared, so no
                    // alarm keeps a stale selection.
                    if (data.References.ContainsRefId(_xrefid)) data.References.RemoveRefId(_xrefid);
                }
                _refList.Clear();
            }
        }

        //---
        //Remove
        public void Remove()
        {
            // Unlinks alarms the same way as ResetDefaults, then nulls the list. After this, the
            // alarm-editing methods do nothing and UpdateMask keeps the last mask.
            if (_refList != null)
            {
                foreach (IElementDataAlarm data in _refList)
                {
                    if (data.References.ContainsRefId(_xrefid)) data.References.RemoveRefId(_xrefid);
                }
                _refList.Clear();
                _refList = null;
            }
            _commandOff = null;
            _commandOn = null;
            _mngr = null;
        }

        public override string ToString()
        {
            // Shows "None" for groups without a label, such as those built without a manager.
            return _label != null ? _label : "None";
        }
    }
}
