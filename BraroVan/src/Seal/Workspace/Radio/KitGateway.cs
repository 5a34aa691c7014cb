/*
 * Represents one radio kit gateway and its sensors. It is built either from a code, label and
 * description or from a KIT element, and it is written back with the same attribute names. The
 * code-based constructor always creates eight sensors, S1 to S8 at indexes 0 to 7. The XML
 * constructor instead creates one sensor per SENSOR descendant. SetSensorType applies a
 * RadioKitModel preset to one sensor by index. WriteToXml emits the KIT element with each sensor's
 * output as a child.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Seal.Logger;

namespace Seal.Workspace.Radio
{
    public class KitGateway
    {
        #region Variables
        RadioKitModel _model;
        List<KitSensor> _sensors = null;

        private int _code = 0;
        public int Code
        {
            get { return _code; }
        }

        private string _name = null;
        public string Name
        {
            get { return _name; }
        }

        private string _label = null;
        public string Label
        {
            get { return _label; }
        }

        private string _description = null;
        public string Description
        {
            get { return _description; }
        }

        public List<KitSensor> Sensors
        {
            get { return (_sensors); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Constructor
        /// </summary>
        public KitGateway(RadioKitModel model, int code, string label, string description)
        {
            _model = model;
            _code = code;
            // The name is derived from the code by DataHelper rather than passed in by the caller.
            _name = DataHelper.StringElementName("KIT", code);
            _label = label;
            _description = description;
            _sensors = new List<KitSensor>();
            _sensors.Add(new KitSensor(_model, this, 0, "S1"));
            _sensors.Add(new KitSensor(_model, this, 1, "S2"));
            _sensors.Add(new KitSensor(_model, this, 2, "S3"));
            _sensors.Add(new KitSensor(_model, this, 3, "S4"));
            _sensors.Add(new KitSensor(_model, this, 4, "S5"));
            _sensors.Add(new KitSensor(_model, this, 5, "S6"));
            _sensors.Add(new KitSensor(_model, this, 6, "S7"));
            _sensors.Add(new KitSensor(_model, this, 7, "S8"));

        }
        /// <summary>
        /// Constructor
        /// </summary>
        public KitGateway(RadioKitModel model, XmlNode xml)
        {
            _model = model;
            _sensors = new List<KitSensor>();

            if (xml != null)
            {
                // Code, Name and Label are required, and a missing one sets error. Description is
                // optional.
                bool error = false;
                XmlElement xmlElem = xml as XmlElement;
                XmlAttribute attr;

                attr = xmlElem.Attributes["Code"];
                if (attr != null && attr.Value != null) _code = DataHelper.ParseS32(attr.Value);
                else error = true;

                attr = xmlElem.Attributes["Name"];
                if (attr != null && attr.Value != null) _name = attr.Value;
                else error = true;

                attr = xmlElem.Attributes["Label"];
                if (attr != null && attr.Value != null) _label = attr.Value;
                else error = true;

                attr = xmlElem.Attributes["Description"];
                if (attr != null && attr.Value != null) _description = attr.Value;

                // On error, the attributes found so far stay set but no sensors are read, so the
                // gateway ends with an empty sensor list.
                if (error)
                {
                    //Don't use this instance
                    LogHelper.Message.AddDebug("XML Error " + xml.OuterXml);
                    return;
                }

                //SENSORS
                XmlNodeList listNodes = xmlElem.GetElementsByTagName("SENSOR");
                // Sensors are taken in document order from any depth under the KIT element, and
                // their count is not fixed at eight here.
                if (listNodes != null && listNodes.Count > 0)
                {
                    foreach (XmlNode node in listNodes)
                    {
                        KitSensor s = new KitSensor(_model, this, node);
                        _sensors.Add(s);
                    }
                }
            }
        }


        /// <summary>
        /// Customize a sensor of the kit with a preset given by its code
        /// </summary>
        public void SetSensorType(int idx, int code, bool temperature, string description)
        {
            if (_model == null) return;
            SensorPreset preset = _model.GetSensorPreset(code);
            // The call is ignored when there is no model, no preset for the code, or an index at
            // or past the sensor count.
            if (preset == null || idx >= _sensors.Count) return;
            _sensors[idx].SetType(preset, temperature, description);

        }

        /// <summary>
        /// Writes the xml configuration to the parent xml node
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            // Writing is skipped when there is no parent or the label is null, as with a gateway
            // whose Label attribute was missing from its XML.
            if (xml == null || _label == null) return;

            XmlDocument doc = xml.OwnerDocument;
            XmlElement el = doc.CreateElement("KIT");
            XmlNode node = el;

            XmlAttribute attr;

            attr = doc.CreateAttribute("Code");
            attr.Value = DataHelper.ParamS32(_code);
            el.Attributes.Append(attr);

            attr = doc.CreateAttribute("Name");
            attr.Value = _name;
            el.Attributes.Append(attr);

            attr = doc.CreateAttribute("Label");
            attr.Value = _label;
            el.Attributes.Append(attr);

            if (_description != null)
            {
                attr = doc.CreateAttribute("Description");
                attr.Value = _description;
                el.Attributes.Append(attr);
            }

            if (_sensors != null)
            { 
                //Add sensors
                foreach (KitSensor s in _sensors)
                {
                    // Each sensor writes into the new KIT element, since node is that same
                    // element, so the sensors become its children.
                    s.WriteToXml(node);
                }
            }

            // The KIT element is attached to the parent only after its attributes and sensors are
            // in place.
            xml.AppendChild(el);
        }

        public override string ToString()
        {
            return Label;
        }
        #endregion
    }
}
