/*
 * Loads a catalogue of countries from an XML file and offers it to a combo box and to prefix
 * lookups. LoadModelXml takes the revision from the first GSM element and logs it to the project.
 * It then appends one country per COUNTRY element, and the other methods read that list. The
 * static custom entries are shared by every manager and are created with no owner.
 */
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using BraroVan.ProjectModel;

namespace BraroVan.PhoneOperatorModel
{
    public class PhoneOperatorModelManager
    {
        #region Private Fields

        private ProjectManager _project;
        private string _revision;
        private List<PhoneOperatorCountry> _countries;

        #endregion

        #region Public Static Fields

        public static PhoneOperatorCountry CustomCountry = new PhoneOperatorCountry(null, "[Custom]");
        public static PhoneOperator CustomOperator = new PhoneOperator(null, "[Custom]");

        #endregion

        #region Constructors

        public PhoneOperatorModelManager(ProjectManager project)
        {
            _project = project;
            _countries = new List<PhoneOperatorCountry>();
        }

        #endregion

        #region Public Methods

        public void LoadModelXml(string filename)
        {
            if (filename != null)
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, the load does not fetch external resources the file refers to.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(filename);

                XmlNodeList xmlNodeList = xmlDocument.GetElementsByTagName("GSM");
                if ((xmlNodeList != null) && (xmlNodeList[0] != null))
                {
                    XmlElement xmlElement = xmlNodeList[0] as XmlElement;
                    XmlAttribute xmlAttribute = xmlElement.Attributes["Generated"];
                    // A GSM element without a Generated attribute leaves the revision unset.
                    if (xmlAttribute != null) _revision = "Build " + xmlAttribute.Value;

                    // The log line is written even when Generated was absent, and then it shows no
                    // revision text.
                    _project.AddLog(ProjectLogLevel.Info, ProjectLogSender.Application, "GSM Model " + _revision);
                }

                xmlNodeList = xmlDocument.GetElementsByTagName("COUNTRY");
                if (xmlNodeList != null)
                {
                    // Countries are appended, never replaced, so loading twice lists each country
                    // twice.
                    foreach (XmlNode xmlCountry in xmlNodeList)
                    {
                        PhoneOperatorCountry country = new PhoneOperatorCountry(this, xmlCountry);
                        _countries.Add(country);
                    }
                }
            }
        }

        public void PopulateCountriesComboBox(ComboBox ctrl)
        {
            // The custom entry comes first, and existing Items are not cleared, so calling this on
            // a filled box adds to what is already there.
            ctrl.Items.Add(CustomCountry);

            if (_countries != null)
            {
                foreach (PhoneOperatorCountry country in _countries)
                {
                    ctrl.Items.Add(country);
                }
            }
        }

        public PhoneOperatorCountry CountryNameByPrefix(string prefix)
        {
            PhoneOperatorCountry result = null;

            foreach (PhoneOperatorCountry country in _countries)
            {
                // Exact string comparison: the first country in load order with that prefix wins,
                // and null is returned when none matches.
                if (country.Prefix == prefix)
                {
                    result = country;
                    break;
                }
            }

            return result;
        }

        #endregion
    }
}
