/*
 * Defines the data types a project document keeps in XML: a header with version, target, creation
 * time, build GUID and derived file paths; publish option presets; the build settings, which
 * select one preset; and an undo snapshot. ProjectDocumentHeader and ProjectSettings read
 * attributes from a supplied XmlNode and write them back through that node's OwnerDocument, so the
 * node must belong to a document. Header validity depends on a non-empty Target attribute, and all
 * header path fields derive from one source path through SetSourcePath. The header, settings and
 * undo context each offer Remove to reset state or drop references.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Seal.Logger;
using Seal.Properties;
using Seal.Workspace;

namespace Seal.Document
{
   /// <summary>
   /// Class extends XML Header with a GUID Build Fingerprint
   /// </summary>
   public class ProjectDocumentHeader
   {
      //Extends with Creation Date/Time and Generate GUID
      public Guid BuildGuid = Guid.Empty;
      /// <summary>
      /// Holds DataHelper.EpochZeroDateTime until something sets it. Only the target-name
      /// constructor stamps DateTime.Now, and readFromXml copies a parsed Creation attribute.
      /// </summary>
      public DateTime CreationDateTime = DataHelper.EpochZeroDateTime;

      /// <summary>
      /// True after the target-name constructor, or after readFromXml finds a non-empty Target
      /// attribute. WriteAttributesToXml writes nothing while it is false.
      /// </summary>
      bool _isValid = false;
      public bool IsValid { get { return _isValid; } }

      /// <summary>
      /// _versionLabel caches the text of _version. The target-name constructor and Remove reset it
      /// to null, and readFromXml refreshes it after a successful parse.
      /// </summary>
      int _version = 0;
      string _versionLabel = null;
      public int Version { get { return _version; } }
      public string VersionLabel
      {
         get 
         {
            // Computed once through DataHelper.StringVersion on first read after a reset, then
            // reused.
            if (_versionLabel == null)
               _versionLabel = DataHelper.StringVersion(_version);
            return _versionLabel; 
         }
      }

      /// <summary>
      /// The path fields below are filled together by SetSourcePath and cleared together when it
      /// gets a null path.
      /// </summary>
      public string ProjectName;
      public string SourceFileName;
      public string SourceDirectoryPath;
      public string SourceFilePath;
      public string OutputFilePath;
      public string ModbusMapFilePath;
      public string DebugFilePath;
      /// <summary>
      /// TargetKey comes from the Key attribute or, failing that, from DataHelper.ParseTargetKey
      /// applied to TargetName.
      /// </summary>
      public string TargetKey;
      public string TargetName;

      /// <summary>
      /// Constructor 
      /// </summary>
      public ProjectDocumentHeader(string targetname)
      {
         // A null target name leaves the header invalid, with version 0, null strings and the
         // epoch-zero creation time.
         if (targetname != null)
         {
            _isValid = true;
            // New headers carry version 204, the same literal that WriteAttributesToXml writes.
            _version = 204;
            _versionLabel = null;

            ProjectName = WorkspaceManager.PROJECT_DEFAULT_NAME;
            TargetName = targetname;
            TargetKey = DataHelper.ParseTargetKey(targetname);
            CreationDateTime = DateTime.Now;
         }
      }

      /// <summary>
      /// Constructor Document Descriptor
      /// </summary>
      public ProjectDocumentHeader(bool isnew, string path, XmlDocument xdoc)
      {
         // Reads the first SEAL element anywhere in the document. A new document gets the default
         // project name and no paths. Otherwise every path derives from path, and its file name
         // also replaces ProjectName.
         if (xdoc != null)
         {
            XmlNodeList nodeList = xdoc.GetElementsByTagName("SEAL");
            // The XmlNodeList indexer returns null past the end, so a document with no SEAL
            // element skips reading and the header stays invalid.
            if (nodeList != null && nodeList[0] != null)
               readFromXml(nodeList[0]);

            if (isnew)
            {
               ProjectName = WorkspaceManager.PROJECT_DEFAULT_NAME;
            }
            else
            {
               SetSourcePath(path);
            }
         }
      }

      /// <summary>
      /// Constructor Parse Embedded Worksheet
      /// </summary>
      public ProjectDocumentHeader(XmlNode xml)
      {
         // ProjectName is set to the default first, because readFromXml never assigns it. The path
         // fields stay null.
         if (xml != null)
         {
            ProjectName = WorkspaceManager.PROJECT_DEFAULT_NAME;
            readFromXml(xml);
         }
      }

      /// <summary>
      /// Update the information in the struct
      /// </summary>
      public void Update(XmlDocument xdoc)
      {
         // Clears validity and resets all paths, with ProjectName back to the default, before
         // reading. Without a SEAL element the header therefore ends invalid, and fields whose
         // attributes are absent keep their previous values.
         _isValid = false;

         SetSourcePath(null);
         if (xdoc != null)
         {
            XmlNodeList nodeList = xdoc.GetElementsByTagName("SEAL");
            if (nodeList != null && nodeList[0] != null)
               readFromXml(nodeList[0]);
         }
      }

      /// <summary>
      /// Set Source path and rebuild all parts of the path file
      /// </summary>
      public void SetSourcePath(string path)
      {
         // Example: projects\demo.xml gives ProjectName demo, SourceFileName demo.xml and
         // SourceDirectoryPath projects, plus the sibling paths demo.tag, demo.debug and demo.csv
         // in that directory.
         if (path != null)
         {
            this.ProjectName = System.IO.Path.GetFileNameWithoutExtension(path);
            this.SourceFilePath = path;
            this.SourceFileName = System.IO.Path.GetFileName(path);
            this.SourceDirectoryPath = System.IO.Path.GetDirectoryName(path);
            this.OutputFilePath = System.IO.Path.ChangeExtension(path, ".tag");
            this.DebugFilePath = System.IO.Path.ChangeExtension(path, ".debug");
            this.ModbusMapFilePath = System.IO.Path.ChangeExtension(path, ".csv");
         }
         else
         {
            // A null path restores the default project name and nulls every derived path, which is
            // the state Update starts from.
            this.ProjectName = WorkspaceManager.PROJECT_DEFAULT_NAME;
            this.SourceFilePath = null;
            this.SourceFileName = null;
            this.SourceDirectoryPath = null;
            this.OutputFilePath = null;
            this.DebugFilePath = null;
            this.ModbusMapFilePath = null;
         }
      }

      /// <summary>
      /// Export descriptors to supplied node
      /// </summary>
      public void WriteAttributesToXml(XmlNode xml)
      {
         // Writes only while the header is valid, appending to xml cast to XmlElement. Version,
         // Key, Target, Creation and Build use the names readFromXml looks up, while SealVersion
         // and CultureInfo are written but not read back.
         if (xml != null && _isValid)
         {
            XmlDocument xdoc = xml.OwnerDocument;
            XmlElement xel = xml as XmlElement;
            XmlAttribute xatt;

            /****************************************************************
             * SEAL VERSION
            ****************************************************************/
            xatt = xdoc.CreateAttribute("Version");
            // Always writes 204, not _version, so a header loaded with another version number is
            // saved as 204.
            xatt.Value = 204.ToString();
            xel.Attributes.Append(xatt);


            /****************************************************************
             * TARGET KEY
            ****************************************************************/
            if (this.TargetKey != null)
            {
               // Key and Target are skipped when null. On reading, a missing Key is derived again
               // from Target.
               xatt = xdoc.CreateAttribute("Key");
               xatt.Value = this.TargetKey;
               xel.Attributes.Append(xatt);
            }

            /****************************************************************
             * TARGET NAME
            ****************************************************************/
            if (this.TargetName != null)
            {
               xatt = xdoc.CreateAttribute("Target");
               xatt.Value = this.TargetName;
               xel.Attributes.Append(xatt);
            }

            /****************************************************************
             * CREATION DATE/TIME
            ****************************************************************/
            xatt = xdoc.CreateAttribute("Creation");
            // DateTime.ToString here and DateTime.TryParse in readFromXml both use the current
            // culture, whose name is also recorded as CultureInfo below.
            xatt.Value = this.CreationDateTime.ToString();
            xel.Attributes.Append(xatt);

            /****************************************************************
             * BUILD GUID
            ****************************************************************/
            xatt = xdoc.CreateAttribute("Build");
            // Guid.ToString gives the hyphenated form, which Guid.TryParse in readFromXml accepts.
            xatt.Value = this.BuildGuid.ToString();
            xel.Attributes.Append(xatt);

            /****************************************************************
             * CODE VERSIONS
            ****************************************************************/
            if (Seal.Properties.Settings.Default.WorkspaceRevision != null)
            {
               // Written only when the WorkspaceRevision setting is non-null.
               xatt = xdoc.CreateAttribute("SealVersion");
               xatt.Value = Seal.Properties.Settings.Default.WorkspaceRevision;
               xel.Attributes.Append(xatt);
            }

            /****************************************************************
             * CULTURE INFO
            ****************************************************************/
            xatt = xdoc.CreateAttribute("CultureInfo");
            xatt.Value = System.Globalization.CultureInfo.CurrentCulture.Name;
            xel.Attributes.Append(xatt);
         }
      }

      /// <summary>
      /// Remove
      /// </summary>
      public void Remove()
      {
         // Resets validity, version and the name and path strings. TargetKey, BuildGuid and
         // CreationDateTime keep their values.
         _isValid = false;
         _version = 0;
         _versionLabel = null;
         ProjectName = null;
         SourceFileName = null;
         SourceDirectoryPath = null;
         SourceFilePath = null;
         OutputFilePath = null;
         ModbusMapFilePath = null;
         DebugFilePath = null;
         TargetName = null;
      }

      #region PRIVATE METHODS
      /// <summary>
      /// Only a missing or empty Target attribute makes the header invalid. Any other attribute
      /// that is missing or fails to parse leaves its field unchanged, with the Version exception
      /// noted below.
      /// </summary>
      private void readFromXml(XmlNode xml)
      {
         if (xml != null)
         {
            XmlElement xel = xml as XmlElement;
            XmlAttribute xatt;
            Boolean error = false;

            /****************************************************************
             * SEAL VERSION
            ****************************************************************/
            xatt = xel.Attributes["Version"];
            // Int32.TryParse writes 0 into _version when the text does not parse, and
            // _versionLabel then keeps its old text. A missing attribute leaves both unchanged.
            if (xatt != null && xatt.Value != null && Int32.TryParse(xatt.Value, out _version))
            {
               _versionLabel = DataHelper.StringVersion(_version);
            }


            /****************************************************************
             * TARGET NAME
            ****************************************************************/
            xatt = xel.Attributes["Target"];
            if (xatt != null && xatt.Value != null && xatt.Value != string.Empty)
            {
               this.TargetName = xatt.Value;
            }
            else
            {
               // The error only decides validity at the end. The remaining attributes are still
               // read.
               error = true;
            }

            /****************************************************************
             * TARGET KEY
            ****************************************************************/
            xatt = xel.Attributes["Key"];
            // An explicit non-empty Key wins. Otherwise the key is derived from TargetName, which
            // may be the value just read or one kept from before.
            if (xatt != null && xatt.Value != null && xatt.Value != string.Empty)
            {
               this.TargetKey = xatt.Value;
            }
            else if (this.TargetName != null)
            {
               this.TargetKey = DataHelper.ParseTargetKey(this.TargetName);
            }

            /****************************************************************
             * CREATION DATE/TIME
            ****************************************************************/
            xatt = xel.Attributes["Creation"];
            DateTime dt;
            if (xatt != null && xatt.Value != null && DateTime.TryParse(xatt.Value, out dt))
            {
               this.CreationDateTime = dt;
            }

            /****************************************************************
             * BUILD FINGERPRINT
            ****************************************************************/
            xatt = xel.Attributes["Build"];
            Guid buildGuid;
            if (xatt != null && xatt.Value != null && Guid.TryParse(xatt.Value, out buildGuid))
            {
               this.BuildGuid = buildGuid;
            }

            // Validity is set only here on this path, from the Target check alone.
            _isValid = !error;
         }
      }
      #endregion PRIVATE METHODS
   }

   /// <summary>
   /// Project Document Build Options
   /// </summary>
   public class ProjectPublishOptions
   {
      /// <summary>
      /// Label is also the text ToString returns, so it is what a ComboBox shows for this preset.
      /// </summary>
      public string Label;
      public ProjectBuildDocumentType Document;

      //PARAMS INCLUDING OPTION
      public Boolean OPT_RTC = true;
      /// <summary>
      /// updateOptions never touches OPT_GPS, so it stays true for every document type.
      /// </summary>
      public Boolean OPT_GPS = true;
      public Boolean OPT_GSM = true;
      public Boolean OPT_ETH = true;
      public Boolean OPT_CLOUD = true;
      public Boolean OPT_USERS = true;
      public Boolean OPT_CTRL = true;
      public Boolean OPT_FILL_UNUSED = true;

      //CLOUD Boolean
      public Boolean IsCloudRepositoryEnabled;

      /// <summary>
      /// Constructor
      /// </summary>
      public ProjectPublishOptions(string label, ProjectBuildDocumentType document)
      {
         // This overload leaves IsCloudRepositoryEnabled false.
         this.Label = label;
         this.Document = document;
         updateOptions(document);
      }

      /// <summary>
      /// Constructor
      /// </summary>
      public ProjectPublishOptions(string label, ProjectBuildDocumentType document, Boolean cloud)
      {
         this.Label = label;
         this.Document = document;
         // The cloud flag is stored as given. updateOptions sets switches from the document type
         // alone.
         this.IsCloudRepositoryEnabled = cloud;
         updateOptions(document);
      }

      /// <summary>
      /// Visual Label representation
      /// </summary>
      public override string ToString()
      {
         return Label;
      }

      /// <summary>
      /// Update embedded Document Options
      /// </summary>
      private void updateOptions(ProjectBuildDocumentType document)
      {
         // Application turns on every listed switch except fill-unused. Program keeps only control
         // and fill-unused. Config turns on every listed switch except control. Any other value
         // keeps the initializers, which are all true.
         switch (document)
         {
            case ProjectBuildDocumentType.Application:
               OPT_RTC = true;
               OPT_GSM = true;
               OPT_ETH = true;
               OPT_CLOUD = true;
               OPT_USERS = true;
               OPT_CTRL = true;
               OPT_FILL_UNUSED = false;
               break;

            case ProjectBuildDocumentType.Program:
               OPT_RTC = false;
               OPT_GSM = false;
               OPT_ETH = false;
               OPT_CLOUD = false;
               OPT_USERS = false;
               OPT_CTRL = true;
               OPT_FILL_UNUSED = true;
               break;

            case ProjectBuildDocumentType.Config:
               OPT_RTC = true;
               OPT_GSM = true;
               OPT_ETH = true;
               OPT_CLOUD = true;
               OPT_USERS = true;
               OPT_CTRL = false;
               OPT_FILL_UNUSED = true;
               break;
         }
      }
   }

   /// <summary>
   /// Class representing all project settings
   /// </summary>
   public class ProjectSettings
   {
      /// <summary>
      /// The document reference is only held here and released by Remove.
      /// </summary>
      private ProjectDocument _document;
      /// <summary>
      /// Trace, tag output and debug default to true, while CSV output and unused tags default to
      /// false.
      /// </summary>
      bool _isBuildTrace = true;
      bool _isBuildOutputTags = true;
      bool _isBuildOutputCSV;
      bool _isBuildDebug = true;
      bool _isBuildUnusedTags;
      /// <summary>
      /// _publishOptionIdx is a position in _publishOptions, and zero selects the first preset.
      /// </summary>
      Int32 _publishOptionIdx;
      List<ProjectPublishOptions> _publishOptions;
      /// <summary>
      /// The constructor replaces these 3200 defaults with the saved LastPanelSize.
      /// </summary>
      Int32 _width = 3200;
      Int32 _height = 3200;

      /// <summary>
      /// Constructor
      /// </summary>
      public ProjectSettings(ProjectDocument doc)
      {
         _document = doc;

         //Define Default Build Options
         _publishOptions = new List<ProjectPublishOptions>();
         // Five presets in fixed order. PublishOptionIndex and the saved PublishOptions attribute
         // refer to them by position, so reordering changes what a saved project selects.
         _publishOptions.Add(new ProjectPublishOptions("Application Stand-Alone", ProjectBuildDocumentType.Application));
         _publishOptions.Add(new ProjectPublishOptions("Program Stand-Alone", ProjectBuildDocumentType.Program));
         // The three cloud presets pass true for IsCloudRepositoryEnabled, and their switches
         // still follow the document type.
         _publishOptions.Add(new ProjectPublishOptions("Cloud Application (Device + Program)", ProjectBuildDocumentType.Application, true));
         _publishOptions.Add(new ProjectPublishOptions("Cloud Program", ProjectBuildDocumentType.Program, true));
         _publishOptions.Add(new ProjectPublishOptions("Cloud Device Configuration", ProjectBuildDocumentType.Config, true));

         //Define the Application Starting Size
         _width = Properties.Settings.Default.LastPanelSize.Width;
         _height = Properties.Settings.Default.LastPanelSize.Height;
      }

      /// <summary>
      /// Build Trace Log
      /// </summary>
      public bool IsBuildTrace
      {
         get
         {
            return _isBuildTrace;
         }

         set
         {
            _isBuildTrace = value;
         }
      }

      /// <summary>
      /// Build Debug DB
      /// </summary>
      public bool IsBuildDebug
      {
         get
         {
            return _isBuildDebug;
         }

         set
         {
            _isBuildDebug = value;
         }
      }

      /// <summary>
      /// Build Unused TAGs
      /// </summary>
      public bool IsBuildUnusedTags
      {
         get
         {
            return _isBuildUnusedTags;
         }

         set
         {
            _isBuildUnusedTags = value;
         }
      }

      /// <summary>
      /// Build TAG File Output
      /// </summary>
      public bool IsBuildOutputTags
      {
         get
         {
            return _isBuildOutputTags;
         }

         set
         {
            _isBuildOutputTags = value;
         }
      }

      /// <summary>
      /// Build Modbus CSV Output
      /// </summary>
      public bool IsBuildOutputCSV
      {
         get
         {
            return _isBuildOutputCSV;
         }

         set
         {
            _isBuildOutputCSV = value;
         }
      }

      /// <summary>
      /// Publish Output Selection
      /// </summary>
      public Int32 PublishOptionIndex
      {
         get
         {
            return _publishOptionIdx;
         }
         set
         {
            // Out-of-range values are ignored and the current selection is kept. For example, 5 is
            // rejected, because the five presets use indices 0 to 4.
            if (_publishOptions != null && value >= 0 && value < _publishOptions.Count)
               _publishOptionIdx = value;
         }
      }

      /// <summary>
      /// Applicatin Panel Width
      /// Loaded from Saved Size
      /// </summary>
      public Int32 Width
      {
         get
         {
            return _width;
         }
         set
         {
            _width = value;
         }
      }

      /// <summary>
      /// Applicatin Panel Height
      /// Loaded from Saved Size
      /// </summary>
      public Int32 Height
      {
         get
         {
            return _height;
         }
         set
         {
            _height = value;
         }
      }

      /// <summary>
      /// BUILD OPTION - PublishOptions
      /// </summary>
      public ProjectPublishOptions PublishOption
      {
         get
         {
            // Returns the preset object itself, so changes made through it show in later reads and
            // in the combo box.
            return _publishOptions[_publishOptionIdx];
         }
      }

      /// <summary>
      /// Populate WinForm Combobox with Build Options
      /// </summary>
      public void PopulateOutputCombo(ComboBox ctrl)
      {
         // Adds the preset objects themselves, so each entry shows its Label and the combo's item
         // positions match PublishOptionIndex.
         ctrl.Items.Clear();
         if (_publishOptions != null && _publishOptions.Count >= 0)
         {
            foreach (ProjectPublishOptions optItem in _publishOptions)
               ctrl.Items.Add(optItem);
         }
      }

      #region READ FROM XML
      /// <summary>
      /// Load settings from XML file node (Project Document)
      /// </summary>
      public void ReadFromXml(XmlNode xml)
      {
         // Each attribute overwrites its field only when present, so absent ones keep their
         // current values. The names match those WriteToXml writes.
         if (xml != null)
         {
            XmlElement xel = xml as XmlElement;
            XmlAttribute xatt;

            /****************************************************************
             * BUILD TRACE LOG
            ****************************************************************/
            xatt = xel.Attributes["BuildTrace"];
            // DataHelper.ParseBoolean reads back the text that DataHelper.ParamBoolean writes in
            // WriteToXml.
            if (xatt != null)
               _isBuildTrace = DataHelper.ParseBoolean(xatt.Value);

            /****************************************************************
             * BUILD DEBUG DATABASE
            ****************************************************************/
            xatt = xel.Attributes["BuildDebug"];
            if (xatt != null)
               _isBuildDebug = DataHelper.ParseBoolean(xatt.Value);

            /****************************************************************
             * BUILD TAG OUTPUT FILE
            ****************************************************************/
            xatt = xel.Attributes["BuildOutputTags"];
            if (xatt != null)
               _isBuildOutputTags = DataHelper.ParseBoolean(xatt.Value);

            /****************************************************************
             * BUILD UNUSED TAGS
            ****************************************************************/
            xatt = xel.Attributes["BuildUnusedTags"];
            if (xatt != null)
               _isBuildUnusedTags = DataHelper.ParseBoolean(xatt.Value);


            /****************************************************************
             * BUILD OPTIONS
            ****************************************************************/
            xatt = xel.Attributes["PublishOptions"];
            if (xatt != null)
               _publishOptionIdx = DataHelper.ParseS32(xatt.Value);

            /****************************************************************
             * APP SIZE
            ****************************************************************/
            xatt = xel.Attributes["Width"];
            // Width and Height read from the file replace the LastPanelSize values the constructor
            // loaded.
            if (xatt != null)
               _width = DataHelper.ParseS32(xatt.Value);

            xatt = xel.Attributes["Height"];
            if (xatt != null)
               _height = DataHelper.ParseS32(xatt.Value);
         }
      }
      #endregion READ FROM XML

      #region SAVE TO XML
      /// <summary>
      /// Save settings in XML format to file (Project Document)
      /// </summary>
      public void WriteToXml(XmlNode xml)
      {
         // Writes seven attributes through the node's OwnerDocument. Booleans go through
         // DataHelper.ParamBoolean and integers through ToString.
         if (xml != null)
         {
            XmlDocument xdoc = xml.OwnerDocument;
            XmlAttribute xatt;

            /****************************************************************
             * BUILD TRACE LOG
            ****************************************************************/
            xatt = xdoc.CreateAttribute("BuildTrace");
            xatt.Value = DataHelper.ParamBoolean(_isBuildTrace);
            xml.Attributes.Append(xatt);

            /****************************************************************
             * BUILD DEBUG DATABASE
            ****************************************************************/
            xatt = xdoc.CreateAttribute("BuildDebug");
            xatt.Value = DataHelper.ParamBoolean(_isBuildDebug);
            xml.Attributes.Append(xatt);

            /****************************************************************
             * BUILD TAG OUTPUT FILE
            ****************************************************************/
            xatt = xdoc.CreateAttribute("BuildOutputTags");
            xatt.Value = DataHelper.ParamBoolean(_isBuildOutputTags);
            xml.Attributes.Append(xatt);

            /****************************************************************
             * BUILD UNUSED TAGS
            ****************************************************************/
            xatt = xdoc.CreateAttribute("BuildUnusedTags");
            xatt.Value = DataHelper.ParamBoolean(_isBuildUnusedTags);
            xml.Attributes.Append(xatt);

            /****************************************************************
             * BUILD OPTIONS
            ****************************************************************/
            xatt = xdoc.CreateAttribute("PublishOptions");
            // Saved as the plain index, which ReadFromXml reads back with DataHelper.ParseS32.
            xatt.Value = _publishOptionIdx.ToString();
            xml.Attributes.Append(xatt);

            /****************************************************************
             * APP SIZE
            ****************************************************************/
            xatt = xdoc.CreateAttribute("Width");
            xatt.Value = _width.ToString();
            xml.Attributes.Append(xatt);

            xatt = xdoc.CreateAttribute("Height");
            xatt.Value = _height.ToString();
            xml.Attributes.Append(xatt);
         }
      }
      #endregion SAVE TO XML

      /// <summary>
      /// Remove this context
      /// </summary>
      public void Remove()
      {
         // Only the document reference is dropped, so the presets and flags stay readable
         // afterwards.
         _document = null;
      }
   }

   /// <summary>
   /// Collection of Undo/Redo Information stored by state
   /// </summary>
   public class ProjectUndoContext
   {
      /// <summary>
      /// Both confirm flags are set together by the message constructor and cleared together by
      /// Remove.
      /// </summary>
      public Boolean IsToConfirmUndo;
      public Boolean IsToConfirmRedo;
      public string ConfirmLabel;
      /// <summary>
      /// The XML snapshot for this step is kept by reference as passed in.
      /// </summary>
      public XmlDocument Xml;

      public ProjectUndoContext(XmlDocument xdoc)
      {
         Xml = xdoc;
      }

      public ProjectUndoContext(XmlDocument xdoc, string msg)
      {
         Xml = xdoc;

         // A null or empty message leaves both flags false and ConfirmLabel null, the same state
         // the single-argument constructor gives.
         if (msg != null && msg != string.Empty)
         {
            IsToConfirmUndo = true;
            IsToConfirmRedo = true;
            ConfirmLabel = msg;
         }
      }

      /// <summary>
      /// Clears the flags, label and snapshot reference so this context no longer holds the
      /// document.
      /// </summary>
      public void Remove()
      {
         IsToConfirmUndo = false;
         IsToConfirmRedo = false;
         Xml = null;
         ConfirmLabel = null;
      }
   }
}
