/*
 * Lets the user choose a target machine from a combo box that the current workspace fills, and
 * shows that machine's picture beside it. With machine id -1, it restores the last target name and
 * the show-all choice from the application settings. If the saved name is found only in the full
 * list, it falls back to that list. With any other id, it fills the list for that id, hides Cancel
 * and preselects the first entry. The choice is tracked in _selectedItem while the dialog is open.
 * It is copied into SelectedTarget only when Apply closes the dialog with OK.
 */
namespace Seal.Windows.Panel
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    using Seal.Logger;
    using Seal.Workspace;

    public class SelectTargetDialog : Form
    {
        /// <summary>
        /// True while the combo holds the full target list; the checkbox handler compares against
        /// it to decide whether to refill.
        /// </summary>
        private bool _isSelectAll = false;
        /// <summary>
        /// The entry currently pictured; the change handler compares it by reference to skip
        /// redundant picture updates.
        /// </summary>
        private TargetComboItem _selectedItem;
        private TargetMachineModel _selectedTarget;
        public TargetMachineModel SelectedTarget => _selectedTarget;            

        private IContainer components;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonShowHelp;
        private ComboBox comboBoxTarget;
        private PictureBox pictureBoxTarget;
        private CheckBox checkBoxShowAll;
        private ImageList imageListTargets;

        public SelectTargetDialog(int machineid)
        {
            InitializeComponent();

            // A machine's ImageKey picks one of these pictures by name; the three MYALM2 keys
            // share one picture.
            imageListTargets.Images.Add("IMG_ZUMTS", Seal.Properties.Resources.ImageZumts);
            imageListTargets.Images.Add("IMG_ZUMTSQ", Seal.Properties.Resources.ImageZumtsQuectel);

            imageListTargets.Images.Add("IMG_ZGPRS3", Seal.Properties.Resources.ImageZgprs3);
            imageListTargets.Images.Add("IMG_ZGPRS2", Seal.Properties.Resources.ImageZgprs2);

            imageListTargets.Images.Add("IMG_MYALM2", Seal.Properties.Resources.ImageMyAlm2);
            imageListTargets.Images.Add("IMG_MYALM2-1", Seal.Properties.Resources.ImageMyAlm2);
            imageListTargets.Images.Add("IMG_MYALM2-2", Seal.Properties.Resources.ImageMyAlm2);

            if (machineid == -1)
            {
                checkBoxShowAll.Enabled = true;
                _isSelectAll = Seal.Properties.Settings.Default.LastTargetSelectAll;
                if (Seal.Properties.Settings.Default.LastTargetName != null)
                {
                    if (_isSelectAll)
                        _selectedItem = WorkspaceManager.CurrentWorkspace.GetTargetComboItemFromAll(Seal.Properties.Settings.Default.LastTargetName);
                    else
                    {
                        _selectedItem = WorkspaceManager.CurrentWorkspace.GetTargetComboItem(Seal.Properties.Settings.Default.LastTargetName);
                        // A saved target missing from the default list but present in the full one
                        // switches the dialog into show-all mode, so that target can still be
                        // preselected.
                        if (_selectedItem == null)
                        {
                            _selectedItem = WorkspaceManager.CurrentWorkspace.GetTargetComboItemFromAll(Seal.Properties.Settings.Default.LastTargetName);
                            if (_selectedItem != null)
                                _isSelectAll = true;
                        }
                    }
                }

                if (_isSelectAll)
                    WorkspaceManager.CurrentWorkspace.PopulateAllTargetComboBox(comboBoxTarget);
                else WorkspaceManager.CurrentWorkspace.PopulateTargetComboBox(comboBoxTarget);

                if (_selectedItem != null)
                {
                    // The change handler leaves the picture alone when it sees the item already
                    // held, so the picture is set here directly.
                    comboBoxTarget.SelectedItem = _selectedItem;
                    if (_selectedItem.Machine != null && _selectedItem.Machine.ImageKey != null) 
                        pictureBoxTarget.Image = imageListTargets.Images[_selectedItem.Machine.ImageKey];
                    else pictureBoxTarget.Image = null;
                }

                // CheckedChanged fires only on an actual change, and its handler then finds
                // _isSelectAll already equal and skips the refill.
                checkBoxShowAll.Checked = _isSelectAll;
            }
            else
            {
                checkBoxShowAll.Enabled = false;
                // With Cancel hidden, Apply takes its place; the designer also turns the control
                // box off, so the user must apply.
                buttonCancel.Visible = false;
                buttonApply.Location = buttonCancel.Location;
                WorkspaceManager.CurrentWorkspace.PopulateTargetComboBox(comboBoxTarget, machineid);
                // An empty list leaves nothing selected, and Apply then does nothing.
                if (comboBoxTarget.Items.Count > 0) comboBoxTarget.SelectedIndex = 0;
            }
        }

        public void Remove()
        {
            _selectedTarget = null;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // With no selection, the dialog stays open and SelectedTarget keeps its earlier value.
            if (comboBoxTarget.SelectedIndex != -1)
            {
                TargetComboItem item = (TargetComboItem)comboBoxTarget.SelectedItem;
                if (item != null) _selectedTarget = item.Machine;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void SelectTargetDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the working selection is cleared on close; SelectedTarget, set by Apply, stays
            // readable for the caller.
            _selectedItem = null;
        }

        private void comboBoxTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTarget.SelectedIndex != -1)
            {
                TargetComboItem item = (TargetComboItem)comboBoxTarget.SelectedItem;
                if (_selectedItem != item)
                {
                    _selectedItem = item;

                    if (_selectedItem != null && _selectedItem.Machine != null && _selectedItem.Machine.ImageKey != null)
                        pictureBoxTarget.Image = imageListTargets.Images[_selectedItem.Machine.ImageKey];
                    else pictureBoxTarget.Image = null;
                }
            }
            else
            {
                _selectedItem = null;
                pictureBoxTarget.Image = null;
            }
        }

        private void checkBoxShowVersions_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is saved on every toggle, including the one raised from the constructor.
            Seal.Properties.Settings.Default.LastTargetSelectAll = checkBoxShowAll.Checked;
            if (_isSelectAll != checkBoxShowAll.Checked)
            {
                string lastname = null;
                // The target's name is kept because the refill replaces every item; it is then
                // looked up again in the new list.
                if (_selectedItem != null) lastname = _selectedItem.Machine.Name;
                _isSelectAll = checkBoxShowAll.Checked;
                if (_isSelectAll)
                    WorkspaceManager.CurrentWorkspace.PopulateAllTargetComboBox(comboBoxTarget);
                else WorkspaceManager.CurrentWorkspace.PopulateTargetComboBox(comboBoxTarget);
                if (lastname != null)
                {
                    if (_isSelectAll)
                        _selectedItem = WorkspaceManager.CurrentWorkspace.GetTargetComboItemFromAll(lastname);
                    else _selectedItem = WorkspaceManager.CurrentWorkspace.GetTargetComboItem(lastname);
                    if (_selectedItem != null)
                    {
                        comboBoxTarget.SelectedItem = _selectedItem;
                        if (_selectedItem.Machine != null && _selectedItem.Machine.ImageKey != null) pictureBoxTarget.Image = imageListTargets.Images[_selectedItem.Machine.ImageKey];
                        else pictureBoxTarget.Image = null;
                    }
                    else comboBoxTarget.SelectedIndex = -1;
                }
                else comboBoxTarget.SelectedIndex = -1;

            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, the help topic name built from the form name is written to the
            // console, for example IDH_SELECTTARGETDIALOG.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_"+this.Name.ToUpper()); 
            WorkspaceManager.ShowHelp(this, "1005");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.buttonCancel = new Button();
            this.buttonApply = new Button();
            this.buttonShowHelp = new Button();
            this.comboBoxTarget = new ComboBox();
            this.pictureBoxTarget = new PictureBox();
            this.checkBoxShowAll = new CheckBox();
            this.imageListTargets = new ImageList(this.components);
            ((ISupportInitialize)this.pictureBoxTarget).BeginInit();
            this.SuspendLayout();

            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(284, 84);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 23);
            this.buttonCancel.TabIndex = 186;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            this.buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonApply.Location = new Point(178, 84);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(100, 23);
            this.buttonApply.TabIndex = 185;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.buttonApply_Click);

            this.buttonShowHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonShowHelp.Image = Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new Point(12, 84);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new Size(32, 23);
            this.buttonShowHelp.TabIndex = 184;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new EventHandler(this.buttonShowHelp_Click);

            this.comboBoxTarget.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.comboBoxTarget.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTarget.FormattingEnabled = true;
            this.comboBoxTarget.Location = new Point(94, 23);
            this.comboBoxTarget.Name = "comboBoxTarget";
            this.comboBoxTarget.Size = new Size(290, 21);
            this.comboBoxTarget.TabIndex = 187;
            this.comboBoxTarget.SelectedIndexChanged += new EventHandler(this.comboBoxTarget_SelectedIndexChanged);

            this.pictureBoxTarget.BackColor = SystemColors.Window;
            this.pictureBoxTarget.Location = new Point(12, 12);
            this.pictureBoxTarget.Name = "pictureBoxTarget";
            this.pictureBoxTarget.Size = new Size(64, 64);
            this.pictureBoxTarget.TabIndex = 188;
            this.pictureBoxTarget.TabStop = false;

            this.checkBoxShowAll.AutoSize = true;
            this.checkBoxShowAll.Enabled = false;
            this.checkBoxShowAll.Location = new Point(94, 50);
            this.checkBoxShowAll.Name = "checkBoxShowAll";
            this.checkBoxShowAll.Size = new Size(106, 17);
            this.checkBoxShowAll.TabIndex = 189;
            this.checkBoxShowAll.Text = "Show All Targets";
            this.checkBoxShowAll.UseVisualStyleBackColor = true;
            this.checkBoxShowAll.CheckedChanged += new EventHandler(this.checkBoxShowVersions_CheckedChanged);

            this.imageListTargets.ColorDepth = ColorDepth.Depth24Bit;
            this.imageListTargets.ImageSize = new Size(64, 64);
            this.imageListTargets.TransparentColor = Color.Transparent;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(396, 119);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxShowAll);
            this.Controls.Add(this.pictureBoxTarget);
            this.Controls.Add(this.comboBoxTarget);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectTargetDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select Target";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.SelectTargetDialog_FormClosed);
            ((ISupportInitialize)this.pictureBoxTarget).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
