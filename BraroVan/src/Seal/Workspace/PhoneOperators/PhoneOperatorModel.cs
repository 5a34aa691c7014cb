/*
 * Loads countries and their operators from an XML file and serves them to lookups and combo boxes.
 * LoadXml logs the Generated attribute of the first GSM element. It then appends one
 * OperatorCountry per COUNTRY element with no duplicate check, so loading twice lists every
 * country twice. Id 0 stands for the shared custom country.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Seal.Logger;

namespace Seal.Workspace.PhoneOperators
{
    public class PhoneOperatorModel
    {
        WorkspaceManager _mngr;
        public PhoneOperatorModel(WorkspaceManager mngr)
        {
            _mngr = mngr;
            _countries = new List<OperatorCountry>();
        }
       
        public void LoadXml(string path)
        {
            if (path != null)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                XmlNodeList list = xmlDoc.GetElementsByTagName("GSM");
                if (list != null && list[0] != null)
                {
                    // A GSM element without a Generated attribute makes att null, and nothing is logged.
                    XmlAttribute att = ((XmlElement)list[0]).Attributes["Generated"];
                    if (att != null) LogHelper.Message.AddItem(LogLevel.INFO, LogFacility.CONFIG, string.Format("Phone Operators Model {0}", att.Value));
                 }

                list = xmlDoc.GetElementsByTagName("COUNTRY");
                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        OperatorCountry o = new OperatorCountry(this, node);
                        _countries.Add(o);
                    }
                }
            }
        }
        private List<OperatorCountry> _countries;

        public OperatorCountry GetOperatorCountry(int id)
        {
            // Id 0 returns CustomCountry and negative ids return null. Positive ids return the
            // first country whose Id matches.
            if (id == 0) return CustomCountry;
            if (id > 0)
            {
                if (_countries != null)
                {
                    foreach (OperatorCountry c in _countries)
                    {
                        if (c.Id == id) return c;
                    }
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Populates a combo box with the countries
        /// </summary>
        public void PopulateCountriesComboBox(ComboBox ctrl)
        {
            // The custom country is added first, ahead of the countries in load order.
            ctrl.Items.Add(CustomCountry);
            if (_countries != null)
            {
                foreach (OperatorCountry o in _countries) ctrl.Items.Add(o);
            }
        }

        /// <summary>
        /// Both custom entries are static, so every model instance hands out the same two objects.
        /// CustomCountry has no manager and an empty operator list.
        /// </summary>
        public static OperatorCountry CustomCountry = new OperatorCountry(null, "[Custom]");
        public static Operator CustomOperator = new Operator(null, "[Custom]");

    }
}
