/*
 * Holds one country's phone-operator data: label, MCC code, prefix, suffix and time zone id. It is
 * built either from a manager and a label alone, or from an XML element whose attributes fill the
 * fields and whose nested OPERATOR elements each become a PhoneOperator owned by this country. The
 * operator list can then be poured into a WinForms combo box behind the manager's custom-operator
 * entry. ToString returns Label, so list controls show the country's label.
 */
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace BraroVan.PhoneOperatorModel
{
    public class PhoneOperatorCountry
    {
        /// <summary>
        /// Static, so there is one value for every instance; the XML constructor overwrites it from
        /// the Id attribute, so it keeps the value from whichever country was parsed last.
        /// </summary>
        static int _id = -1;

        PhoneOperatorModelManager _mngr;

        public string CodeMCC;
        public string Prefix;
        public string Suffix;
        public string Label;

        public string TimeZoneID;

        List<PhoneOperator> _operators;


        public PhoneOperatorCountry(PhoneOperatorModelManager mngr, string label)
        {			// constructor 1
            _mngr = mngr;
            Label = label;

            // Starts with an empty operator list, so Operators and PopulateOperatorsComboBox work
            // before any operator is added.
            _operators = new List<PhoneOperator>();
        }

        public PhoneOperatorCountry(PhoneOperatorModelManager mngr, XmlNode xml)
        {			// constructor 2
            // With a null manager or node nothing is set and _operators stays null; Operators then
            // returns null, while PopulateOperatorsComboBox checks for it.
            if (mngr != null && xml != null)
            {
                XmlElement e = xml as XmlElement;
                _mngr = mngr;

                XmlAttribute attr = e.Attributes["Id"];
                if (attr != null)
                {
                    if (attr.Value != null)
                    {
                        _id = DataHelper.ParseS32(attr.Value);
                    }
                }

                attr = e.Attributes["Label"];
                if (attr != null)
                {
                    Label = attr.Value;
                }
                attr = e.Attributes["CodeMCC"];
                if (attr != null)
                {
                    CodeMCC = attr.Value;
                }
                attr = e.Attributes["Prefix"];
                if (attr != null)
                {
                    Prefix = attr.Value;
                }
                attr = e.Attributes["Suffix"];
                if (attr != null)
                {
                    Suffix = attr.Value;
                }
                attr = e.Attributes["TimeZoneID"];
                if (attr != null)
                {
                    TimeZoneID = attr.Value;
                }
                _operators = new List<PhoneOperator>();
                // GetElementsByTagName matches OPERATOR elements at any depth under this element,
                // not only direct children, in document order.
                XmlNodeList nodes = e.GetElementsByTagName("OPERATOR");
                if (nodes != null)
                {
                    PhoneOperator op;
                    foreach (XmlNode n in nodes)
                    {
                        op = new PhoneOperator(this, n);
                        _operators.Add(op);
                    }
                }
            }
        }

        public List<PhoneOperator> Operators
        {
            get
            {
                return _operators;
            }
        }

        public override string ToString()
        {
            return Label;
        }

        public void PopulateOperatorsComboBox(ComboBox ctrl)
        {
            // The custom entry always goes in before the country's operators, so it sits ahead of
            // them. Items are appended without clearing, so the caller must clear the box first to
            // avoid duplicates.
            ctrl.Items.Add(PhoneOperatorModelManager.CustomOperator);

            if (_operators != null)
            {
                foreach (PhoneOperator op in _operators)
                {
                    ctrl.Items.Add(op);
                }
            }
        }
    }
}
