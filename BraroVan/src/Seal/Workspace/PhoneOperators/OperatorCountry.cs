/*
 * Groups the operators of one country, read from a COUNTRY element with CodeMCC, Prefix, Suffix,
 * Label and TimeZoneID attributes. The XML constructor builds an Operator for every OPERATOR
 * descendant in document order. The shared PhoneOperatorModel.CustomOperator is kept outside the
 * parsed list. GetOperator returns it for id 0, and both combo methods always list it first, while
 * GetOperatorByIndex indexes only the parsed list.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;


namespace Seal.Workspace.PhoneOperators
{
    #region OperatorCountry
    public class OperatorCountry
    {
        #region Variables
        private PhoneOperatorModel _mngr = null;
        private System.Collections.Generic.List<Operator> _operators = null;
        /// <summary>
        /// Stays -1 when no Id attribute is read, as with countries built by the label-only
        /// constructor, such as the custom one.
        /// </summary>
        private int _id = -1;
        public string CodeMCC = null;
        public string Prefix = null;
        public string Suffix = null;
        public string Label = null;
        public string TimeZoneID = null;
        #endregion

        #region Methods

        //Custom Country constructor
        public OperatorCountry(PhoneOperatorModel mngr, string label)
        {
            _mngr = mngr;
            Label = label;
            _operators = new List<Operator>();
        }

        public OperatorCountry(PhoneOperatorModel mngr, XmlNode xml)
        {
            // With no model or no XML the constructor returns before creating the operator list,
            // so Operators then returns null.
            if (mngr == null || xml == null) return;
            XmlElement xmlElem = xml as XmlElement;
            _mngr = mngr;
            XmlAttribute attr;
            attr = xmlElem.Attributes["Id"];
            if (attr != null && attr.Value != null) _id = DataHelper.ParseS32(attr.Value);
            attr = xmlElem.Attributes["Label"];
            if (attr != null) Label = attr.Value;
            attr = xmlElem.Attributes["CodeMCC"];
            if (attr != null) CodeMCC = attr.Value;
            attr = xmlElem.Attributes["Prefix"];
            if (attr != null) Prefix = attr.Value;
            attr = xmlElem.Attributes["Suffix"];
            if (attr != null) Suffix = attr.Value;
            attr = xmlElem.Attributes["TimeZoneID"];
            if (attr != null) TimeZoneID = attr.Value;

            _operators = new List<Operator>();
            XmlNodeList list = xmlElem.GetElementsByTagName("OPERATOR");
            if (list != null)
            {
                foreach (XmlNode node in list)
                {
                    Operator o = new Operator(this, node);
                    _operators.Add(o);
                }
            }
        }

        #endregion

        public int Id
        {
            get { return _id; }
        }

        public List<Operator> Operators
        {
            get { return _operators; }
        }
        
        public override string ToString()
        {
            return Label;
        }

        /// <summary>
        /// Return an operator given its id; return null if not found
        /// </summary>
        public Operator GetOperator(int id)
        {
            // Id 0 returns the shared custom operator and negative ids return null. Positive ids
            // return the first operator whose Id matches.
            if (id == 0) return PhoneOperatorModel.CustomOperator;
            if (id > 0)
            {
                if (_operators != null)
                {
                    foreach (Operator o in _operators)
                    {
                        if (o.Id == id) return o;
                    }
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Return an operator or null by index (Custom operator is NOT included)
        /// </summary>
        public Operator GetOperatorByIndex(int idx)
        {
            // The custom operator is not in this list. In a combo filled by the unfiltered
            // overload, the entry at position n is therefore GetOperatorByIndex(n - 1).
            if (_operators != null && idx >= 0 && idx < _operators.Count)
            {
                return _operators[idx];
            } 
            return null;
        }

        /// <summary>
        /// Populates a combo box with the operators
        /// </summary>
        public void PopulateOperatorsComboBox(ComboBox ctrl)
        {
            // Items are appended after any already in the control: custom first, then operators in
            // list order.
            ctrl.Items.Add(PhoneOperatorModel.CustomOperator);
            if (_operators != null)
            {
                foreach (Operator o in _operators) ctrl.Items.Add(o);
            }
        }

        /// <summary>
        /// Populates a combo box with operators with matching network
        /// </summary>
        public void PopulateOperatorsComboBox(ComboBox ctrl, uint msk)
        {
            ctrl.Items.Add(PhoneOperatorModel.CustomOperator);
            if (_operators != null)
            {
                foreach (Operator o in _operators)
                {
                    // An operator is listed if its network flags share any bit with the mask. For
                    // example, a mask of the UMTS flag keeps 3G and Only3G operators but drops a
                    // 2G one. The custom entry is added regardless.
                    if ((((uint)o.APNNetwork) & msk) != 0) ctrl.Items.Add(o);
                }
            }
        }
    }
    #endregion
}
