/*
 * Represents one indexed notification message whose text can be edited and saved to XML. The
 * constructor derives a label from the zero-based index and computes a description. It also
 * registers a BlockEventMessageCreator with the document, so the manager and its document must be
 * non-null. Setting Text raises DataUpdateEvent only when the value changes and the index is not
 * -1; listeners such as BlockEventMessageData use it to refresh their display. The description
 * joins the label, the quoted text and, when the target enables audio, the matching audio message
 * text.
 */
using System;
using System.Text;
using System.Xml;
using Seal.Document.Data;
using Seal.Elements;
using Seal.Xml;
using System.Windows.Forms;
using Seal.Elements.Block.Factory;
using Seal.Workspace;
using Seal.Workspace.Audio;
using Seal.Workspace.Standard;

namespace Seal.Document.Application
{
    public class NotifyMessage
    {
        ApplicationModel _mngr;

        BlockEventMessageCreator _elementCreator;

        int _idx = -1;
        string _label;
        string _description;

        //Event message
        String _text;

        //flag used during build to do not save message that are not assigned
        bool _isAssigned;

        //idx properties
        public Boolean IsAssigned
        {
            set { _isAssigned = value; }
            get { return _isAssigned; }
        }

        //---
        //Event message Index
        public int Index { get { return _idx; } }

        //Message label
        public string Label { get { return _label; } }

        //Message Description
        public string Description { get { return _description; } }

        //Message Text
        public String Text
        {
            set
            {
                // Assigning the same text again raises no event.
                if (value != _text)
                {
                    _text = value;
                    OnDataUpdate(EventArgs.Empty);
                }
            }
            get { return _text; }
        }

        //Manager
        public ApplicationModel Manager { get { return _mngr; } }

        //---
        //Constructors
        public NotifyMessage(ApplicationModel mngr, int idx)
        {
            _idx = idx;
            _mngr = mngr;
            // The label comes from the "MSG" prefix and the index through DataHelper's zero-based
            // label helper.
            _label = DataHelper.StringElementLabelZeroBase("MSG", _idx);
            // No text is set yet, so this first description holds only the label and, if audio is
            // on, the audio text.
            _description = updateDescription();

            // The creator receives this message and is handed to the document; both calls need
            // _mngr.Document.
            _elementCreator = new BlockEventMessageCreator(_mngr.Document, this);
            _mngr.Document.AddBlockCreator(_elementCreator);
        }

        //---
        //Update notification
        public event DocumentUpdateEventHandler DataUpdateEvent;
        protected virtual void OnDataUpdate(EventArgs e)
        {
            //Should not update if idx is not assigned
            if (_idx != -1 && DataUpdateEvent != null) DataUpdateEvent(this, e);
        }

        public void UpdateOutlinerTreeNode()
        {
            if (_elementCreator != null && _elementCreator.CreatedElement != null)
            {
                // Besides the constructor, the description is recomputed only here, and only once
                // the creator has produced an element.
                _description = updateDescription();
                _elementCreator.CreatedElement.UpdateOutlinerTreeNode();
            }
        }

        //---
        //Read from XML
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlElement elt = xml as XmlElement;
                XmlAttribute att;
                // Writes _text directly instead of going through the Text setter, so loading
                // raises no DataUpdateEvent.
                att = elt.Attributes["Text"];
                if (att != null) _text = att.Value;
            }
        }

        //Write to XML
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;

                // Appends a child "MSG" element. The Text attribute is left out when the text is
                // null, so reading it back leaves _text as it was.
                XmlElement eltMessages = doc.CreateElement("MSG");
                XmlNode nodeMessages = eltMessages;
                if (_text != null)
                {
                    XmlAttribute att = doc.CreateAttribute("Text");
                    att.Value = _text;
                    eltMessages.Attributes.Append(att);
                }

                xml.AppendChild(nodeMessages);
            }
        }

        //---
        //Remove
        public void Remove()
        {
            // Index and element creator are left unchanged here.
            _mngr = null;
            _label = null;
            _description = null;
            _text = null;
        }

        public override string ToString()
        {
            // Gives the label and text separated by a space, the label alone when the text is
            // null, and "UNDEF" once the label is cleared.
            return _label != null ? (_text != null ? String.Format("{0} {1}", _label, _text) : _label) : "UNDEF";
        }

        string updateDescription()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(_label);
            if (_text != null)
            {
                builder.Append(" \"");
                builder.Append(_text);
                builder.Append("\"");
            }

            // The audio lookup uses the manager's current language and this message's index. It
            // needs _mngr, so it runs only before Remove.
            if (_mngr.Document != null && _mngr.Document.Target != null && _mngr.Document.Target.OPTION_AUDIO)
            {
                AudioMessage audioMessage = WorkspaceManager.Audio.GetAudioMessage(_mngr.Language, _idx);
                if (audioMessage != null)
                {
                    builder.Append(" : ");
                    builder.Append(audioMessage.Text);
                }
            }
            return builder.ToString();
        }
    }
}
