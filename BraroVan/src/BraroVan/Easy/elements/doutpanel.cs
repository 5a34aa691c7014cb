/*
 * Shows the settings of one digital output as a small panel: a Normally OPEN / Normally CLOSE
 * radio pair, with OPEN checked at start, and a pulse time in seconds that can range from 0 to
 * 65535 and starts at 5. A host creates the panel, then calls setEnv to bind it to a document and
 * an output name and to set its caption. Every change to the radio pair or the pulse time goes
 * through UpdateStatus.
 */
using System;

using System.Windows.Forms;
using BraroVan.Easy.Project;
using BraroVan.Easy.Builder;
using System.ComponentModel;

namespace BraroVan.Easy.elements
{
    public class doutpanel : UserControl
    {
        private IContainer components;
        private GroupBox groupCaption;
        private RadioButton radioButtonNC;
        private RadioButton radioButtonNO;
        private Label labelDoutPulseTime;
        private NumericUpDown numericUpDownDoutPulseTime;
        private Label labelDoutLogic;
        private Label caption;

        /// <summary>
        /// Output name, set only by setEnv.
        /// </summary>
        string DOUT;
        EasyDocument Document;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupCaption = new System.Windows.Forms.GroupBox();
            this.caption = new System.Windows.Forms.Label();
            this.radioButtonNC = new System.Windows.Forms.RadioButton();
            this.radioButtonNO = new System.Windows.Forms.RadioButton();
            this.labelDoutPulseTime = new System.Windows.Forms.Label();
            this.numericUpDownDoutPulseTime = new System.Windows.Forms.NumericUpDown();
            this.labelDoutLogic = new System.Windows.Forms.Label();
            this.groupCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDoutPulseTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupCaption
            // 
            this.groupCaption.Controls.Add(this.caption);
            this.groupCaption.Controls.Add(this.radioButtonNC);
            this.groupCaption.Controls.Add(this.radioButtonNO);
            this.groupCaption.Controls.Add(this.labelDoutPulseTime);
            this.groupCaption.Controls.Add(this.numericUpDownDoutPulseTime);
            this.groupCaption.Controls.Add(this.labelDoutLogic);
            this.groupCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCaption.Location = new System.Drawing.Point(0, 0);
            this.groupCaption.Name = "groupCaption";
            this.groupCaption.Size = new System.Drawing.Size(510, 96);
            this.groupCaption.TabIndex = 0;
            this.groupCaption.TabStop = false;
            // 
            // caption
            // 
            this.caption.BackColor = System.Drawing.SystemColors.ControlLight;
            this.caption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.caption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.caption.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.caption.Location = new System.Drawing.Point(20, 29);
            this.caption.Name = "caption";
            this.caption.Size = new System.Drawing.Size(44, 44);
            this.caption.TabIndex = 165;
            this.caption.Text = "DIN";
            this.caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButtonNC
            // 
            this.radioButtonNC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonNC.AutoSize = true;
            this.radioButtonNC.Location = new System.Drawing.Point(394, 29);
            this.radioButtonNC.Name = "radioButtonNC";
            this.radioButtonNC.Size = new System.Drawing.Size(103, 17);
            this.radioButtonNC.TabIndex = 164;
            this.radioButtonNC.Text = "Normally CLOSE";
            this.radioButtonNC.UseVisualStyleBackColor = true;
            this.radioButtonNC.CheckedChanged += new System.EventHandler(this.radioButtonNC_CheckedChanged);
            // 
            // radioButtonNO
            // 
            this.radioButtonNO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonNO.AutoSize = true;
            this.radioButtonNO.Checked = true;
            this.radioButtonNO.Location = new System.Drawing.Point(265, 29);
            this.radioButtonNO.Name = "radioButtonNO";
            this.radioButtonNO.Size = new System.Drawing.Size(98, 17);
            this.radioButtonNO.TabIndex = 163;
            this.radioButtonNO.TabStop = true;
            this.radioButtonNO.Text = "Normally OPEN";
            this.radioButtonNO.UseVisualStyleBackColor = true;
            this.radioButtonNO.CheckedChanged += new System.EventHandler(this.radioButtonNO_CheckedChanged);
            // 
            // labelDoutPulseTime
            // 
            this.labelDoutPulseTime.AutoSize = true;
            this.labelDoutPulseTime.Location = new System.Drawing.Point(97, 60);
            this.labelDoutPulseTime.Name = "labelDoutPulseTime";
            this.labelDoutPulseTime.Size = new System.Drawing.Size(73, 13);
            this.labelDoutPulseTime.TabIndex = 161;
            this.labelDoutPulseTime.Text = "Pulse Time (s)";
            // 
            // numericUpDownDoutPulseTime
            // 
            this.numericUpDownDoutPulseTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDoutPulseTime.Location = new System.Drawing.Point(407, 58);
            this.numericUpDownDoutPulseTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDoutPulseTime.Name = "numericUpDownDoutPulseTime";
            this.numericUpDownDoutPulseTime.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownDoutPulseTime.TabIndex = 160;
            this.numericUpDownDoutPulseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDoutPulseTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownDoutPulseTime.ValueChanged += new System.EventHandler(this.numericUpDownDoutPulseTime_ValueChanged);
            // 
            // labelDoutLogic
            // 
            this.labelDoutLogic.AutoSize = true;
            this.labelDoutLogic.Location = new System.Drawing.Point(97, 31);
            this.labelDoutLogic.Name = "labelDoutLogic";
            this.labelDoutLogic.Size = new System.Drawing.Size(100, 13);
            this.labelDoutLogic.TabIndex = 159;
            this.labelDoutLogic.Text = "Digital Output Logic";
            // 
            // doutpanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupCaption);
            this.Name = "doutpanel";
            this.Size = new System.Drawing.Size(510, 96);
            this.groupCaption.ResumeLayout(false);
            this.groupCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDoutPulseTime)).EndInit();
            this.ResumeLayout(false);

        }

        public doutpanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call after construction; until then the caption shows the designer text "DIN".
        /// </summary>
        public void setEnv(EasyDocument Document, String DOUT_NAME, String Label)
        {
            this.Document = Document;

            caption.Text = Label;
            DOUT = DOUT_NAME;

            // Runs once the new document and name are stored, so the status update sees them.
            UpdateStatus();
        }

        public void UpdateStatus()
        {
        }

        public void AppendChain(EASYBuilderStep Step)
        {
        }

        public int memoryUsed()
        {
            return 0;
        }

        /// <summary>
        /// WinForms raises CheckedChanged on both radio buttons when the choice flips, so one
        /// switch calls UpdateStatus twice.
        /// </summary>
        private void radioButtonNO_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        private void radioButtonNC_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        private void numericUpDownDoutPulseTime_ValueChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }
    }
}
