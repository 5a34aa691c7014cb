/*
 * A Windows Forms panel showing an analog input's alert filter delay, threshold hysteresis and the
 * hysteresis unit. ReadData fills the two spinners from the node's parameters and takes the unit
 * text from the point variable VAL when one is available. The _loading flag is raised during that
 * fill, and WriteData returns at once while it is set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms
{
    public class AinDataFilter : DataSnippet, IDataSnippet
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxMIN;
        private System.Windows.Forms.Label labelHighLowDeltaUnit;
        private System.Windows.Forms.Label labelHysteresis;
        private System.Windows.Forms.NumericUpDown numericUpDownDelta;
        private System.Windows.Forms.Label labelAlarmFilterUnit;
        private System.Windows.Forms.Label labelAlarmDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownAlarmDelay;

        bool _loading = false;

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

        private void InitializeComponent()
        {
            this.groupBoxMIN = new System.Windows.Forms.GroupBox();
            this.labelHighLowDeltaUnit = new System.Windows.Forms.Label();
            this.labelHysteresis = new System.Windows.Forms.Label();
            this.numericUpDownDelta = new System.Windows.Forms.NumericUpDown();
            this.labelAlarmFilterUnit = new System.Windows.Forms.Label();
            this.labelAlarmDelay = new System.Windows.Forms.Label();
            this.numericUpDownAlarmDelay = new System.Windows.Forms.NumericUpDown();
            this.groupBoxMIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxMIN
            // 
            this.groupBoxMIN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMIN.Controls.Add(this.labelHighLowDeltaUnit);
            this.groupBoxMIN.Controls.Add(this.labelHysteresis);
            this.groupBoxMIN.Controls.Add(this.numericUpDownDelta);
            this.groupBoxMIN.Controls.Add(this.labelAlarmFilterUnit);
            this.groupBoxMIN.Controls.Add(this.labelAlarmDelay);
            this.groupBoxMIN.Controls.Add(this.numericUpDownAlarmDelay);
            this.groupBoxMIN.Location = new System.Drawing.Point(3, 3);
            this.groupBoxMIN.Name = "groupBoxMIN";
            this.groupBoxMIN.Size = new System.Drawing.Size(455, 94);
            this.groupBoxMIN.TabIndex = 161;
            this.groupBoxMIN.TabStop = false;
            this.groupBoxMIN.Text = "Level Alerts";
            // 
            // labelHighLowDeltaUnit
            // 
            this.labelHighLowDeltaUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHighLowDeltaUnit.AutoSize = true;
            this.labelHighLowDeltaUnit.Location = new System.Drawing.Point(372, 52);
            this.labelHighLowDeltaUnit.Name = "labelHighLowDeltaUnit";
            this.labelHighLowDeltaUnit.Size = new System.Drawing.Size(20, 13);
            this.labelHighLowDeltaUnit.TabIndex = 163;
            this.labelHighLowDeltaUnit.Text = "µA";
            // 
            // labelHysteresis
            // 
            this.labelHysteresis.AutoSize = true;
            this.labelHysteresis.Location = new System.Drawing.Point(17, 52);
            this.labelHysteresis.Name = "labelHysteresis";
            this.labelHysteresis.Size = new System.Drawing.Size(110, 13);
            this.labelHysteresis.TabIndex = 156;
            this.labelHysteresis.Text = "Thresholds Hysteresis";
            // 
            // numericUpDownDelta
            // 
            this.numericUpDownDelta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDelta.Location = new System.Drawing.Point(277, 50);
            this.numericUpDownDelta.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownDelta.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.numericUpDownDelta.Name = "numericUpDownDelta";
            this.numericUpDownDelta.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownDelta.TabIndex = 157;
            this.numericUpDownDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAlarmFilterUnit
            // 
            this.labelAlarmFilterUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAlarmFilterUnit.AutoSize = true;
            this.labelAlarmFilterUnit.Location = new System.Drawing.Point(372, 26);
            this.labelAlarmFilterUnit.Name = "labelAlarmFilterUnit";
            this.labelAlarmFilterUnit.Size = new System.Drawing.Size(49, 13);
            this.labelAlarmFilterUnit.TabIndex = 155;
            this.labelAlarmFilterUnit.Text = "Seconds";
            // 
            // labelAlarmDelay
            // 
            this.labelAlarmDelay.AutoSize = true;
            this.labelAlarmDelay.Location = new System.Drawing.Point(17, 26);
            this.labelAlarmDelay.Name = "labelAlarmDelay";
            this.labelAlarmDelay.Size = new System.Drawing.Size(83, 13);
            this.labelAlarmDelay.TabIndex = 153;
            this.labelAlarmDelay.Text = "Alert Filter Delay";
            // 
            // numericUpDownAlarmDelay
            // 
            this.numericUpDownAlarmDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownAlarmDelay.DecimalPlaces = 1;
            this.numericUpDownAlarmDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAlarmDelay.Location = new System.Drawing.Point(277, 24);
            this.numericUpDownAlarmDelay.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numericUpDownAlarmDelay.Name = "numericUpDownAlarmDelay";
            this.numericUpDownAlarmDelay.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownAlarmDelay.TabIndex = 154;
            this.numericUpDownAlarmDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AinDataFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxMIN);
            this.Name = "AinDataFilter";
            this.Size = new System.Drawing.Size(461, 102);
            this.groupBoxMIN.ResumeLayout(false);
            this.groupBoxMIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmDelay)).EndInit();
            this.ResumeLayout(false);
        }

        public AinDataFilter()
        {
            InitializeComponent();
        }
         public void ReadData()
        {
            _loading = true;
            ShelfConfigAinData data = (ShelfConfigAinData)this._Data;
            if (!data.Params.GetValueBoolean("AIN.FLG.FILTER"))
            {
                numericUpDownAlarmDelay.Value = 0;
            }
            // Stored in tenths of a second and shown with one decimal, so a stored 25 appears as
            // 2.5; a stored value above 60000 exceeds the spinner's Maximum of 6000 and makes the
            // setter throw.
            numericUpDownAlarmDelay.Value = data.Params.GetValueU32("AIN.ALARM.DELAY") / (decimal)10;
            numericUpDownDelta.Value = data.Params.GetValueU32("AIN.VALUE.MAXMIN.DELTA");
            var pointUnit = data.ObjectReference.GetPointVariable("VAL");
            if (pointUnit != null && pointUnit.ValueUnit != null)
            {
                // Without a unit on VAL the label keeps its designer text µA.
                this.labelHighLowDeltaUnit.Text = pointUnit.ValueUnit;
            }
            _loading = false;
        }
        public void WriteData()
        {
            if (this._loading) return;
            
        }
    }
}
