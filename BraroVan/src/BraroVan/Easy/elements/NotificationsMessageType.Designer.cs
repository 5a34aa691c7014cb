namespace BraroVan.Easy.elements
{
    partial class NotificationsMessageType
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.checkBoxSMS = new System.Windows.Forms.CheckBox();
            this.checkBoxEMAIL = new System.Windows.Forms.CheckBox();
            this.checkBoxHTTP = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelTitle.Location = new System.Drawing.Point(28, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(180, 18);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Send notifications by";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxSMS
            // 
            this.checkBoxSMS.AutoSize = true;
            this.checkBoxSMS.Location = new System.Drawing.Point(33, 38);
            this.checkBoxSMS.Name = "checkBoxSMS";
            this.checkBoxSMS.Size = new System.Drawing.Size(49, 17);
            this.checkBoxSMS.TabIndex = 1;
            this.checkBoxSMS.Text = "SMS";
            this.checkBoxSMS.UseVisualStyleBackColor = true;
            // 
            // checkBoxEMAIL
            // 
            this.checkBoxEMAIL.AutoSize = true;
            this.checkBoxEMAIL.Location = new System.Drawing.Point(33, 61);
            this.checkBoxEMAIL.Name = "checkBoxEMAIL";
            this.checkBoxEMAIL.Size = new System.Drawing.Size(51, 17);
            this.checkBoxEMAIL.TabIndex = 2;
            this.checkBoxEMAIL.Text = "Email";
            this.checkBoxEMAIL.UseVisualStyleBackColor = true;
            // 
            // checkBoxHTTP
            // 
            this.checkBoxHTTP.AutoSize = true;
            this.checkBoxHTTP.Location = new System.Drawing.Point(33, 84);
            this.checkBoxHTTP.Name = "checkBoxHTTP";
            this.checkBoxHTTP.Size = new System.Drawing.Size(77, 17);
            this.checkBoxHTTP.TabIndex = 3;
            this.checkBoxHTTP.Text = "HTTP Post";
            this.checkBoxHTTP.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(33, 116);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(114, 116);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 5;
            this.buttonExit.Text = "Close";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // NotificationsMessageType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(222, 151);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxHTTP);
            this.Controls.Add(this.checkBoxEMAIL);
            this.Controls.Add(this.checkBoxSMS);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationsMessageType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notification Type";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.CheckBox checkBoxSMS;
        private System.Windows.Forms.CheckBox checkBoxEMAIL;
        private System.Windows.Forms.CheckBox checkBoxHTTP;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonExit;
    }
}
