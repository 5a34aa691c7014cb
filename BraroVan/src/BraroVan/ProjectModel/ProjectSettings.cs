/*
 * Holds per-project build and publish settings: build flags, a chosen publish target, and a width
 * and height. The constructor fills a fixed list of five publish options. The index into that list
 * is what gets selected, shown in a combo box and saved. ReadFromXml and WriteToXml map the fields
 * to attributes of a single XML node, and attributes missing on read leave the current values.
 */
using System;
using System.Xml;
using System.Resources;

using System.Collections.Generic;
using System.Windows.Forms;

#region

using BraroVan.ProjectModel.Data;

#endregion

namespace BraroVan.ProjectModel
{
    #region PROJECT-SETTINGS
    public class ProjectSettings
    {
        #region ATTRIBUTES
            private ProjectManager _project;

            /// <summary>
            /// Defaults used when a project has no saved value: trace, output tags and debug are
            /// on; unused tags and CSV are off.
            /// </summary>
            private bool _isBuildTrace = true;
            private bool _isBuildOutputTags = true;
            private bool _isBuildUnusedTags = false;
            private bool _isBuildDebug = true;

            private bool _isBuildOutputCSV  = false;

            /// <summary>
            /// Index into _publishOptions; 0 selects Application Stand-Alone.
            /// </summary>
            private int _publishOptionIdx = 0;
            private List<ProjectPublishOptions> _publishOptions = null;
            /// <summary>
            /// Width and height default to 3200 and are stored without any bounds check.
            /// </summary>
            private int _width = 3200;
            private int _height = 3200;
        #endregion

        #region CONSTRUTORS

        public ProjectSettings(ProjectManager project)
        {
            _project = project;
            // The order here defines the saved PublishOptions index: 0 Application, 1 Program, 2
            // Cloud Application, 3 Cloud Program, 4 Cloud Configuration. Reordering changes what
            // existing project files select.
            _publishOptions = new List<ProjectPublishOptions>();
            { 
                _publishOptions.Add(new ProjectPublishOptions("Application Stand-Alone", ProjectBuildDocumentType.Application));
                _publishOptions.Add(new ProjectPublishOptions("Program Stand-Alone", ProjectBuildDocumentType.Program));
                _publishOptions.Add(new ProjectPublishOptions("Cloud Application (Configuration + Program)", ProjectBuildDocumentType.Application, true));
                _publishOptions.Add(new ProjectPublishOptions("Cloud Program", ProjectBuildDocumentType.Program, true));
                _publishOptions.Add(new ProjectPublishOptions("Cloud Configuration", ProjectBuildDocumentType.Config, true));
            }
        }
        #endregion

        #region PROPERIES

        // BUILD
        public bool IsBuildTrace
        {
            get { return _isBuildTrace; }

            set { _isBuildTrace = value; }
        }

        public bool IsBuildDebug
        {
            get { return _isBuildDebug; }

            set { _isBuildDebug = value; }
        }

        public bool IsBuildUnusedTags
        {
            get { return _isBuildUnusedTags;}

            set { _isBuildUnusedTags = value; }
        }

        public bool IsBuildOutputTags
        {
            get { return _isBuildOutputTags; }

            set { _isBuildOutputTags = value; }
        }

        public bool IsBuildOutputCSV
        {
            get { return _isBuildOutputCSV; }
            set {  _isBuildOutputCSV = value; }
        }

        public int PublishOptionIndex
        {
            get { return _publishOptionIdx; }

            set
            {
                // Out-of-range values are ignored, so setting 5 or -1 leaves the previous choice
                // in place.
                if (_publishOptions != null && value >= 0 && value < _publishOptions.Count)
                    _publishOptionIdx = value;
            }
        }

        public int Width
        {
            get { return _width; }

            set { _width = value; }
        }

        public int Height
        {
            get { return _height; }

            set { _height = value; }
        }

        public ProjectPublishOptions PublishOption
        {
            // Indexes the list directly, so it relies on _publishOptionIdx pointing at one of the
            // five entries.
            get { return _publishOptions[_publishOptionIdx]; }
        }
        #endregion

        #region POPULATE-INTERN


        public void PopulateOutputCombo(ComboBox ctrl)
        {
            // Items are replaced by the option objects themselves, so combo positions match the
            // indices used by PublishOptionIndex.
            ctrl.Items.Clear();

            if (_publishOptions != null && _publishOptions.Count >= 0)
            {
                foreach (ProjectPublishOptions opt in _publishOptions)
                    ctrl.Items.Add(opt);
            }
        }
        #endregion

        #region XML-LOAD-WRITE

        /// <summary>
        /// Each attribute is optional, and a missing one keeps the current field value. The node is
        /// used as an XmlElement, since its attributes are read through that cast.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlElement elem = xml as XmlElement;

                XmlAttribute attr = elem.Attributes["BuildTrace"];

                if (attr != null)
                    _isBuildTrace = DataHelper.ParseBoolean(attr.Value);

                attr = elem.Attributes["BuildDebug"];
 
                if (attr != null)
                    _isBuildDebug = DataHelper.ParseBoolean(attr.Value);

                attr = elem.Attributes["BuildOutputTags"];

                if (attr != null)
                    _isBuildOutputTags = DataHelper.ParseBoolean(attr.Value);

                attr = elem.Attributes["BuildUnusedTags"];
                if (attr != null)
                    _isBuildUnusedTags = DataHelper.ParseBoolean(attr.Value);

                attr = elem.Attributes["PublishOptions"];
                // Stored as parsed; it selects an entry by the list order set in the constructor.
                if(attr != null)
                    _publishOptionIdx = DataHelper.ParseS32(attr.Value);

                attr = elem.Attributes["Width"];
                if (attr != null)
                    _width = DataHelper.ParseS32(attr.Value);

                attr = elem.Attributes["Height"];
                if (attr != null)
                    _height = DataHelper.ParseS32(attr.Value);
            }
        }

        /// <summary>
        /// Writes the same seven attribute names ReadFromXml reads, with booleans converted by
        /// DataHelper.ParamBoolean and integers written as their ToString text. Attributes are
        /// created through the node's owner document and appended.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;

                XmlAttribute attr = doc.CreateAttribute("BuildTrace");
                attr.Value = DataHelper.ParamBoolean(_isBuildTrace);
                xml.Attributes.Append(attr);

                attr = doc.CreateAttribute("BuildDebug");
                attr.Value = DataHelper.ParamBoolean(_isBuildDebug);
                xml.Attributes.Append(attr);

                attr = doc.CreateAttribute("BuildOutputTags");
                attr.Value = DataHelper.ParamBoolean(_isBuildOutputTags);
                xml.Attributes.Append(attr);

                attr = doc.CreateAttribute("BuildUnusedTags");
                attr.Value = DataHelper.ParamBoolean(_isBuildUnusedTags);
                xml.Attributes.Append(attr);

                attr = doc.CreateAttribute("PublishOptions");
                attr.Value = _publishOptionIdx.ToString();
                xml.Attributes.Append(attr);

                attr = doc.CreateAttribute("Width");
                attr.Value = _width.ToString();
                xml.Attributes.Append(attr);

                attr = doc.CreateAttribute("Height");
                attr.Value = _height.ToString();
                xml.Attributes.Append(attr);
            }
        }
        #endregion

        #region REMOVE

        /// <summary>
        /// Drops only the project reference; the settings values stay readable afterwards.
        /// </summary>
        public void Remove()
        {
            _project = null;

        }
        #endregion
    }
    #endregion
}
