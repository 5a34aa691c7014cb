/*
 * Shows and edits a project's radio gateway: its label, description and fail function. The
 * constructor fills the combo with the RadioFailFunction enum values, and BindTo stores the
 * document and loads it into the controls. WriteData writes back only the selected fail function.
 * The outliner tree node is built on first request and cached, with its Tag pointing back to this
 * control; UpdateOutlinerTreeNode refreshes its text, and Remove drops both references. Toggling
 * the Enable checkbox raises DataUpdateEvent, and IsEnabled reports that checkbox.
 */
using System;
using System.Windows.Forms;
using Seal.Document;
using Seal.Model;
using VoiceRecorder.Audio;

namespace Seal.Windows.Edit.DataControls
{
    /// <summary>
    /// Control using to the Radio Gateway
    /// </summary>
    public partial class RadioGatewayControl : UserControl
    {
        private ProjectDocument _document;
        private TreeNode _outlinerNode;
        public event DocumentUpdateEventHandler DataUpdateEvent;

        public bool IsEnabled
        {
            get
            {
                return checkBoxEnable.Checked;
            }
        }

        public RadioGatewayControl()
        {
            InitializeComponent();
            populateFailFunctionCombo(comboBoxFailFunction);
        }
        /// <summary>
        /// The null test lets the checkbox fire the event even when there are no subscribers.
        /// </summary>
        protected virtual void OnDataUpdate(EventArgs e)
        {
            if (DataUpdateEvent != null) DataUpdateEvent(this, e);
        }

        public void BindTo(ProjectDocument doc)
        {
            _document = doc;
            if (_document != null) readData();
        }

        public TreeNode GetOutlinerTreeNode()
        {
            // The node is created only once; later changes to the label or description reach it
            // only through UpdateOutlinerTreeNode.
            if (_outlinerNode == null)
            {
                if (_document != null && _document.Radio != null && _document.Radio.Kit != null)
                {
                    // For example, label "R1" with description "North" gives "R1 North", label
                    // "R1" alone gives "R1", and no label gives "UNDEF". Without a radio kit, the
                    // node shows the SelectRadioKit resource text instead.
                    if (_document.Radio.Label != null && _document.Radio.Description != null)
                    {
                        _outlinerNode = new TreeNode(string.Format("{0} {1}", _document.Radio.Label, _document.Radio.Description));
                    }
                    else if (_document.Radio.Label != null)
                    {
                        _outlinerNode = new TreeNode(_document.Radio.Label);
                    }
                    else
                    {
                        _outlinerNode = new TreeNode("UNDEF");
                    }
                }
                else
                {
                    _outlinerNode = new TreeNode(Properties.Resources.SelectRadioKit);
                }
                _outlinerNode.Tag = this;
                _outlinerNode.SelectedImageKey = "ROOT";
                _outlinerNode.ImageKey = "ROOT";
            }
            return _outlinerNode;
        }

        public void UpdateOutlinerTreeNode()
        {
            // Nothing changes until the node exists and a kit is present. A missing label leaves
            // the old text as it is rather than switching to "UNDEF".
            if (_outlinerNode != null && _document != null && _document.Radio != null && _document.Radio.Kit != null)
            {
                if (_document.Radio.Label != null && _document.Radio.Description != null)
                {
                    _outlinerNode.Text = string.Format("{0} {1}", _document.Radio.Label, _document.Radio.Description);
                }
                else if (_document.Radio.Label != null)
                {
                    _outlinerNode.Text = _document.Radio.Label;
                }
            }
        }

        public void ReadData()
        {
            readData();
        }
        public void WriteData()
        {
            writeData();
        }
        public void Remove()
        {
            // After this call, GetOutlinerTreeNode builds a fresh node, and since no document is
            // bound, that node shows the kit-selection text.
            _document = null;
            _outlinerNode = null;
        }

        private void readData()
        {
          if (_document != null && _document.Radio != null && _document.Radio.Kit != null)
          {
              textBoxLabel.Text = _document.Radio.Label;
              textBoxDescription.Text = _document.Radio.Description;
              // The combo holds the enum values themselves, so the stored fail function is matched
              // directly.
              comboBoxFailFunction.SelectedItem = _document.Radio.FailFunction;
              groupBoxGateway.Enabled = true;
          }
          else
          {
              // Only the label is cleared here; the description and fail function keep whatever
              // they showed before, but the disabled group prevents editing them.
              textBoxLabel.Text = null;
              groupBoxGateway.Enabled = false;
          }
        }

        private void writeData()
        {
          // This expects a bound document with a Radio and a selected combo item for the cast.
          _document.Radio.FailFunction = (Radio.RadioFailFunction) comboBoxFailFunction.SelectedItem;
        }

        private void populateFailFunctionCombo(ComboBox ctrl)
        {
          // Enum.GetValues returns the values sorted by their underlying number, which sets the
          // order of the list.
          foreach (Radio.RadioFailFunction item in Enum.GetValues(typeof(Radio.RadioFailFunction)))
          {
            ctrl.Items.Add(item);
          }
      }


    private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
    {
      OnDataUpdate(EventArgs.Empty);
    }
  }
}
