/*
 * Models one language's folder of audio messages inside an audio package, located at the package
 * root joined with a name derived from the language. The constructor builds a fixed, positionally
 * indexed list of messages, and most operations walk that list in order, calling the matching
 * per-message method and ticking the owning package's progress once per message. Operations cover
 * refreshing existence, converting waves to PCM, copying between packages or to and from an
 * external directory, filling a combo box, and saving to or loading from XML. The cached existence
 * flag is refreshed only by Update, Convert, CopyToPath and CopyFromPath, and
 * PopulateMessagesCombo relies on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Seal.Logger;
using Seal.Properties;

namespace Seal.Workspace.Audio
{
    public class AudioFolder
    {
        /// <summary>
        /// Cached result of the last directory check; reading Exists does not check the disk again.
        /// </summary>
        private bool _exists;
        public bool Exists
        {
            get { return _exists; }
        }

        ApplicationLanguage _lang;
        public ApplicationLanguage Language
        {
            get { return _lang; }
        }

        /// <summary>
        /// Root of the owning package, or empty once Remove has detached it, in which case combined
        /// paths reduce to Name alone.
        /// </summary>
        public string PackagePath
        {
            get {
                if (_package != null) return _package.RootPath;
                return string.Empty;
            }
        }

        /// <summary>
        /// Subfolder name: the plain audio folder name for the default language, otherwise that
        /// name plus an underscore and the language value, so each language gets its own directory.
        /// </summary>
        public string Name
        {
            get
            {
                if (_lang == ApplicationLanguage.DEFAULT)
                    return AudioManager.AUDIO_FOLDER;
                else
                    return string.Format("{0}_{1}", AudioManager.AUDIO_FOLDER, _lang.ToString());
            }
        }

        string _label;
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        AudioPackage _package;

        public AudioFolder(AudioPackage package, ApplicationLanguage lang, string label)
        {
            _package = package;
            _lang = lang;
            _label = label;

            _messages = new List<AudioMessage>();
            // Indices run continuously over all groups: alarms first, then fast commands, then the
            // welcome, error and confirm messages. For example, with 3 alarms and 2 commands the
            // welcome message gets index 5 and confirm gets 7. ReadXml and CopyFrom match messages
            // by this position.
            int index = 0;
            for (int i = 0; i < AudioManager.MESSAGES_COUNT; i++)
            {
                _messages.Add(new AudioMessage(this, index++, string.Format(Resources.FormatAudioAlarm, i.ToString())));
            }
            for (int i = 0; i < AudioManager.FASTCMDS_COUNT; i++)
            {
                _messages.Add(new AudioMessage(this, index++, string.Format(Resources.FormatAudioCommand, i.ToString())));
            }

            _messages.Add(new AudioMessage(this, index++, Resources.AudioWelcomeMessage));
            _messages.Add(new AudioMessage(this, index++, Resources.AudioErrorMessage));
            _messages.Add(new AudioMessage(this, index++, Resources.AudioConfirmMessage));
        }

        List<AudioMessage> _messages;
        public List<AudioMessage> Messages
        {
            get { return _messages; }
        }

        public override string ToString()
        {
            return Label;
        }

        public void PopulateMessagesCombo(ComboBox ctrl)
        {
            // Uses the cached flag, so Update should run first; only messages whose wave file
            // exists are offered, and an absent folder leaves the combo untouched.
            if (_exists && _messages != null && _messages.Count > 0)
            {
                foreach (var message in _messages)
                {
                    if (message.WaveExists) ctrl.Items.Add(message);
                }
            }
        }

        public void Update()
        {
            _exists = Directory.Exists(Path.Combine(PackagePath, Name));

            // Every message is updated and counted toward progress even when the directory is
            // missing, so the number of ticks equals the message count.
            foreach (var message in _messages)
            {
                _package.IncrementProgress();
                message.Update();
            }
        }

        public void Convert()
        {
            _exists = Directory.Exists(Path.Combine(PackagePath, Name));

            // Unlike Update, nothing is converted or counted when the directory is missing.
            if (_exists)
            {
                foreach (var message in _messages)
                {
                    _package.IncrementProgress();
                    message.ConvertWaveToPcm();
                }
            }
        }

        public void CopyFrom(AudioFolder folder)
        {
            if (folder != null)
            {
                _label = folder.Label;
                _lang = folder.Language;

                // Language was taken from the source just above, so Name here and the directory
                // created below both carry the source folder's language suffix.
                if (Directory.Exists(Path.Combine(folder.PackagePath, Name)))
                {
                    bool error = false;
                    string path = Path.Combine(PackagePath, Name);
                    // A failed creation is reported in a message box and leaves error set, which
                    // skips all message copying.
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
                        // Messages are paired by position; progress ticks for each own message
                        // even when the source has fewer and nothing is copied for it.
                        for (int i = 0; i < _messages.Count; i++)
                        {
                            _package.IncrementProgress();
                            if (i < folder.Messages.Count)
                            {
                                _messages[i].CopyFrom(folder.Messages[i]);
                            }
                        }
                    }
                }
            }
        }

        public void CopyToPath(string path)
        {
            _exists = Directory.Exists(Path.Combine(PackagePath, Name));

            if (_exists)
            {
                bool error = false;
                // Exports into a subfolder of the target named like this folder, creating it if
                // needed, then copies both the wave and PCM file of each message; nothing happens
                // when this folder is absent from the package.
                path = Path.Combine(path, Name);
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
                    foreach (var message in _messages)
                    {
                        _package.IncrementProgress();
                        message.CopyWaveToPath(path);
                        message.CopyPcmToPath(path);
                    }
                }
            }
        }

        //return false if error
        public bool CheckCopyFromPath(string path)
        {
            path = Path.Combine(path, Name);

            // A missing source subfolder counts as failure, and the first message whose wave or
            // PCM check fails stops the scan; when every check passes the result is true.
            if (Directory.Exists(path))
            {
                foreach (var message in _messages)
                {
                    if (!message.CheckCopyWaveFromPath(path) || !message.CheckCopyPcmFromPath(path)) return false;
                }
                
                return true;
            }

            return false;
        }

        public void CopyFromPath(string path)
        {
            path = Path.Combine(path, Name);
            // Here the flag records whether the import source subfolder exists, not the package
            // folder.
            _exists = Directory.Exists(Path.Combine(path));

            if (_exists)
            {
                bool error = false;
                string packagePath = Path.Combine(PackagePath, Name);

                if (!Directory.Exists(packagePath))
                {
                    error = true;
                    try
                    {
                        Directory.CreateDirectory(packagePath);
                        error = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, packagePath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (!error)
                {
                    foreach (var message in _messages)
                    {
                        _package.IncrementProgress();
                        message.CopyWaveFromPath(path);
                        message.CopyPcmFromPath(path);
                    }
                }
            }
        }

        public void ReadXml(XmlNode xml)
        {
            // Label is required: without it the node is logged for debugging and no messages are
            // read. Language is optional and keeps its current value when absent.
            if (xml != null)
            {
                bool error = false;
                XmlElement node = xml as XmlElement;
                XmlAttribute attr = node.Attributes["Label"];
                if (attr != null && attr.Value != null)
                {
                    _label = attr.Value;
                }
                else error = true;

                attr = node.Attributes["Language"];
                if (attr != null && attr.Value != null)
                {
                    _lang = DataHelper.ParseApplicationLanguage(attr.Value);
                }

                if (error)
                {
                    LogHelper.Message.AddDebug(string.Format("Audio: XML TAG {0}", xml.OuterXml));
                }
                else
                {
                    XmlNodeList list;
                    // Only the first MESSAGES element is used; its MESSAGE children are applied in
                    // order to messages by position, other child names are ignored, and children
                    // beyond the list are logged at INFO level.
                    list = node.GetElementsByTagName("MESSAGES");
                    if (list != null && list[0] != null)
                    {
                        int i = 0;
                        foreach (XmlNode child in list[0].ChildNodes)
                        {
                            if (child.Name == "MESSAGE")
                            {
                                if (i < _messages.Count)
                                {
                                    _messages[i++].ReadXml(child);
                                }
                                else LogHelper.Message.AddItem(LogLevel.INFO, LogFacility.GENERIC, string.Format("Audio: Unknown Message {0}", i.ToString()));
                            }
                        }
                    }
                }
            }
        }

        public void WriteToXml(XmlNode xml)
        {
            // Builds a FOLDER element in the shape ReadXml reads: Label only when set, Language
            // always, and a MESSAGES child that each message fills; the element is attached to the
            // parent only once complete.
            if (xml != null)
            {
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlElement folderNode = xmlDoc.CreateElement("FOLDER");
                XmlNode node = folderNode;
                XmlAttribute attr;

                if (_label != null)
                {
                    attr = xmlDoc.CreateAttribute("Label");
                    attr.Value = _label;
                    folderNode.Attributes.Append(attr);
                }

                attr = xmlDoc.CreateAttribute("Language");
                attr.Value = _lang.ToString();
                folderNode.Attributes.Append(attr);

                //messages
                if (_messages.Count > 0)
                {
                    XmlElement messagesNode = xmlDoc.CreateElement("MESSAGES");
                    node.AppendChild(messagesNode);

                    foreach (var message in _messages)
                    {
                        message.WriteToXml(messagesNode);
                    }
                }

                xml.AppendChild(node);
            }
        }

        public void Remove()
        {
            // Detaches the folder from its package and removes each message; afterwards Messages
            // returns null.
            _package = null;
            _exists = false;
            _lang = ApplicationLanguage.DEFAULT;
            _label = null;

            if (_messages != null)
            {
                foreach (var message in _messages)
                {
                    message.Remove();
                }

                _messages = null;
            }
        }
    }
}
