/*
 * Builds a filter definition from an XML element. It reads a numeric code, key, name and label, an
 * optional description, and a flag that is set when Reference is exactly "Pure". It also collects
 * the Type of each INTERFACE element below it. A missing or unparsable required attribute logs the
 * element's XML and skips the interface list.
 */
namespace Seal.Rtu
{
using System;
using System.Xml;
using System.Collections.Generic;
    public class RtuFilter
    {
        public uint Code { get { return _code; } }
        public bool IsPure { get { return _ispure; } }
        public string Key { get { return _key; } }
        public string Name { get { return _name; } }
        public string Label { get { return _label; } }
        public string Description { get { return _description; } }
        public RtuClass ClassReference { get { return _class; } }
        private List<string> InterfaceTypeNames { get { return _interfaces; } }

        private RtuModel _model;
        private RtuClass _class;
        private List<string> _interfaces;

        /// <summary>
        /// 0xFF remains the code when Code is missing or doesn't parse.
        /// </summary>
        private uint _code = 0xFF;
        private bool _ispure;

        private string _key;
        private string _name;
        private string _label;
        private string _description;

        public RtuFilter(RtuModel model, RtuClass cls, XmlNode xml)
        {
            _model = model;
            _class = cls;
            _interfaces = new List<string>();

            if (xml != null)
            {
                bool error = false;

                //Object Attributes
                XmlElement element = xml as XmlElement;
                XmlAttribute xmlAttribute;

                xmlAttribute = element.Attributes["Code"];
                if (xmlAttribute != null && xmlAttribute.Value != null)
                {
                    uint code;
                    // uint.TryParse with default styles accepts plain decimal text, so "12" gives
                    // 12 while "0x0C" or "-1" sets the error flag.
                    if (uint.TryParse(xmlAttribute.Value, out code)) _code = code;
                    else error = true;
                }
                else error = true;

                //Key
                xmlAttribute = element.Attributes["Key"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _key = xmlAttribute.Value;
                else error = true;

                //Name
                xmlAttribute = element.Attributes["Name"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _name = xmlAttribute.Value;
                else error = true;

                //Label
                xmlAttribute = element.Attributes["Label"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _label = xmlAttribute.Value;
                else error = true;

                //Reference
                xmlAttribute = element.Attributes["Reference"];
                if (xmlAttribute != null && xmlAttribute.Value != null)
                {
                    // The comparison is exact and case-sensitive, so any other value, or no
                    // attribute, leaves _ispure false.
                    if (xmlAttribute.Value == "Pure") _ispure = true;
                }

                //Description
                xmlAttribute = element.Attributes["Description"];
                if (xmlAttribute != null) _description = xmlAttribute.Value;


                if (error) { Seal.Logger.LogHelper.Message.AddDebug(String.Format("RtuModel: XML TAG {0}", xml.OuterXml)); return; }

                // Matches INTERFACE elements at any depth below this element, in document order.
                XmlNodeList interfaces = element.GetElementsByTagName("INTERFACE");
                if (interfaces != null)
                {
                    foreach (XmlNode interfacexml in interfaces) readInterfaceFromXml(interfacexml);
                }
            }
        }

        public override string ToString()
        {
            return _label;
        }

        /// <summary>
        /// Clears and drops the interface list and references, while _key, _code and _ispure keep
        /// their values.
        /// </summary>
        public void Remove()
        {
            if (_interfaces != null)
            {
                _interfaces.Clear();
                _interfaces = null;
            }
            _model = null;
            _class = null;
            _name = null;
            _label = null;
            _description = null;
        }

        /// <summary>
        /// An INTERFACE element without a Type is logged and skipped on its own, so the other
        /// interfaces are still added; a repeated type is added again.
        /// </summary>
        private void readInterfaceFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                bool error = false;

                //Object Attributes
                XmlElement element = xml as XmlElement;
                XmlAttribute xmlAttribute;


                string typename = null;

                xmlAttribute = element.Attributes["Type"];
                if (xmlAttribute != null && xmlAttribute.Value != null) typename = xmlAttribute.Value;
                else error = true;

                if (error) { Seal.Logger.LogHelper.Message.AddDebug(String.Format("RtuModel: XML TAG {0}", xml.OuterXml)); return; }

                _interfaces.Add(typename);
            }

        }

    }
}
