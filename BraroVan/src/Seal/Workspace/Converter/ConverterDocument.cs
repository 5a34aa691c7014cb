/*
 * Loads a project file as XML, checks its header, and confirms that the current workspace has a
 * matching family target. On request, it converts the loaded XML into a ProjectDocument for
 * another target. The constructor does all the loading while driving the workspace progress
 * display. It reports each failure in a message box and leaves the object invalid instead of
 * throwing. GetProjectDocument works only on a valid object: it runs the workspace's conversion
 * rule over the loaded XmlDocument and then re-reads the header from it. Remove drops the XML,
 * header and machine, after which every property returns its fallback value.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using Seal.Document;
using Seal.Properties;
using Seal.Logger;


namespace Seal.Workspace.Converter
{
    public class ConverterDocument
    {
        /// <summary>
        /// Set only by the constructor, once the header is valid and a family target was found.
        /// IsValid also checks that a header exists and is valid, so after Remove the object counts
        /// as invalid even though this flag is never cleared.
        /// </summary>
        private bool _isValid;
        /// <summary>
        /// The same instance is passed to the conversion rule, re-read into the header, and handed
        /// to the new ProjectDocument.
        /// </summary>
        private XmlDocument _xdoc;
        private ProjectDocumentHeader _header;
        /// <summary>
        /// The family target found for the header's TargetName; only TargetLabel reads it.
        /// </summary>
        private TargetMachineModel _machine;

        public bool IsValid
        {
            get
            {
                return _header != null && _isValid && _header.IsValid;
            }
        }

        public int Version
        {
            get
            {
                // This getter and the ones below return fixed fallbacks when there is no header,
                // as after a failed load or Remove: 204, "UNDEF", the workspace default project
                // name, null, Guid.Empty or the epoch-zero date.
                return _header != null ? _header.Version : 204; 
            }
        }

        public string TargetName
        {
            get
            {
                return _header != null ? _header.TargetName : "UNDEF";
            }
        }

        public string TargetLabel
        {
            get
            {
                return _machine != null ? _machine.Label : "UNDEF";
            }
        }

        public string ProjectName
        {
            get
            {
                return _header != null ? _header.ProjectName : WorkspaceManager.PROJECT_DEFAULT_NAME;
            }
        }

        public string SourceDirectoryPath
        {
            get
            {
                return _header != null ? _header.SourceDirectoryPath : null;
            }
        }

        public string SourceFilePath
        {
            get
            {
                return _header != null ? _header.SourceFilePath : null;
            }
        }

        public string SourceFileName
        {
            get
            {
                return _header != null ? _header.SourceFileName : null;
            }
        }

        public Guid BuildGUID
        {
            get
            {
                return _header != null ? _header.BuildGuid : Guid.Empty;
            }
        }

        public DateTime CreationDateTime
        {
            get
            {
                return _header != null ? _header.CreationDateTime : DataHelper.EpochZeroDateTime;
            }
        }

        public ConverterDocument(string path)
        {
            // With no current workspace or a null path nothing is loaded, so every field stays
            // null and IsValid is false.
            if (WorkspaceManager.CurrentWorkspace != null && path != null)
            {
                // Stays true when Load throws, which skips header parsing but still reaches
                // HideWorkProgress below.
                bool error = true;
                WorkspaceManager.Windows.ShowWorkProgress(string.Format(Resources.FormatInfoLoading, path));

                _xdoc = new XmlDocument();
                try
                {
                    _xdoc.Load(path);
                    error = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogHelper.Message.AddItem(Seal.Logger.LogLevel.Error, LogFacility.Exception, ex.Message);
                }
                // Progress reaches 50 after the load attempt whether or not it succeeded; only a
                // parsed file goes on to 100.
                WorkspaceManager.Windows.UpdateWorkProgress(50);

                if (!error)
                {
                    _header = new ProjectDocumentHeader(true, path, _xdoc);
                    if (_header.IsValid)
                    {
                        // A null result means the workspace knows no family target by that name,
                        // so the document stays invalid and a target error is shown.
                        _machine = WorkspaceManager.CurrentWorkspace.SearchFamilyTarget(_header.TargetName);
                        if (_machine != null)
                        {
                            _isValid = true;
                            WorkspaceManager.Windows.UpdateWorkProgress(100);
                        }
                        else
                        {
                            WorkspaceManager.Windows.UpdateWorkProgress(100);
                            MessageBox.Show(Resources.DocumentTargetError, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        WorkspaceManager.Windows.UpdateWorkProgress(100);
                        MessageBox.Show(Resources.DocumentFormatError, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Reached on every path inside this block, so the progress display is closed after
                // success and after each failure.
                WorkspaceManager.Windows.HideWorkProgress();
            }
        }

        public ProjectDocument GetProjectDocument(TargetMachineModel target)
        {
            // The target must not be null, because its Name is read below.
            if (WorkspaceManager.CurrentWorkspace != null && IsValid && _xdoc != null && _header != null && _header.IsValid)
            {
                // The rule is chosen from the source version, the source target name and the
                // requested target name; a null rule falls through to the conversion error.
                ITargetConversionRule rule = WorkspaceManager.CurrentWorkspace.GetConversionRule(_header.Version, _header.TargetName, target.Name);
                if (rule != null)
                {
                    rule.ConvertDocument(_xdoc);
                    // The header is re-read from the XML the rule has just processed, so the
                    // ProjectDocument gets the post-conversion values; if the header no longer
                    // validates, null is returned after the error message.
                    _header.Update(_xdoc);
                    if (_header.IsValid)
                    {
                        return new ProjectDocument(_header, _xdoc);
                    }
                }
                // Shown only for an invalid header after conversion or a missing rule; an object
                // that was invalid to begin with returns null with no message.
                MessageBox.Show(Resources.DocumentConversionError, _header.SourceFilePath, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Afterwards IsValid is false, the properties return their fallbacks, and
        /// GetProjectDocument returns null silently.
        /// </summary>
        public void Remove()
        {
            _xdoc = null;
            _header = null;
            _machine = null;
        }
    }
}
