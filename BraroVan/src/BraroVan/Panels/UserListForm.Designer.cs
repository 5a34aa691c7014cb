namespace BraroVan.Panels
{
	partial class UserListForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStripUsers;
		private System.Windows.Forms.DataGridView dataGridViewUsers;
		private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
		private System.Windows.Forms.ImageList imageListActions;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndex;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProfile;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLabel;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPhone;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEmail;
		private System.Windows.Forms.Button buttonShowHelp;
		private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
		private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
		private System.Windows.Forms.Button buttonClose;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserListForm));
			this.toolStripUsers = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.dataGridViewUsers = new System.Windows.Forms.DataGridView();
			this.ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnProfile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.imageListActions = new System.Windows.Forms.ImageList(this.components);
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.toolStripUsers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripUsers
			// 
			this.toolStripUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonAdd,
			this.toolStripButtonEdit,
			this.toolStripButtonRemove});
			this.toolStripUsers.Location = new System.Drawing.Point(0, 0);
			this.toolStripUsers.Name = "toolStripUsers";
			this.toolStripUsers.Size = new System.Drawing.Size(599, 25);
			this.toolStripUsers.TabIndex = 0;
			this.toolStripUsers.Text = "toolStrip1";
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
			this.toolStripButtonAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripButtonEdit
			// 
			this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEdit.Image")));
			this.toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonEdit.Name = "toolStripButtonEdit";
			this.toolStripButtonEdit.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
			// 
			// toolStripButtonRemove
			// 
			this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRemove.Image")));
			this.toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRemove.Name = "toolStripButtonRemove";
			this.toolStripButtonRemove.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
			// 
			// dataGridViewUsers
			// 
			this.dataGridViewUsers.AllowUserToAddRows = false;
			this.dataGridViewUsers.AllowUserToDeleteRows = false;
			this.dataGridViewUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColumnIndex,
			this.ColumnProfile,
			this.ColumnLabel,
			this.ColumnPhone,
			this.ColumnEmail});
			this.dataGridViewUsers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewUsers.Location = new System.Drawing.Point(0, 28);
			this.dataGridViewUsers.MultiSelect = false;
			this.dataGridViewUsers.Name = "dataGridViewUsers";
			this.dataGridViewUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewUsers.Size = new System.Drawing.Size(599, 193);
			this.dataGridViewUsers.TabIndex = 1;
			this.dataGridViewUsers.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewUsers_CellMouseDoubleClick);
			// 
			// ColumnIndex
			// 
			this.ColumnIndex.HeaderText = "#";
			this.ColumnIndex.Name = "ColumnIndex";
			this.ColumnIndex.ReadOnly = true;
			this.ColumnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColumnIndex.Width = 40;
			// 
			// ColumnProfile
			// 
			this.ColumnProfile.HeaderText = "Profile";
			this.ColumnProfile.Name = "ColumnProfile";
			this.ColumnProfile.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnProfile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColumnLabel
			// 
			this.ColumnLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnLabel.HeaderText = "User Name";
			this.ColumnLabel.Name = "ColumnLabel";
			// 
			// ColumnPhone
			// 
			this.ColumnPhone.HeaderText = "Phone Number";
			this.ColumnPhone.Name = "ColumnPhone";
			this.ColumnPhone.Width = 120;
			// 
			// ColumnEmail
			// 
			this.ColumnEmail.HeaderText = "E-Mail";
			this.ColumnEmail.Name = "ColumnEmail";
			this.ColumnEmail.Width = 120;
			// 
			// imageListActions
			// 
			this.imageListActions.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListActions.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListActions.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
			this.buttonShowHelp.Location = new System.Drawing.Point(12, 227);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
			this.buttonShowHelp.TabIndex = 183;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(487, 227);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(100, 23);
			this.buttonClose.TabIndex = 185;
			this.buttonClose.Text = "OK";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// UserListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(599, 262);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonShowHelp);
			this.Controls.Add(this.dataGridViewUsers);
			this.Controls.Add(this.toolStripUsers);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "UserListForm";
			this.Text = "Users";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserListForm_FormClosed);
			this.toolStripUsers.ResumeLayout(false);
			this.toolStripUsers.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
