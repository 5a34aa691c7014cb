/*
 * Models a voice package on disk: a root folder with an XML descriptor and six language folders in
 * the fixed order DEFAULT, DE, EN, ES, FR and IT. Bulk operations (Update, Convert, copies to and
 * from other packages or paths) reset a shared progress counter and then hand each folder its
 * share of the work. Folders are expected to call IncrementProgress back, which AudioManager turns
 * into worker progress. The XML descriptor holds the package label and one FOLDER element per
 * folder, matched to folders by position, so the folder order here must match the order of the XML
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

using Seal.Workspace;
using Seal.Helpers;
using Seal.Audio;
using Seal.Logger;
using Seal.Properties;

namespace Seal.Workspace.Audio
{
    //Voice package info
    public class AudioPackage
    {
        AudioManager _mngr;
        /// <summary>
        /// Stays false after construction until Update, Convert, CopyToPath or CopyFromPath sets
        /// it, and the combo and lookup methods return nothing while it is false.
        /// </summary>
        bool _exists;
        string _path;
        string _label;
        List<AudioFolder> _folders;
        bool _reportProgress;
        int _currentProgress;
        /// <summary>
        /// The sum of message counts over all folders, computed once in the constructor and used as
        /// the denominator for percentages.
        /// </summary>
        int _totalProgress;

        //the package exists
        public bool Exists
        {
            get { return _exists; }
        }

        //Root path of the package
        public string RootPath
        {
            get { return _path != null ? _path : string.Empty; }
        }

        //Label of the package
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        //Languages folders
        public List<AudioFolder> Folders
        {
            get { return _folders; }
        }

        public AudioPackage(AudioManager mngr, string path, string label)
        {
            _mngr = mngr;
            _path = path;
            _label = label;

            _folders = new List<AudioFolder>();
            // The order of this list matters: CopyFrom pairs folders by index and readFromXml
            // assigns FOLDER elements by position.
            _folders.Add(new AudioFolder(this, ApplicationLanguage.DEFAULT, Resources.LanguageDefault));
            _folders.Add(new AudioFolder(this, ApplicationLanguage.DE, Resources.LanguageDE));
            _folders.Add(new AudioFolder(this, ApplicationLanguage.EN, Resources.LanguageEN));
            _folders.Add(new AudioFolder(this, ApplicationLanguage.ES, Resources.LanguageES));
            _folders.Add(new AudioFolder(this, ApplicationLanguage.FR, Resources.LanguageFR));
            _folders.Add(new AudioFolder(this, ApplicationLanguage.IT, Resources.LanguageIT));

            _currentProgress = 0;
            foreach (AudioFolder f in _folders)
            {
                _totalProgress += f.Messages.Count;
            }

            string xmlPath = Path.Combine(_path, WorkspaceManager.AUDIO_XML_FILENAME);
            // An existing descriptor is read straight away, so the label and folder data are
            // loaded before any Update.
            if (File.Exists(xmlPath))
            {
                readFromXml(xmlPath);
            }
        }

        public void PopulateFoldersCombo(ComboBox ctrl)
        {
            if (_exists && _folders != null && _folders.Count > 0)
            {
                foreach (AudioFolder f in _folders)
                {
                    if (f.Exists)
                    {
                        ctrl.Items.Add(f);
                    }
                }
            }
        }

        public void PopulateMessagesCombo(ComboBox ctrl, ApplicationLanguage lang)
        {
            if (_exists && _folders != null && _folders.Count > 0)
            {
                foreach (AudioFolder f in _folders)
                {
                    if (f.Language == lang)
                    {
                        f.PopulateMessagesCombo(ctrl);
                    }
                }
            }
        }

        public string GetFolderLabel(ApplicationLanguage lang)
        {
            if (_exists && _folders != null && _folders.Count > 0)
            {
                foreach (AudioFolder f in _folders)
                {
                    if (f.Language == lang)
                    {
                        return f.Label;
                    }
                }
            }
            return null;
        }

        public AudioMessage GetAudioMessage(ApplicationLanguage lang, int idx)
        {
            if (_exists && _folders != null && _folders.Count > 0)
            {
                foreach (AudioFolder f in _folders)
                {
                    if (f.Language == lang)
                    {
                        // The first folder with the matching language is used; an index past its
                        // message count gives null.
                        if (idx < f.Messages.Count) return f.Messages[idx];
                    }
                }
            }
            return null;
        }

        public void IncrementProgress()
        {
            _currentProgress++;
            if (_reportProgress)
            {
                // Rounds to the nearest percent by adding half the total before dividing. For
                // example, a total of 200 and a count of 3 give (300 + 100) / 200 = 2.
                _mngr.ReportProgress((_currentProgress * 100 + _totalProgress / 2) / _totalProgress);
            }
        }

        //Update all the files
        public void Update(bool report)
        {
            _reportProgress = report;
            _currentProgress = 0;

            // Checks only that the root folder exists. Each folder is updated even when it
            // doesn't, so flags for missing files are cleared.
            _exists = Directory.Exists(RootPath);

            foreach (AudioFolder f in _folders)
            {
                f.Update();
            }
        }

        //Convert all wave to pcm
        public void Convert(bool report)
        {
            _reportProgress = report;
            _currentProgress = 0;

            _exists = Directory.Exists(RootPath);
            if (_exists)
            {
                foreach (AudioFolder f in _folders)
                {
                    f.Convert();
                }
            }
        }

        //Copy package from
        public void CopyFrom(bool report, AudioPackage package)
        {
            if (package != null)
            {
                _reportProgress = report;
                _currentProgress = 0;

                // The label is copied even when the source folder is missing and no files are
                // copied.
                _label = package.Label;

                if (Directory.Exists(package.RootPath))
                {
                    bool error = false;
                    // The target root is created when it is missing. If that fails, an error box
                    // is shown and no folder is copied.
                    if (!Directory.Exists(RootPath))
                    {
                        error = true;
                        try
                        {
                            Directory.CreateDirectory(RootPath);
                            error = false;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, RootPath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    if (!error)
                    {
                        // Folders are paired by position, so both packages must list the languages
                        // in the same order; extra folders on either side are skipped.
                        for (int n = 0; n < _folders.Count; n++)
                        {
                            if (n < package.Folders.Count)
                            {
                                _folders[n].CopyFrom(package.Folders[n]);
                            }
                        }
                    }
                }
            }
        }

        //Copy package to
        public void CopyToPath(bool report, string path)
        {
            _reportProgress = report;
            _currentProgress = 0;

            // The source here is this package's own root; without it nothing is copied and the
            // target is not created.
            _exists = Directory.Exists(RootPath);
            if (_exists)
            {
                bool error = false;
                if (!Directory.Exists(path))
                {
                    error = true;
                    try
                    {
                        Directory.CreateDirectory(path);
                        error = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (!error)
                {
                    foreach (AudioFolder f in _folders)
                    {
                        f.CopyToPath(path);
                    }
                }
            }
        }

        //Check that the package can be copied from the path
        public bool CheckCopyFromPath(string path)
        {
            if (Directory.Exists(path))
            {
                foreach (AudioFolder f in _folders)
                {
                    // Stops at the first folder that fails the check, so one incomplete language
                    // rejects the whole import.
                    if (!f.CheckCopyFromPath(path)) return false;
                }
                return true;
            }
            return false;
        }

        public void CopyFromPath(bool report, string path)
        {
            _reportProgress = report;
            _currentProgress = 0;

            // Unlike the other bulk methods, Exists is set from the import source here, not from
            // this package's root.
            _exists = Directory.Exists(path);
            if (_exists)
            {
                bool error = false;
                if (!Directory.Exists(RootPath))
                {
                    error = true;
                    try
                    {
                        Directory.CreateDirectory(RootPath);
                        error = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (!error)
                {
                    foreach (AudioFolder f in _folders)
                    {
                        f.CopyFromPath(path);
                    }
                }
            }
        }

        public void ImportXml(string path)
        {
            string xmlPath = Path.Combine(path, WorkspaceManager.AUDIO_XML_FILENAME);
            if (File.Exists(xmlPath))
            {
                // A missing XML file is ignored, so an import without a descriptor keeps the
                // current label and texts.
                readFromXml(xmlPath);
            }
        }

        public void ExportXml(string path)
        {
            string xmlPath = Path.Combine(path, WorkspaceManager.AUDIO_XML_FILENAME);
            writeToXML(xmlPath);
        }

        public void Load()
        {
            string xmlPath = Path.Combine(_path, WorkspaceManager.AUDIO_XML_FILENAME);
            // There is no existence check here; a missing or unreadable file is only logged by
            // readFromXml, and the current state stays as it was.
            readFromXml(xmlPath);
        }

        public void Save()
        {
            string xmlPath = Path.Combine(_path, WorkspaceManager.AUDIO_XML_FILENAME);
            writeToXML(xmlPath);
        }

        public void Remove()
        {
            _mngr = null;
            _path = null;
            _exists = false;
            _label = null;

            if (_folders != null)
            {
                foreach (AudioFolder f in _folders)
                {
                    f.Remove();
                }
                _folders = null;
            }
        }

        //Read the voice package xml
        public void readFromXml(string path)
        {
            if (path != null)
            {
                bool error = true;
                XmlDocument doc = new XmlDocument();
                try
                {
                    // A load or parse failure is logged and the method leaves every field
                    // unchanged.
                    doc.Load(path);
                    error = false;
                }
                catch (Exception ex)
                {
                    LogHelper.Message.AddError(ex.Message, false);
                }

                if (!error)
                {
                    // Only the first PACKAGE element and its first FOLDERS element are read.
                    XmlNodeList nodes = doc.GetElementsByTagName("PACKAGE");
                    if (nodes != null && nodes[0] != null)
                    {
                        XmlNode node = nodes[0];
                        XmlElement elem = node as XmlElement;

                        XmlAttribute attr = elem.Attributes["Version"];
                        LogHelper.Message.AddItem(LogLevel.Info, LogFacility.Runtime, string.Format("Audio Package {0}", attr.Value));

                        attr = elem.Attributes["Label"];
                        // The label is overwritten only when the attribute exists.
                        if (attr != null && attr.Value != null) _label = attr.Value;

                        nodes = elem.GetElementsByTagName("FOLDERS");
                        if (nodes != null && nodes[0] != null)
                        {
                            int i = 0;
                            node = nodes[0];
                            foreach (XmlNode snode in node.ChildNodes)
                            {
                                // Children other than FOLDER are skipped without using up a
                                // position.
                                if (snode.Name == "FOLDER")
                                {
                                    if (i < _folders.Count)
                                    {
                                        _folders[i++].ReadXml(snode);
                                    }
                                    else
                                    {
                                        // The counter is not advanced here, so every extra FOLDER
                                        // element is reported with the same number, the folder
                                        // count; with six folders, each one logs 6.
                                        LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Runtime, string.Format("Audio: Unknown Folder {0}", i.ToString()));
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        //Write the voice package xml
        void writeToXML(string path)
        {
            if (path != null)
            {
                XmlDocument doc = new XmlDocument();

                XmlDeclaration xDec = doc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.WebName, null);
                doc.AppendChild(xDec);

                XmlElement elem = doc.CreateElement("PACKAGE");
                XmlAttribute attr = doc.CreateAttribute("Version");
                // The version attribute is always written as "1.0".
                attr.Value = "1.0";
                elem.Attributes.Append(attr);
                if (_label != null)
                {
                    attr = doc.CreateAttribute("Label");
                    attr.Value = _label;
                    elem.Attributes.Append(attr);
                }

                doc.AppendChild(elem);

                // Each folder appends its own element under FOLDERS, in list order, which is the
                // order readFromXml relies on.
                if (_folders.Count > 0)
                {
                    XmlElement subElem = doc.CreateElement("FOLDERS");
                    elem.AppendChild(subElem);

                    foreach (AudioFolder f in _folders)
                    {
                        f.WriteToXml(subElem);
                    }
                }

                try
                {
                    // Write failures are logged and not thrown, so Save and ExportXml return
                    // normally even when nothing was written.
                    doc.Save(path);
                }
                catch (Exception ex)
                {
                    LogHelper.Message.AddError(ex.Message, false);
                }
            }
        }
    }
}
