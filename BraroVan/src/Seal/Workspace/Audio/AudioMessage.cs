/*
 * Holds one indexed voice message inside a language folder: its label and text, and whether
 * "<index>.wav" and "<index>.pcm" exist under PackagePath/Folder. The two existence flags are
 * refreshed by Update and by every copy or convert call, which set them from the disk or from the
 * result of the copy. ConvertWaveToPcm streams the WAV file in 1024-byte blocks through
 * chunkConvert, which turns 16-bit samples into 12-bit values offset by 32768. ReadXml and
 * WriteToXml exchange only the Label and Text attributes of a MESSAGE element; the files
 * themselves move through the copy methods.
 */
using System;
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
    public class AudioMessage
    {
        AudioFolder _folder;
        /// <summary>
        /// -1 marks a message cleared by Remove.
        /// </summary>
        int _idx = -1;
        bool _existsWAV = false;
        bool _existsPCM = false;
        string _label;
        string _text;

        //the WAV file exists
        public bool WaveExists
        {
            get { return _existsWAV; }
        }

        //the PCM file exists
        public bool PcmExists
        {
            get { return _existsPCM; }
        }

        //Index of the message
        public int Index
        {
            get { return _idx; }
            set { _idx = value; }
        }

        //Label of the voice message
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        //Path of the package
        public string PackagePath
        {
            // Both paths fall back to the empty string once Remove has cleared the folder, so
            // combined paths then point relative to the current directory.
            get { return _folder != null ? _folder.PackagePath : string.Empty; }
        }

        //Language folder
        public string Folder
        {
            get { return _folder != null ? _folder.Name : string.Empty; }
        }

        //Name of the message
        public string PcmName
        {
            // File names depend only on the index; for example, index 5 gives "5.pcm", "5.wav" and
            // "5.bak".
            get { return string.Format("{0}.pcm", _idx.ToString()); }
        }

        public string WaveName
        {
            get { return string.Format("{0}.wav", _idx.ToString()); }
        }

        public string WaveBackupName
        {
            get { return string.Format("{0}.bak", _idx.ToString()); }
        }

        public AudioMessage(AudioFolder folder, int idx, string label)
        {
            _folder = folder;
            _label = label;
            // Text starts equal to the label, and ReadXml can override it later.
            _text = label;
            _idx = idx;
        }

        public override string ToString()
        {
            // This is what a combo box shows: the text when it is non-empty, otherwise the label.
            return _text != null && _text != string.Empty ? _text : _label;
        }

        //Update the file information from disk path
        public bool Update()
        {
            _existsPCM = File.Exists(Path.Combine(this.PackagePath, this.Folder, this.PcmName));
            _existsWAV = File.Exists(Path.Combine(PackagePath, Folder, WaveName));
            // Only the WAV flag is returned; the PCM flag is stored but is not part of the result.
            return _existsWAV;
        }

        public void CopyFrom(AudioMessage message)
        {
            // Label and text are always taken from the source message; the files are copied only
            // when they exist at the source. A missing source file leaves the flag unchanged, and
            // a failed copy sets it false.
            if (message != null)
            {
                _label = message.Label;
                _text = message.Text;

                string sourceWav = Path.Combine(message.PackagePath, message.Folder, message.WaveName);
                if (File.Exists(sourceWav))
                {
                    bool error = true;
                    string targetWav = Path.Combine(PackagePath, Folder, WaveName);
                    try
                    {
                        File.Copy(sourceWav, targetWav, true);
                        error = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, sourceWav, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    _existsWAV = !error;
                }

                string sourcePcm = Path.Combine(message.PackagePath, message.Folder, message.PcmName);
                if (File.Exists(sourcePcm))
                {
                    bool error = true;
                    string targetPcm = Path.Combine(PackagePath, Folder, PcmName);
                    try
                    {
                        File.Copy(sourcePcm, targetPcm, true);
                        error = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, sourcePcm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    _existsPCM = !error;
                }
            }
        }

        //Convert WAV to PCM, returns true if sucessful
        public bool ConvertWaveToPcm()
        {
            bool toReturn = false;

            string waveFile = Path.Combine(PackagePath, Folder, WaveName);
            string pcmFile = Path.Combine(PackagePath, Folder, PcmName);

            if (waveFile != null && pcmFile != null)
            {
                // The WAV flag is refreshed from the disk, so a missing source is recorded even
                // when nothing is converted.
                _existsWAV = File.Exists(waveFile);
                if (_existsWAV)
                {
                    try
                    {
                        // FileMode.Create truncates any existing PCM file, so a failed run can
                        // leave a partial or empty file behind.
                        using (FileStream dest = new FileStream(pcmFile, FileMode.Create, FileAccess.ReadWrite))
                        {
                            using (BinaryWriter w = new BinaryWriter(dest))
                            {
                                using (BinaryReader r = new BinaryReader(File.Open(waveFile, FileMode.Open)))
                                {
                                    // The file is read in 1024-byte blocks; the loop ends when
                                    // ReadBytes returns an empty array at end of file.
                                    byte[] bytes = r.ReadBytes(1024);
                                    while (bytes.Length != 0)
                                    {
                                        chunkConvert(w, bytes, bytes.Length);
                                        bytes = r.ReadBytes(1024);
                                    }
                                }
                                w.Close();
                                // True only after every block has been written; any exception is
                                // swallowed and leaves the result false.
                                toReturn = true;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                //check the pcm file result
                _existsPCM = File.Exists(pcmFile);
            }

            return toReturn;
        }

        public bool CopyWaveToPath(string path)
        {
            bool toReturn = false;
            string waveFile = Path.Combine(PackagePath, Folder, WaveName);
            _existsWAV = File.Exists(waveFile);
            if (_existsWAV)
            {
                // The copy lands directly under the given path with the same file name, and any
                // file of that name is overwritten.
                string destFile = Path.Combine(path, WaveName);
                try
                {
                    File.Copy(waveFile, destFile, true);
                    toReturn = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, waveFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return toReturn;
        }

        public bool CopyPcmToPath(string path)
        {
            bool toReturn = false;
            string pcmFile = Path.Combine(PackagePath, Folder, PcmName);
            _existsPCM = File.Exists(pcmFile);
            if (_existsPCM)
            {
                string destFile = Path.Combine(path, PcmName);
                try
                {
                    File.Copy(pcmFile, destFile, true);
                    toReturn = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, pcmFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Only checks that the file exists; it does not check that the file can be read or is
        /// valid.
        /// </summary>
        public bool CheckCopyWaveFromPath(string path)
        {
            string waveFile = Path.Combine(path, WaveName);
            return File.Exists(waveFile);
        }

        public void CopyWaveFromPath(string path)
        {
            string sourceWav = Path.Combine(path, WaveName);
            // A missing source sets the flag false even if the package still holds an older file.
            _existsWAV = File.Exists(sourceWav);
            if (_existsWAV)
            {
                bool error = true;
                string targetWav = Path.Combine(PackagePath, Folder, WaveName);
                try
                {
                    File.Copy(sourceWav, targetWav, true);
                    error = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, sourceWav, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                _existsWAV = !error;
            }
        }

        public bool CheckCopyPcmFromPath(string path)
        {
            string pcmFile = Path.Combine(path, PcmName);
            return File.Exists(pcmFile);
        }

        public void CopyPcmFromPath(string path)
        {
            string sourcePcm = Path.Combine(path, PcmName);
            _existsPCM = File.Exists(sourcePcm);
            if (_existsPCM)
            {
                bool error = true;
                string targetPcm = Path.Combine(PackagePath, Folder, PcmName);
                try
                {
                    File.Copy(sourcePcm, targetPcm, true);
                    error = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, sourcePcm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                _existsPCM = !error;
            }
        }

        public void ReadXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlNode node = xml;
                XmlElement elem = node as XmlElement;

                // Only the Text attribute is read; the label keeps the value given to the
                // constructor.
                XmlAttribute attr = elem.Attributes["Text"];
                if (attr != null && attr.Value != null) _text = attr.Value;
            }
        }

        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;

                // Label and Text are written only when they are not null; ReadXml reads back only
                // Text.
                XmlElement elem = doc.CreateElement("MESSAGE");
                XmlNode node = elem;

                XmlAttribute attr;
                if (_label != null)
                {
                    attr = doc.CreateAttribute("Label");
                    attr.Value = _label;
                    elem.Attributes.Append(attr);
                }
                if (_text != null)
                {
                    attr = doc.CreateAttribute("Text");
                    attr.Value = _text;
                    elem.Attributes.Append(attr);
                }

                xml.AppendChild(node);
            }
        }

        public void Remove()
        {
            _folder = null;
            _existsWAV = false;
            _existsPCM = false;
            _idx = -1;
            _label = null;
        }

        /// <summary>
        /// Converts one block into little-endian 16-bit values. The first "data" tag found in the
        /// block sets the start; without a tag the whole block is treated as samples.
        /// </summary>
        void chunkConvert(BinaryWriter w, byte[] chunk, int len)
        {
            int iChunk = 0, offs = 0, index = 0;
            uint val;
            byte[] destData = new byte[len];

            index = 0;
            while (index < len - 3)
            {
                if (chunk[index] == 'd' && chunk[index + 1] == 'a' && chunk[index + 2] == 't' && chunk[index + 3] == 'a')
                {
                    // Conversion starts at the byte right after the four tag bytes; everything
                    // before it in the block is dropped.
                    iChunk = index + 4;
                    break;
                }
                index++;
            }

            while (iChunk < len)
            {
                val = chunk[iChunk++];
                // Two bytes form one little-endian sample; a lone last byte is used as a low byte
                // only. For example, 0x34 then 0x12 gives 0x1234, then (0x1234 + 0x8000) >> 4 =
                // 0x923, written as 0x23, 0x09.
                if (iChunk < len) val += (uint)chunk[iChunk++] << 8;

                // Offsets the value by 32768, wraps it to 16 bits and keeps the top 12 bits. For
                // example 0x0000 gives 0x800 and 0xFFFF gives 0x7FFF >> 4 = 0x7FF. Only unsigned
                // 0x0000–0xFFFF are valid inputs.
                val = ((val + 32768) & 0xFFFF) >> 4;
                destData[offs++] = (byte)(val & 0xff);
                // destData has the full block length; only the converted bytes are written out.
                if (offs < len) destData[offs++] = (byte)((val >> 8) & 0xff);

            }

            w.Write(destData, 0, offs);
        }

    }
}
