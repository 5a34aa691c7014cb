namespace BraroVan.Easy.Tabs
{
    partial class UserListView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserListView));
            this.buttonEditAllGroups = new System.Windows.Forms.Button();
            this.buttonEditAllRoles = new System.Windows.Forms.Button();
            this.Users = new System.Windows.Forms.DataGridView();
            this.User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Roles = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Groups = new System.Windows.Forms.DataGridViewButtonColumn();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonPhonebook = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Users)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEditAllGroups
            // 
            this.buttonEditAllGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditAllGroups.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditAllGroups.Image")));
            this.buttonEditAllGroups.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEditAllGroups.Location = new System.Drawing.Point(843, 463);
            this.buttonEditAllGroups.Name = "buttonEditAllGroups";
            this.buttonEditAllGroups.Size = new System.Drawing.Size(103, 23);
            this.buttonEditAllGroups.TabIndex = 10;
            this.buttonEditAllGroups.Text = "Edit Groups";
            this.buttonEditAllGroups.UseVisualStyleBackColor = true;
            this.buttonEditAllGroups.Click += new System.EventHandler(this.buttonEditAllGroups_Click);
            // 
            // buttonEditAllRoles
            // 
            this.buttonEditAllRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditAllRoles.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditAllRoles.Image")));
            this.buttonEditAllRoles.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEditAllRoles.Location = new System.Drawing.Point(738, 463);
            this.buttonEditAllRoles.Name = "buttonEditAllRoles";
            this.buttonEditAllRoles.Size = new System.Drawing.Size(99, 23);
            this.buttonEditAllRoles.TabIndex = 9;
            this.buttonEditAllRoles.Text = "Edit Roles";
            this.buttonEditAllRoles.UseVisualStyleBackColor = true;
            this.buttonEditAllRoles.Click += new System.EventHandler(this.buttonEditAllRoles_Click);
            // 
            // Users
            // 
            this.Users.AllowUserToAddRows = false;
            this.Users.AllowUserToDeleteRows = false;
            this.Users.AllowUserToResizeRows = false;
            this.Users.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Users.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Users.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.User,
            this.Phone,
            this.Email,
            this.Roles,
            this.Groups});
            this.Users.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.Users.Location = new System.Drawing.Point(0, 0);
            this.Users.Name = "Users";
            this.Users.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Users.Size = new System.Drawing.Size(946, 457);
            this.Users.TabIndex = 8;
            this.Users.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Users_CellBeginEdit);
            this.Users.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Users_CellClick);
            this.Users.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Users_CellEndEdit);
            this.Users.ColumnHeaderCellChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Users_ColumnHeaderCellChanged);
            this.Users.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Users_ColumnRemoved);
            this.Users.SelectionChanged += new System.EventHandler(this.Users_SelectionChanged);
            // 
            // User
            // 
            this.User.HeaderText = "Username";
            this.User.Name = "User";
            // 
            // Phone
            // 
            this.Phone.HeaderText = "Phone";
            this.Phone.Name = "Phone";
            // 
            // Email
            // 
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            // 
            // Roles
            // 
            this.Roles.FillWeight = 150F;
            this.Roles.HeaderText = "Roles";
            this.Roles.Name = "Roles";
            this.Roles.Width = 150;
            // 
            // Groups
            // 
            this.Groups.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Groups.HeaderText = "Groups";
            this.Groups.Name = "Groups";
            this.Groups.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Groups.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
            this.buttonNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonNew.Location = new System.Drawing.Point(528, 463);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(99, 23);
            this.buttonNew.TabIndex = 11;
            this.buttonNew.Text = "Add New";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonPhonebook
            // 
            this.buttonPhonebook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPhonebook.Image = ((System.Drawing.Image)(resources.GetObject("buttonPhonebook.Image")));
            this.buttonPhonebook.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPhonebook.Location = new System.Drawing.Point(0, 463);
            this.buttonPhonebook.Name = "buttonPhonebook";
            this.buttonPhonebook.Size = new System.Drawing.Size(148, 23);
            this.buttonPhonebook.TabIndex = 12;
            this.buttonPhonebook.Text = "SD Card Phone Book";
            this.buttonPhonebook.UseVisualStyleBackColor = true;
            this.buttonPhonebook.Click += new System.EventHandler(this.buttonPhonebook_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDelete.Location = new System.Drawing.Point(633, 463);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(99, 23);
            this.buttonDelete.TabIndex = 194;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // UserListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonPhonebook);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonEditAllGroups);
            this.Controls.Add(this.buttonEditAllRoles);
            this.Controls.Add(this.Users);
            this.Name = "UserListView";
            this.Size = new System.Drawing.Size(949, 489);
            ((System.ComponentModel.ISupportInitialize)(this.Users)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonEditAllGroups;
        private System.Windows.Forms.Button buttonEditAllRoles;
        private System.Windows.Forms.DataGridView Users;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonPhonebook;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn User;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewButtonColumn Roles;
        private System.Windows.Forms.DataGridViewButtonColumn Groups;
    }
}
