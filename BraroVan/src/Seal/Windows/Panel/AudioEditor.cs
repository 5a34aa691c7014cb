/*
 * Edits the workspace's audio package: the user picks a folder and a message, plays its wave file,
 * records a replacement from a chosen microphone, and edits the message text and the package
 * label. State lives in the fields at the end of the class: the three selection indexes decide
 * through updateAudio which audio buttons are enabled, while _isPlaying and _isRecording keep play
 * and record from overlapping. Starting either one sets _timeoutCounter and starts the timer, and
 * the timer or a Stop button then calls stopPlay or stopRecord, which restore the buttons. Toolbar
 * operations lock the package controls, and the audio manager's batch-complete event reloads them.
 */
using System;
using System.Windows.Forms;
using System.Media;
using NAudio.Wave;
using System.IO;
using VoiceRecorder.Audio;
using Seal.Workspace;
using Seal.Workspace.Audio;

namespace Seal.Windows.Panel
{
    public partial class AudioEditor : Form
    {
        #region Editor Panel Controler Functions

        /// <summary>
        /// Creates the player and recorder before any handler can use them, starts with every audio
        /// button off, and subscribes to the audio manager's batch event, which FormClosed removes
        /// again.
        /// </summary>
        public AudioEditor()
        {
            InitializeComponent();

            _player = new SoundPlayer();
            _recorder = new AudioRecorder();

            audioAllDisable();

            updateMicrophonesList();

            WorkspaceManager.Audio.BatchCompleteEvent += new AudioManagerBatchCompleteEventHandler(audioManager_BatchCompleteEventHandler);

            // updateForm(true) selects folder 0, but _selectedFolder already holds the enum's zero
            // value, so the folder handler sees no change and skips loading; updateForm therefore
            // calls updateFolder itself.
            updateForm(true);
        }

        /// <summary>
        /// Runs when the audio manager reports a finished batch, reloading the package label,
        /// folders and messages and re-enabling the controls locked by updateForm(false).
        /// </summary>
        private void audioManager_BatchCompleteEventHandler(object sender, EventArgs e)
	    {
            updateForm(true);
        }
        
        /// <summary>
        /// While playing or recording, closing is refused, so the user must press Stop or wait for
        /// the timer countdown to end it.
        /// </summary>
        private void AudioEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = _isPlaying || _isRecording;
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method; without this the manager's event would keep calling into a closed form.
        /// </summary>
        private void AudioEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            WorkspaceManager.Audio.BatchCompleteEvent -= new AudioManagerBatchCompleteEventHandler(audioManager_BatchCompleteEventHandler);

            if(_player != null)
            {
                _player.Dispose();
                _player = null;
            }

            if(_recorder != null)
            {
                _recorder = null;
            }
        }
        #endregion //Editor Panel Controler Functions

        #region Menu Click Event Handlers

        /// <summary>
        /// Each of the four toolbar handlers runs a dialog and, on a true result, calls
        /// updateForm(false) to lock the package name, folder and message selectors; only
        /// updateForm(true), from the constructor or the batch handler, unlocks them.
        /// </summary>
        private void toolStripButtonReset_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.Windows.AudioResetDialog())
            {
                updateForm(false);
            }
        }

        private void toolStripButtonImport_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.Windows.AudioImportDialog())
            {
                updateForm(false);
            }
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.Windows.AudioExportDialog())
            {
                updateForm(false);
            }
        }

        private void toolStripButtonConvert_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.Windows.AudioConvertDialog())
            {
                updateForm(false);
            }
        }
        #endregion //Menu Click Event Handlers

        #region Group Editor Click Event Handlers

        /// <summary>
        /// The combo's index is cast straight to ApplicationLanguage, so the folder list must be in
        /// enum order; playback stops first so the sound never belongs to a message no longer
        /// shown.
        /// </summary>
        private void comboBoxFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cBox = (ComboBox)sender;

            stopPlay();

            if (_selectedFolder != (ApplicationLanguage)cBox.SelectedIndex)
            {
                _selectedFolder = (ApplicationLanguage)cBox.SelectedIndex;

                //Prevent writing of last selection onto a different audio group
                textBoxMessageText.Text = null;

                updateFolder();
            }
        }

        /// <summary>
        /// _selectedMessage mirrors the combo's index and is -1 when nothing is selected; a null
        /// item turns off text editing, and updateAudio then picks the button set from the new
        /// index.
        /// </summary>
        private void comboBoxMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cBox = (ComboBox)sender;

            stopPlay();

            if (_selectedMessage != cBox.SelectedIndex)
            {
                _selectedMessage = cBox.SelectedIndex;

                AudioMessage message = (AudioMessage)comboBoxMessages.SelectedItem;

                if (message != null)
                {
                    labelText.Enabled = true;
                    textBoxMessageText.Enabled = true;
                    textBoxMessageText.Text = message.Text;

                    labelMessageDescription.Text = message.Label;
                    labelMessageDescription.Visible = true;
                }
                else
                {
                    labelMessageDescription.Visible = false;
                    labelText.Enabled = false;
                    textBoxMessageText.Enabled = false;
                    textBoxMessageText.Text = null;
                }

                updateAudio();
            }
        }

        /// <summary>
        /// Entering the text box turns on its APPLY button; the click handler turns it off again
        /// whether or not anything was saved.
        /// </summary>
        private void textBoxMessageText_Enter(object sender, EventArgs e)
        {
            buttonSaveMessageText.Enabled = true;
        }

        private void textBoxMessageText_Leave(object sender, EventArgs e)
        {
            AudioMessage message = (AudioMessage)comboBoxMessages.SelectedItem; 

            if (message != null)
            {
                buttonSaveMessageText.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the text only when it differs from the message's current text, then reloads the
        /// combo so the item shows the new text.
        /// </summary>
        private void buttonSaveMessageText_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            AudioMessage message = (AudioMessage)comboBoxMessages.SelectedItem;

            if (message != null && message.Text != textBoxMessageText.Text)
            {
                message.Text = textBoxMessageText.Text;
                updateMessages();
            }

            button.Enabled = false;
        }
        #endregion //Group Editor Click Event Handlers

        #region Package Click Event Handlers

        private void textBoxPackage_Enter(object sender, EventArgs e)
        {
            buttonSavePackageName.Enabled = true;
        }

        private void textBoxPackage_Leave(object sender, EventArgs e)
        {
            if (WorkspaceManager.Audio.Label != textBoxPackage.Text)
            {
                buttonSavePackageName.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the text box into the package label with no comparison; the box's MaxLength
        /// limits it to 16 characters.
        /// </summary>
        private void buttonSavePackageName_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            WorkspaceManager.Audio.Label = textBoxPackage.Text;
          
            button.Enabled = false;
        }

        #endregion //Package Click Event Handlers

        #region Microphone Click Event Handlers

        /// <summary>
        /// Resets the microphone to -1 and refreshes the buttons before rebuilding the list,
        /// because clearing the items leaves the combo with no selection and recording must stay
        /// off until a device is picked again.
        /// </summary>
        private void buttonRefreshMicrophone_Click(object sender, EventArgs e)
        {
            _selectedMicrophone = -1;
            updateAudio();

            updateMicrophonesList();
        }

        /// <summary>
        /// The selected index is later passed to BeginMonitoring as the device number, which holds
        /// because updateMicrophonesList adds devices in order 0 to DeviceCount-1.
        /// </summary>
        private void comboBoxMicrophone_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cBox = (ComboBox)sender;

            if (_selectedMicrophone != cBox.SelectedIndex)
            {
                _selectedMicrophone = cBox.SelectedIndex;
                updateAudio();
            }
        }
        #endregion //Microphone Click Event Handlers

        #region AudioPlayer Event Handlers
   
        /// <summary>
        /// Refused while anything plays or records; the wave path is package path, then folder,
        /// then wave name.
        /// </summary>
        private void buttonAudioPlay_Click(object sender, EventArgs e)
        {
            if(_isRecording == false && _isPlaying == false && _player != null)
            {
                AudioMessage message = (AudioMessage)comboBoxMessages.SelectedItem;

                if (message != null)
                {
                    bool audioPlayed = false;
                    String waveFile = Path.Combine(message.PackagePath, message.Folder, message.WaveName);

                    _player.SoundLocation = waveFile;

                    try
                    {
                        // SoundPlayer reports no end of playback, so the flag set below stays true
                        // until the Stop button or the timer countdown clears it; a load failure
                        // such as a missing file is shown as a message box and leaves the state
                        // untouched.
                        _player.Play();
                        audioPlayed = true;
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(Ex.Message, waveFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (audioPlayed == true)
                    {
                        _isPlaying = true;
                        _timeoutCounter = TIMEOUT_COUNT;

                        audioPlayStart();
                        
                        timerProgress.Start();
                    }
                }
            }
        }

        private void buttonAudioStop_Click(object sender, EventArgs e)
        {
            stopPlay();
        }
        #endregion //AudioPlayer Event Handlers

        #region AudioRecorder Event Handlers

        /// <summary>
        /// Recording goes in two stages, monitoring the selected device and then writing to the
        /// message's wave file, and the form state changes only when both succeed.
        /// </summary>
        private void buttonAudioRecordStart_Click(object sender, EventArgs e)
        {
            if (_isRecording == false && _isPlaying == false && _recorder != null)
            {
                AudioMessage message = (AudioMessage)comboBoxMessages.SelectedItem;

                if (message != null)
                {
                    bool isMonitoring = false;
                    bool isRecording = false;

                    String waveFile = Path.Combine(message.PackagePath, message.Folder, message.WaveName);

                    try
                    {
                        _recorder.BeginMonitoring(_selectedMicrophone);
                        isMonitoring = true;
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(Ex.Message, waveFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (isMonitoring == true)
                    {
                        try
                        {
                            _recorder.BeginRecording(waveFile);
                            isRecording = true;
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show(Ex.Message, waveFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    if (isRecording == true)
                    {
                        _isRecording = true;
                        _timeoutCounter = TIMEOUT_COUNT;

                        audioRecordStart();

                        timerProgress.Start();
                    }
                }
            }
        }

        private void buttonAudioRecordStop_Click(object sender, EventArgs e)
        {
            stopRecord();
        }
        #endregion //AudioRecorder Event Handlers

        #region Global AudioManager Functions

        /// <summary>
        /// Fires every 500 ms. The counter starts at 20, so any session ends after 10 seconds;
        /// while recording, the bar reads 100 - counter*5, e.g. 5 after the first tick (counter 19)
        /// and 100 at zero. At zero both stop methods are called, and each does nothing unless its
        /// own flag is set.
        /// </summary>
        private void timerProgress_Tick(object sender, EventArgs e)
        {
            if (_timeoutCounter != 0)
            {
                _timeoutCounter--;

                if (_isRecording == true)
                {
                    progressBarRecorder.Value = 100 - (_timeoutCounter * 5);
                }

                if (_timeoutCounter == 0)
                {
                    stopPlay();
                    stopRecord();
                }
            }
        }

        /// <summary>
        /// Pushes the audio messages to the project before closing; if FormClosing cancels because
        /// audio is busy, the update has already run.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.UpdateProjectAudioMessages();
            this.Close();
        }

        /// <summary>
        /// Does nothing unless playing; clears the flag and counter, stops timer and player, then
        /// restores the buttons for the current selection.
        /// </summary>
        private void stopPlay()
        {
            if(_isPlaying == true)
            {
                _isPlaying = false;
                _timeoutCounter = 0;

                timerProgress.Stop();

                if (_player != null)
                {
                    _player.Stop();
                }

                updateAudio();
            }
        }

        /// <summary>
        /// After recording, focus moves to the text box so its Enter event enables APPLY for
        /// labelling the new recording.
        /// </summary>
        private void stopRecord()
        {
            if (_isRecording == true)
            {
                _isRecording = false;
                _timeoutCounter = 0;

                if (_recorder != null)
                {
                    _recorder.Stop();
                }

                timerProgress.Stop();

                updateAudio();

                textBoxMessageText.Focus();
            }
        }

        /// <summary>
        /// Item positions equal WaveIn device numbers, which the microphone index depends on.
        /// </summary>
        private void updateMicrophonesList()
        {
            comboBoxMicrophone.Items.Clear();

            for (int x = 0; x < WaveIn.DeviceCount; x++)
            {
                comboBoxMicrophone.Items.Add(WaveIn.GetCapabilities(x).ProductName);
            }
        }
        #endregion //Global AudioManager Functions

        #region Context Switch Functions

        /// <summary>
        /// With true, reloads the label (disabled when no edit package exists), fills the folders
        /// and selects the first; with false, only locks the package, folder and message controls.
        /// </summary>
        private void updateForm(bool enable)
        {
            if (enable == true)
            {
                if (WorkspaceManager.Audio.ExistsEditPackage)
                {
                    textBoxPackage.Enabled = true;
                    textBoxPackage.Text = WorkspaceManager.Audio.Label;
                }
                else
                {
                    textBoxPackage.Enabled = false;
                    textBoxPackage.Text = null;
                }

                WorkspaceManager.Audio.PopulateFoldersCombo(comboBoxFolder);

                if (comboBoxFolder.Items.Count > 0)
                {
                    comboBoxFolder.Enabled = true;
                    comboBoxFolder.SelectedIndex = 0;

                    updateFolder();
                }
                else
                {
                    comboBoxFolder.Enabled = false;
                }

                updateAudio();
            }
            else
            {
                textBoxPackage.Enabled = false;
                comboBoxFolder.Enabled = false;
                comboBoxMessages.Enabled = false;
            }
        }

        private void updateFolder()
        {
            WorkspaceManager.Audio.PopulateMessagesCombo(comboBoxMessages, _selectedFolder);
        }

        /// <summary>
        /// Reloading the combo can drop its selection, so the stored index is set back; this keeps
        /// the same message only if the reload keeps the item order.
        /// </summary>
        private void updateMessages()
        {
            WorkspaceManager.Audio.PopulateMessagesCombo(comboBoxMessages,_selectedFolder);
            comboBoxMessages.SelectedIndex = _selectedMessage;
        }

        /// <summary>
        /// Microphone and message both chosen enables everything; a message alone allows only play;
        /// without a message, everything is off, even when a microphone is chosen.
        /// </summary>
        private void updateAudio()
        {
            if(_selectedMicrophone != -1 && _selectedMessage != -1)
            { 
                audioAllEnable();
            }
            else
            {
                if (_selectedMessage != -1)
                { 
                    audioPlayEnable();
                }
                else
                {
                    audioAllDisable();
                }
            }
        }

        /// <summary>
        /// Leaves the microphone controls usable and enables the message combo only when it has
        /// items, so the user can still make the selections that unlock the buttons.
        /// </summary>
        private void audioAllDisable()
        {
            labelRecord.Enabled = false;
            progressBarRecorder.Value = 0;
            progressBarRecorder.Enabled = false;
            buttonAudioPlayStart.Enabled = false;
            buttonAudioPlayStop.Enabled = false;
            buttonAudioRecordStart.Enabled = false;
            buttonAudioRecordStop.Enabled = false;

            comboBoxMicrophone.Enabled = true;
            buttonRefreshMicrophone.Enabled = true;

            if (comboBoxMessages.Items.Count > 0)
            {
                comboBoxMessages.Enabled = true;
            }
            else
            {
                comboBoxMessages.Enabled = false;
            }
        }

        private void audioAllEnable()
        {
            labelRecord.Enabled = true;
            progressBarRecorder.Value = 0;
            progressBarRecorder.Enabled = true;
            buttonAudioPlayStart.Enabled = true;
            buttonAudioPlayStop.Enabled = true;
            buttonAudioRecordStart.Enabled = true;
            buttonAudioRecordStop.Enabled = true;

            comboBoxMicrophone.Enabled = true;
            buttonRefreshMicrophone.Enabled = true;

            comboBoxMessages.Enabled = true;
        }

        private void audioPlayEnable()
        {
            labelRecord.Enabled = false;
            progressBarRecorder.Value = 0;
            progressBarRecorder.Enabled = false;
            buttonAudioPlayStart.Enabled = true;
            buttonAudioPlayStop.Enabled = true;
            buttonAudioRecordStart.Enabled = false;
            buttonAudioRecordStop.Enabled = false;

            comboBoxMicrophone.Enabled = true;
            buttonRefreshMicrophone.Enabled = true;

            comboBoxMessages.Enabled = true;
        }

        /// <summary>
        /// During playback only Stop is usable, and the selectors are locked so the message or
        /// device can't change mid-session.
        /// </summary>
        private void audioPlayStart()
        {
            labelRecord.Enabled = false;
            progressBarRecorder.Value = 0;
            progressBarRecorder.Enabled = false;
            buttonAudioPlayStart.Enabled = false;
            buttonAudioPlayStop.Enabled = true;
            buttonAudioRecordStart.Enabled = false;
            buttonAudioRecordStop.Enabled = false;

            comboBoxMicrophone.Enabled = false;
            buttonRefreshMicrophone.Enabled = false;

            comboBoxMessages.Enabled = false;

        }

        /// <summary>
        /// Same locking for recording, with the progress bar enabled to show the countdown.
        /// </summary>
        private void audioRecordStart()
        {
            labelRecord.Enabled = true;
            progressBarRecorder.Value = 0;
            progressBarRecorder.Enabled = true;
            buttonAudioPlayStart.Enabled = false;
            buttonAudioPlayStop.Enabled = false;
            buttonAudioRecordStart.Enabled = false;
            buttonAudioRecordStop.Enabled = true;

            comboBoxMicrophone.Enabled = false;
            buttonRefreshMicrophone.Enabled = false;

            comboBoxMessages.Enabled = false;
        }
        #endregion //Context Switch Functions

        #region Common Editor Functions

        /// <summary>
        /// In assert mode the help id built from the form name is written to the console before the
        /// help page is shown.
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            }

            WorkspaceManager.ShowHelp(this, "1007");
        }

        #endregion //Common Editor Functions

        #region Private Fields
        /// <summary>
        /// Timer ticks per session; the progress formula reaches exactly 100 only at 20, and a
        /// larger value gives a negative bar Value, which ProgressBar rejects with
        /// ArgumentOutOfRangeException.
        /// </summary>
        int TIMEOUT_COUNT = 20;
        
        bool _isPlaying = false;
        bool _isRecording = false;
        int _timeoutCounter = 0;
        /// <summary>
        /// Starts as the enum's zero value, which is why selecting folder 0 at load raises no
        /// change.
        /// </summary>
        ApplicationLanguage _selectedFolder;
        /// <summary>
        /// -1 means no device chosen; it blocks recording in updateAudio.
        /// </summary>
        int _selectedMicrophone = -1;
        /// <summary>
        /// -1 means no message chosen; updateMessages writes it back to the combo.
        /// </summary>
        int _selectedMessage = -1;

        SoundPlayer _player;
        IAudioRecorder _recorder;
        #endregion //Private Fields
    }
}
