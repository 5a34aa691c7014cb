/*
 * Lets the user edit the text of one notify message in a project document and preview a matching
 * audio clip. Either constructor fills the form from the message, sizes the window to the target's
 * maximum message length and, when audio messages are enabled, looks up a clip by application
 * language and message index. The text is checked on every change and when focus leaves the box.
 * Apply records a workspace context, then writes the text back to the message, or offers to repair
 * invalid text. While a clip plays, Apply, Cancel and closing the form are all blocked until a
 * timer countdown or Stop ends playback.
 */
using System;
using System.IO;
using System.Media;
using System.Windows.Forms;

using Seal;
using Seal.Document;
using Seal.Document.Data;
using Seal.Document.Application;
using Seal.Workspace;
using Seal.Workspace.Audio;
using Seal.Properties;

namespace Seal.Windows.Edit
{
    public partial class EventMessageDataForm : Form
    {
        /// <summary>
        /// Builds the form from block event data, with its title taken from the data's short
        /// description.
        /// </summary>
        public EventMessageDataForm(ProjectDocument
            doc, BlockEventMessageData data)
        {
            InitializeComponent();
            _document = doc;

            // When data or its message is null, the designer defaults stay, and Apply later closes
            // the form without writing anything because _message is null.
            if (data != null && data.NotifyMessage != null)
            {
                _message = data.NotifyMessage;

                _label = data.Label;

                // Dynamic width to fit the message length
                int width = (_document.Target.MAX_MESSAGE_LENGTH + 9) * 6 + 42;
                // The width grows with the target limit but never drops below 406. With a limit of
                // 31, (31+9)*6+42 = 282, so 406 is used; with 70, 79*6+42 = 516.
                if (width > 406)
                    this.Width = width;
                else
                    this.Width = 406;

                textBoxLabel.Text = _label;

                this.Text = data.ShortDescription;

                // When audio messages are disabled, _audio stays null, so the else branch below
                // leaves every audio control disabled.
                if (WorkspaceManager.Windows.IsAudioMessageEnabled)
                    _audio = WorkspaceManager.Audio.GetAudioMessage(_document.ApplicationSettings.Language, _message.Index);

                if (_audio != null)
                {
                    // Default audio id should be grabbed from current language settings.
                    string waveFullName = Path.Combine(_audio.PackagePath, _audio.Folder, _audio.WaveName);

                    // A player exists only when a clip was found; the play handler checks for it
                    // before use.
                    _player = new SoundPlayer();
                    _player.SoundLocation = waveFullName;

                    labelAudio.Enabled = true;
                    // The clip's text is shown when it has one; otherwise its label is used.
                    if (_audio.Text != null)
                        textBoxAudioText.Text = _audio.Text;
                    else
                        textBoxAudioText.Text = _audio.Label;
                    textBoxAudioText.Enabled = true;
                    buttonAudioPlay.Enabled = true;
                    buttonAudioStop.Enabled = true;
                }
                else
                {
                    labelAudio.Enabled = false;
                    textBoxAudioText.Text = null;
                    textBoxAudioText.Enabled = false;
                    buttonAudioPlay.Enabled = false;
                    buttonAudioStop.Enabled = false;
                }

                groupBoxMessage.Text = string.Format(Resources.FormatEventMessageLengthText, _message.Index, _document.Target.MAX_MESSAGE_LENGTH.ToString());

                // Assigning Text raises TextChanged, which runs validateMessage, so the error icon
                // reflects the stored text as soon as the form opens; _document must already be
                // set for that. MaxLength only caps typed characters, separately from the UTF-8
                // length check.
                textBoxMessage.MaxLength = _document.Target.MAX_MESSAGE_LENGTH;
                textBoxMessage.Text = _message.Text;
            }
        }

        /// <summary>
        /// Same setup as the other constructor, but from a bare message, with the title taken from
        /// its description.
        /// </summary>
        public EventMessageDataForm(ProjectDocument doc, NotifyMessage message)
        {
            InitializeComponent();
            _document = doc;

            if (message != null)
            {
                _message = message;

                _label = _message.Label;

                // Dynamic width to fit the message length
                int width = (_document.Target.MAX_MESSAGE_LENGTH + 9) * 6 + 42;
                if (width > 406)
                    Width = width;
                else
                    Width = 406;

                textBoxLabel.Text = _label;

                this.Text = _message.Description;

                if (WorkspaceManager.Windows.IsAudioMessageEnabled)
                    _audio = WorkspaceManager.Audio.GetAudioMessage(_document.ApplicationSettings.Language, _message.Index);

                if (_audio != null)
                {
                    // Default audio id should be grabbed from current language settings.
                    string waveFullName = Path.Combine(_audio.PackagePath, _audio.Folder, _audio.WaveName);

                    _player = new SoundPlayer();
                    _player.SoundLocation = waveFullName;

                    labelAudio.Enabled = true;
                    if (_audio.Text != null)
                        textBoxAudioText.Text = _audio.Text;
                    else
                        textBoxAudioText.Text = _audio.Label;
                    textBoxAudioText.Enabled = true;
                    buttonAudioPlay.Enabled = true;
                    buttonAudioStop.Enabled = true;
                }
                else
                {
                    labelAudio.Enabled = false;
                    textBoxAudioText.Text = null;
                    textBoxAudioText.Enabled = false;
                    buttonAudioPlay.Enabled = false;
                    buttonAudioStop.Enabled = false;
                }

                groupBoxMessage.Text = string.Format(Resources.FormatEventMessageLengthText, _message.Index, _document.Target.MAX_MESSAGE_LENGTH.ToString());

                textBoxMessage.MaxLength = _document.Target.MAX_MESSAGE_LENGTH;
                textBoxMessage.Text = _message.Text;
            }
        }

        #region Private Members

        private ProjectDocument _document;
        private string _label;
        private string _description;
        private NotifyMessage _message;
        private AudioMessage _audio;

        private int _timeoutCounter;
        /// <summary>
        /// With the designer's 500 ms timer interval, 20 ticks stop playback after about 10
        /// seconds.
        /// </summary>
        private int TIMEOUT_COUNT = 20;
        /// <summary>
        /// While true, Apply and Cancel return at once and FormClosing cancels the close.
        /// </summary>
        private bool _isPlaying;
        private SoundPlayer _player;

        #endregion

        #region Audio

        private void buttonAudioPlay_Click(object sender, EventArgs e)
        {
            if (!_isPlaying && _player != null && _player.SoundLocation != null)
            {
                if (_audio == null)
                    return;

                bool isValid = false;
                try
                {
                    // SoundPlayer loads the wave file here; a missing or unreadable file throws,
                    // and the error is shown with the file path as caption, leaving the state
                    // unchanged.
                    _player.Play();
                    isValid = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _player.SoundLocation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if(isValid)
                {
                    _isPlaying = true;
                    // Starts the countdown that timerProgress_Tick decrements.
                    _timeoutCounter = TIMEOUT_COUNT;

                    buttonAudioPlay.Enabled = false;
                    buttonAudioStop.Enabled = true;

                    timerProgress.Start();
                }
            }
        }

        private void buttonAudioStop_Click(object sender, EventArgs e)
        {
            stopPlay();
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            // Counting from 20, the twentieth tick reaches 0 and calls stopPlay; a counter already
            // at 0 is left alone.
            if (_timeoutCounter != 0)
            {
                _timeoutCounter--;
                if (_timeoutCounter == 0)
                    stopPlay();
            }
        }

        private void stopPlay()
        {
            //Stop playing
            if (_isPlaying)
            {
                // stopPlay does nothing unless playing, so the Stop button and the timer can both
                // reach it without side effects.
                _isPlaying = false;

                timerProgress.Stop();

                if (_player != null)
                    _player.Stop();

                _timeoutCounter = 0;

                buttonAudioPlay.Enabled = true;
                buttonAudioStop.Enabled = true;
            }
        }

        #endregion

        // Turn off and dispose the media player
        private void EventMessageDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed only follows a FormClosing that was not cancelled, and FormClosing
            // cancels while playing, so the player is idle when disposed.
            if (_player != null)
            {
                _player.Dispose();
                _player = null;
            }
        }

        #region Form

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (_isPlaying) return;

            // Clearing the fields means the message is never written on Cancel.
            _label = null;
            _message = null;
            _document = null;

            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_isPlaying) return;

            if (validateMessage())
            {
                if (_message != null && _document != null)
                {
                    // Save context before doing changes
                    WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration, _label));

                    // Only the text is written back; the label and index are untouched.
                    _message.Text = textBoxMessage.Text;

                    _label = null;
                    _message = null;
                    _document = null;
                }

                // Closes even when there was no message to update.
                Close();
            }
            else
            {
                if (_message != null && _document != null)
                {
                    // The checks are repeated in validateMessage's order so the prompt matches the
                    // error shown. Answering Yes in either branch replaces the text with a
                    // truncated, XML-safe version, which raises TextChanged and revalidates. The
                    // form stays open, so Apply must be pressed again.
                    if (!DataHelper.ValidateUTF8String(textBoxMessage.Text, _document.Target.MAX_MESSAGE_LENGTH))
                    {
                        if (MessageBox.Show(Resources.TruncateUTF8LengthAsk, _message.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                            textBoxMessage.Text = DataHelper.SafeXMLString(DataHelper.TrucateUTF8String(textBoxMessage.Text, _document.Target.MAX_MESSAGE_LENGTH));
                    }
                    else if (!DataHelper.IsSafeXMLString(textBoxMessage.Text))
                    {
                        if (MessageBox.Show(Resources.RemoveInvalidCharactersAsk, _message.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                            textBoxMessage.Text = DataHelper.SafeXMLString(DataHelper.TrucateUTF8String(textBoxMessage.Text, _document.Target.MAX_MESSAGE_LENGTH));
                    }
                }
            }
        }

        private void textBoxMessage_TextChanged(object sender, EventArgs e)
        {
            validateMessage();
        }

        private void textBoxMessage_Leave(object sender, EventArgs e)
        {
            validateMessage();
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the help id built from the form name is printed to the console.
            if (WorkspaceManager.DEF_ASSERT_MODE)
                Console.WriteLine("IDH_" + this.Name.ToUpper());

            WorkspaceManager.ShowHelp(this, "1301");
        }

        private void EventMessageDataForm_Shown(object sender, EventArgs e)
        {
            // Shown fires after the first display, so the caret lands in the message box ready for
            // typing.
            textBoxMessage.Focus();
        }

        private void EventMessageDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every close, the title-bar button included, while a clip plays.
            e.Cancel = _isPlaying;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Returns true only if both checks pass; the first failing check sets its error text, so
        /// only one error shows at a time, and passing clears the icon.
        /// </summary>
        private bool validateMessage()
        {
            bool isValid = true;

            // Compare the UTF8 strings.
            if (!DataHelper.ValidateUTF8String(textBoxMessage.Text, _document.Target.MAX_MESSAGE_LENGTH))
            {
                errorProviderValidate.SetError(textBoxMessage, Seal.Properties.Resources.InvalidUTF8Length);
                isValid = false;
            }
            else if (!DataHelper.IsSafeXMLString(textBoxMessage.Text))
            {
                errorProviderValidate.SetError(textBoxMessage, Seal.Properties.Resources.InvalidFormatError);
                isValid = false;
            }
            else
                errorProviderValidate.SetError(textBoxMessage, string.Empty);

            return isValid;
        }

        #endregion

    }
}
