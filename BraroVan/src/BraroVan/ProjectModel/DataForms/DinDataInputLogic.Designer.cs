namespace BraroVan.ProjectModel.DataForms
{
    partial class DinDataInputLogic
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxLogica = new System.Windows.Forms.GroupBox();
            this.radioButtonNC = new System.Windows.Forms.RadioButton();
            this.radioButtonNO = new System.Windows.Forms.RadioButton();
            this.labelInputLogic = new System.Windows.Forms.Label();
            this.groupBoxLogica.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLogica
            // 
            this.groupBoxLogica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLogica.Controls.Add(this.radioButtonNC);
            this.groupBoxLogica.Controls.Add(this.radioButtonNO);
            this.groupBoxLogica.Controls.Add(this.labelInputLogic);
            this.groupBoxLogica.Location = new System.Drawing.Point(3, 3);
            this.groupBoxLogica.Name = "groupBoxLogica";
            this.groupBoxLogica.Size = new System.Drawing.Size(400, 53);
            this.groupBoxLogica.TabIndex = 17;
            this.groupBoxLogica.TabStop = false;
            this.groupBoxLogica.Text = "Input Logic";
            // 
            // radioButtonNC
            // 
            this.radioButtonNC.AutoSize = true;
            this.radioButtonNC.Location = new System.Drawing.Point(283, 22);
            this.radioButtonNC.Name = "radioButtonNC";
            this.radioButtonNC.Size = new System.Drawing.Size(103, 17);
            this.radioButtonNC.TabIndex = 14;
            this.radioButtonNC.Text = "Normally CLOSE";
            this.radioButtonNC.UseVisualStyleBackColor = true;
            this.radioButtonNC.CheckedChanged += new System.EventHandler(this.radioButtonNC_CheckedChanged);
            // 
            // radioButtonNO
            // 
            this.radioButtonNO.AutoSize = true;
            this.radioButtonNO.Checked = true;
            this.radioButtonNO.Location = new System.Drawing.Point(169, 22);
            this.radioButtonNO.Name = "radioButtonNO";
            this.radioButtonNO.Size = new System.Drawing.Size(98, 17);
            this.radioButtonNO.TabIndex = 13;
            this.radioButtonNO.TabStop = true;
            this.radioButtonNO.Text = "Normally OPEN";
            this.radioButtonNO.UseVisualStyleBackColor = true;
            this.radioButtonNO.CheckedChanged += new System.EventHandler(this.radioButtonNO_CheckedChanged);
            // 
            // labelInputLogic
            // 
            this.labelInputLogic.AutoSize = true;
            this.labelInputLogic.Location = new System.Drawing.Point(18, 24);
            this.labelInputLogic.Name = "labelInputLogic";
            this.labelInputLogic.Size = new System.Drawing.Size(61, 13);
            this.labelInputLogic.TabIndex = 12;
            this.labelInputLogic.Text = "Pulse State";
            // 
            // DinDataInputLogic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLogica);
            this.Name = "DinDataInputLogic";
            this.Size = new System.Drawing.Size(406, 66);
            this.groupBoxLogica.ResumeLayout(false);
            this.groupBoxLogica.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxLogica;
        private System.Windows.Forms.RadioButton radioButtonNC;
        private System.Windows.Forms.RadioButton radioButtonNO;
        private System.Windows.Forms.Label labelInputLogic;
    }
}
