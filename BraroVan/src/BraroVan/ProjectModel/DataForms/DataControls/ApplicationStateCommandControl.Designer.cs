namespace BraroVan.ProjectModel.DataForms.DataControls
{
    partial class ApplicationStateCommandControl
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
            if (disposing && (components != null))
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
            this.checkBoxFast = new System.Windows.Forms.CheckBox();
            this.labelProgram = new System.Windows.Forms.Label();
            this.comboBoxProgram = new System.Windows.Forms.ComboBox();
            this.labelDout1 = new System.Windows.Forms.Label();
            this.buttonDout1 = new System.Windows.Forms.Button();
            this.labelDout2 = new System.Windows.Forms.Label();
            this.buttonDout2 = new System.Windows.Forms.Button();
            this.labelRunGroups = new System.Windows.Forms.Label();
            this.buttonRunGroup1 = new System.Windows.Forms.Button();
            this.buttonRunGroup2 = new System.Windows.Forms.Button();
            this.buttonRunGroup3 = new System.Windows.Forms.Button();
            this.buttonRunGroup4 = new System.Windows.Forms.Button();
            this.buttonRunGroup5 = new System.Windows.Forms.Button();
            this.buttonRunGroup6 = new System.Windows.Forms.Button();
            this.buttonRunGroup7 = new System.Windows.Forms.Button();
            this.buttonRunGroup8 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxFast
            // 
            this.checkBoxFast.AutoSize = true;
            this.checkBoxFast.Location = new System.Drawing.Point(3, 6);
            this.checkBoxFast.Name = "checkBoxFast";
            this.checkBoxFast.Size = new System.Drawing.Size(94, 17);
            this.checkBoxFast.TabIndex = 0;
            this.checkBoxFast.Text = "Fast Command";
            this.checkBoxFast.UseVisualStyleBackColor = true;
            this.checkBoxFast.CheckedChanged += new System.EventHandler(this.checkBoxFast_CheckedChanged);
            // 
            // labelProgram
            // 
            this.labelProgram.AutoSize = true;
            this.labelProgram.Location = new System.Drawing.Point(118, 8);
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.Size = new System.Drawing.Size(46, 13);
            this.labelProgram.TabIndex = 1;
            this.labelProgram.Text = "Program";
            // 
            // comboBoxProgram
            // 
            this.comboBoxProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProgram.FormattingEnabled = true;
            this.comboBoxProgram.Items.AddRange(new object[] {
            "No Change",
            "Program 1",
            "Program 2"});
            this.comboBoxProgram.Location = new System.Drawing.Point(168, 4);
            this.comboBoxProgram.Name = "comboBoxProgram";
            this.comboBoxProgram.Size = new System.Drawing.Size(86, 21);
            this.comboBoxProgram.TabIndex = 2;
            this.comboBoxProgram.SelectedIndexChanged += new System.EventHandler(this.comboBoxProgram_SelectedIndexChanged);
            // 
            // labelDout1
            // 
            this.labelDout1.AutoSize = true;
            this.labelDout1.Location = new System.Drawing.Point(262, 8);
            this.labelDout1.Name = "labelDout1";
            this.labelDout1.Size = new System.Drawing.Size(39, 13);
            this.labelDout1.TabIndex = 3;
            this.labelDout1.Text = "DOUT1";
            // 
            // buttonDout1
            // 
            this.buttonDout1.Location = new System.Drawing.Point(304, 2);
            this.buttonDout1.Name = "buttonDout1";
            this.buttonDout1.Size = new System.Drawing.Size(26, 26);
            this.buttonDout1.TabIndex = 4;
            this.buttonDout1.UseVisualStyleBackColor = true;
            this.buttonDout1.Click += new System.EventHandler(this.buttonDout_Click);
            // 
            // labelDout2
            // 
            this.labelDout2.AutoSize = true;
            this.labelDout2.Location = new System.Drawing.Point(340, 8);
            this.labelDout2.Name = "labelDout2";
            this.labelDout2.Size = new System.Drawing.Size(39, 13);
            this.labelDout2.TabIndex = 5;
            this.labelDout2.Text = "DOUT2";
            // 
            // buttonDout2
            // 
            this.buttonDout2.Location = new System.Drawing.Point(382, 2);
            this.buttonDout2.Name = "buttonDout2";
            this.buttonDout2.Size = new System.Drawing.Size(26, 26);
            this.buttonDout2.TabIndex = 6;
            this.buttonDout2.UseVisualStyleBackColor = true;
            this.buttonDout2.Click += new System.EventHandler(this.buttonDout_Click);
            // 
            // labelRunGroups
            // 
            this.labelRunGroups.AutoSize = true;
            this.labelRunGroups.Location = new System.Drawing.Point(3, 42);
            this.labelRunGroups.Name = "labelRunGroups";
            this.labelRunGroups.Size = new System.Drawing.Size(62, 13);
            this.labelRunGroups.TabIndex = 7;
            this.labelRunGroups.Text = "Run Groups";
            // 
            // buttonRunGroup1
            // 
            this.buttonRunGroup1.Location = new System.Drawing.Point(80, 36);
            this.buttonRunGroup1.Name = "buttonRunGroup1";
            this.buttonRunGroup1.Size = new System.Drawing.Size(42, 26);
            this.buttonRunGroup1.TabIndex = 8;
            this.buttonRunGroup1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunGroup1.Text = "1";
            this.buttonRunGroup1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRunGroup1.UseVisualStyleBackColor = true;
            this.buttonRunGroup1.Click += new System.EventHandler(this.buttonRunGroup_Click);
            // 
            // buttonRunGroup2
            // 
            this.buttonRunGroup2.Location = new System.Drawing.Point(124, 36);
            this.buttonRunGroup2.Name = "buttonRunGroup2";
            this.buttonRunGroup2.Size = new System.Drawing.Size(42, 26);
            this.buttonRunGroup2.TabIndex = 9;
            this.buttonRunGroup2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunGroup2.Text = "2";
            this.buttonRunGroup2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRunGroup2.UseVisualStyleBackColor = true;
            this.buttonRunGroup2.Click += new System.EventHandler(this.buttonRunGroup_Click);
            // 
            // buttonRunGroup3
            // 
            this.buttonRunGroup3.Location = new System.Drawing.Point(168, 36);
            this.buttonRunGroup3.Name = "buttonRunGroup3";
            this.buttonRunGroup3.Size = new System.Drawing.Size(42, 26);
            this.buttonRunGroup3.TabIndex = 10;
            this.buttonRunGroup3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunGroup3.Text = "3";
            this.buttonRunGroup3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRunGroup3.UseVisualStyleBackColor = true;
            this.buttonRunGroup3.Click += new System.EventHandler(this.buttonRunGroup_Click);
            // 
            // buttonRunGroup4
            // 
            this.buttonRunGroup4.Location = new System.Drawing.Point(212, 36);
            this.buttonRunGroup4.Name = "buttonRunGroup4";
            this.buttonRunGroup4.Size = new System.Drawing.Size(42, 26);
            this.buttonRunGroup4.TabIndex = 11;
            this.buttonRunGroup4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunGroup4.Text = "4";
            this.buttonRunGroup4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRunGroup4.UseVisualStyleBackColor = true;
            this.buttonRunGroup4.Click += new System.EventHandler(this.buttonRunGroup_Click);
            // 
            // buttonRunGroup5
            // 
            this.buttonRunGroup5.Location = new System.Drawing.Point(256, 36);
            this.buttonRunGroup5.Name = "buttonRunGroup5";
            this.buttonRunGroup5.Size = new System.Drawing.Size(42, 26);
            this.buttonRunGroup5.TabIndex = 12;
            this.buttonRunGroup5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunGroup5.Text = "5";
            this.buttonRunGroup5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRunGroup5.UseVisualStyleBackColor = true;
            this.buttonRunGroup5.Click += new System.EventHandler(this.buttonRunGroup_Click);
            // 
            // buttonRunGroup6
            // 
            this.buttonRunGroup6.Location = new System.Drawing.Point(300, 36);
            this.buttonRunGroup6.Name = "buttonRunGroup6";
            this.buttonRunGroup6.Size = new System.Drawing.Size(42, 26);
            this.buttonRunGroup6.TabIndex = 13;
            this.buttonRunGroup6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunGroup6.Text = "6";
            this.buttonRunGroup6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRunGroup6.UseVisualStyleBackColor = true;
            this.buttonRunGroup6.Click += new System.EventHandler(this.buttonRunGroup_Click);
            // 
            // buttonRunGroup7
            // 
            this.buttonRunGroup7.Location = new System.Drawing.Point(344, 36);
            this.buttonRunGroup7.Name = "buttonRunGroup7";
            this.buttonRunGroup7.Size = new System.Drawing.Size(42, 26);
            this.buttonRunGroup7.TabIndex = 14;
            this.buttonRunGroup7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunGroup7.Text = "7";
            this.buttonRunGroup7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRunGroup7.UseVisualStyleBackColor = true;
            this.buttonRunGroup7.Click += new System.EventHandler(this.buttonRunGroup_Click);
            // 
            // buttonRunGroup8
            // 
            this.buttonRunGroup8.Location = new System.Drawing.Point(388, 36);
            this.buttonRunGroup8.Name = "buttonRunGroup8";
            this.buttonRunGroup8.Size = new System.Drawing.Size(42, 26);
            this.buttonRunGroup8.TabIndex = 15;
            this.buttonRunGroup8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunGroup8.Text = "8";
            this.buttonRunGroup8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRunGroup8.UseVisualStyleBackColor = true;
            this.buttonRunGroup8.Click += new System.EventHandler(this.buttonRunGroup_Click);
            // 
            // ApplicationStateCommandControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.checkBoxFast);
            this.Controls.Add(this.labelProgram);
            this.Controls.Add(this.comboBoxProgram);
            this.Controls.Add(this.labelDout1);
            this.Controls.Add(this.buttonDout1);
            this.Controls.Add(this.labelDout2);
            this.Controls.Add(this.buttonDout2);
            this.Controls.Add(this.labelRunGroups);
            this.Controls.Add(this.buttonRunGroup1);
            this.Controls.Add(this.buttonRunGroup2);
            this.Controls.Add(this.buttonRunGroup3);
            this.Controls.Add(this.buttonRunGroup4);
            this.Controls.Add(this.buttonRunGroup5);
            this.Controls.Add(this.buttonRunGroup6);
            this.Controls.Add(this.buttonRunGroup7);
            this.Controls.Add(this.buttonRunGroup8);
            this.Name = "ApplicationStateCommandControl";
            this.Size = new System.Drawing.Size(459, 67);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxFast;
        private System.Windows.Forms.Label labelProgram;
        private System.Windows.Forms.ComboBox comboBoxProgram;
        private System.Windows.Forms.Label labelDout1;
        private System.Windows.Forms.Button buttonDout1;
        private System.Windows.Forms.Label labelDout2;
        private System.Windows.Forms.Button buttonDout2;
        private System.Windows.Forms.Label labelRunGroups;
        private System.Windows.Forms.Button buttonRunGroup1;
        private System.Windows.Forms.Button buttonRunGroup2;
        private System.Windows.Forms.Button buttonRunGroup3;
        private System.Windows.Forms.Button buttonRunGroup4;
        private System.Windows.Forms.Button buttonRunGroup5;
        private System.Windows.Forms.Button buttonRunGroup6;
        private System.Windows.Forms.Button buttonRunGroup7;
        private System.Windows.Forms.Button buttonRunGroup8;
    }
}
