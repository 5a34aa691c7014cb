/*
 * Edits a digital output's logic, normally open or normally closed, and its pulse time for the
 * ShelfConfigDoutData held in _Data. ReadData copies the NC flag and pulse time from the data's
 * params into the controls. Each control change event calls WriteData, which copies them back.
 * _loading starts true and is raised again during ReadData, so nothing is stored until _Data is
 * assigned and ReadData has run once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms
{
	public class DoutDataLogicType : DataSnippet, IDataSnippet
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton radioButtonNC;
		private System.Windows.Forms.RadioButton radioButtonNO;
		private System.Windows.Forms.Label labelDoutPulseTimeSeconds;
		private System.Windows.Forms.Label labelDoutPulseTime;
		private System.Windows.Forms.NumericUpDown numericUpDownDoutPulseTime;
		private System.Windows.Forms.Label labelDoutLogic;
		private System.Windows.Forms.GroupBox groupDinType;
		private Button buttonModifyParams;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoutDataLogicType));
			this.radioButtonNC = new System.Windows.Forms.RadioButton();
			this.radioButtonNO = new System.Windows.Forms.RadioButton();
			this.labelDoutPulseTimeSeconds = new System.Windows.Forms.Label();
			this.labelDoutPulseTime = new System.Windows.Forms.Label();
			this.numericUpDownDoutPulseTime = new System.Windows.Forms.NumericUpDown();
			this.labelDoutLogic = new System.Windows.Forms.Label();
			this.groupDinType = new System.Windows.Forms.GroupBox();
			this.buttonModifyParams = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDoutPulseTime)).BeginInit();
			this.groupDinType.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButtonNC
			// 
			this.radioButtonNC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioButtonNC.AutoSize = true;
			this.radioButtonNC.Location = new System.Drawing.Point(632, 27);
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
			this.radioButtonNO.Location = new System.Drawing.Point(521, 27);
			this.radioButtonNO.Name = "radioButtonNO";
			this.radioButtonNO.Size = new System.Drawing.Size(98, 17);
			this.radioButtonNO.TabIndex = 163;
			this.radioButtonNO.TabStop = true;
			this.radioButtonNO.Text = "Normally OPEN";
			this.radioButtonNO.UseVisualStyleBackColor = true;
			this.radioButtonNO.CheckedChanged += new System.EventHandler(this.radioButtonNO_CheckedChanged);
			// 
			// labelDoutPulseTimeSeconds
			// 
			this.labelDoutPulseTimeSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelDoutPulseTimeSeconds.AutoSize = true;
			this.labelDoutPulseTimeSeconds.Location = new System.Drawing.Point(590, 66);
			this.labelDoutPulseTimeSeconds.Name = "labelDoutPulseTimeSeconds";
			this.labelDoutPulseTimeSeconds.Size = new System.Drawing.Size(18, 13);
			this.labelDoutPulseTimeSeconds.TabIndex = 162;
			this.labelDoutPulseTimeSeconds.Text = "(s)";
			// 
			// labelDoutPulseTime
			// 
			this.labelDoutPulseTime.AutoSize = true;
			this.labelDoutPulseTime.Location = new System.Drawing.Point(15, 66);
			this.labelDoutPulseTime.Name = "labelDoutPulseTime";
			this.labelDoutPulseTime.Size = new System.Drawing.Size(59, 13);
			this.labelDoutPulseTime.TabIndex = 161;
			this.labelDoutPulseTime.Text = "Pulse Time";
			// 
			// numericUpDownDoutPulseTime
			// 
			this.numericUpDownDoutPulseTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownDoutPulseTime.Location = new System.Drawing.Point(521, 64);
			this.numericUpDownDoutPulseTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numericUpDownDoutPulseTime.Name = "numericUpDownDoutPulseTime";
			this.numericUpDownDoutPulseTime.Size = new System.Drawing.Size(63, 20);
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
			this.labelDoutLogic.Location = new System.Drawing.Point(15, 29);
			this.labelDoutLogic.Name = "labelDoutLogic";
			this.labelDoutLogic.Size = new System.Drawing.Size(100, 13);
			this.labelDoutLogic.TabIndex = 159;
			this.labelDoutLogic.Text = "Digital Output Logic";
			// 
			// groupDinType
			// 
			this.groupDinType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupDinType.Controls.Add(this.buttonModifyParams);
			this.groupDinType.Controls.Add(this.labelDoutPulseTimeSeconds);
			this.groupDinType.Controls.Add(this.labelDoutLogic);
			this.groupDinType.Controls.Add(this.radioButtonNC);
			this.groupDinType.Controls.Add(this.numericUpDownDoutPulseTime);
			this.groupDinType.Controls.Add(this.radioButtonNO);
			this.groupDinType.Controls.Add(this.labelDoutPulseTime);
			this.groupDinType.Location = new System.Drawing.Point(3, 3);
			this.groupDinType.Name = "groupDinType";
			this.groupDinType.Size = new System.Drawing.Size(758, 100);
			this.groupDinType.TabIndex = 165;
			this.groupDinType.TabStop = false;
			this.groupDinType.Text = "Logic Type";
			// 
			// buttonModifyParams
			// 
			this.buttonModifyParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonModifyParams.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyParams.Image")));
			this.buttonModifyParams.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonModifyParams.Location = new System.Drawing.Point(632, 61);
			this.buttonModifyParams.Name = "buttonModifyParams";
			this.buttonModifyParams.Size = new System.Drawing.Size(120, 23);
			this.buttonModifyParams.TabIndex = 196;
			this.buttonModifyParams.Text = "Edit parameters";
			this.buttonModifyParams.UseVisualStyleBackColor = true;
			this.buttonModifyParams.Click += new System.EventHandler(this.buttonModifyParams_Click);
			// 
			// DoutDataLogicType
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupDinType);
			this.Name = "DoutDataLogicType";
			this.Size = new System.Drawing.Size(768, 110);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDoutPulseTime)).EndInit();
			this.groupDinType.ResumeLayout(false);
			this.groupDinType.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		//-----------------------------------------------------------------
		// 
		//-----------------------------------------------------------------
		private bool _loading = true;

		//-----------------------------------------------------------------
		// CONSTRUCTOR FUNCTIONS
		//-----------------------------------------------------------------
		public DoutDataLogicType()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//-----------------------------------------------------------------
		// INTERFACE FUNCTIONS
		//-----------------------------------------------------------------
		public void ReadData()
		{
			// _loading blocks WriteData while the controls are being set, because setting Checked
			// or Value raises the change events.
			_loading = true;

			ShelfConfigDoutData data = (ShelfConfigDoutData)_Data;

			// Install control values
			radioButtonNC.Checked = data.Params.GetValueBoolean("DOUT.FLG.NC");
			// NO is set from NC so one radio is checked even though only one boolean is stored.
			radioButtonNO.Checked = !radioButtonNC.Checked;
			// GetValueU32 above 65535 would throw, since the control's Maximum is 65535 and
			// Minimum is 0.
			numericUpDownDoutPulseTime.Value = data.Params.GetValueU32("DOUT.PULSE.TIME");

			// Cleared only after all controls are set; if setting the pulse time throws, _loading
			// stays true and later edits are ignored until a ReadData call succeeds.
			_loading = false;
		}

		public void WriteData()
		{
			// This also stops writes that come from the designer's initial Checked and Value
			// assignments before ReadData runs.
			if (_loading)
				return;

			ShelfConfigDoutData data = (ShelfConfigDoutData)_Data;

			// Store control values
			data.Params.SetValueBoolean("DOUT.FLG.NC", radioButtonNC.Checked);
			// Only the NC state is stored. NO is the inverse of it, so both radio handlers write
			// the same flag.
			data.Params.SetValueU32("DOUT.PULSE.TIME", (uint)numericUpDownDoutPulseTime.Value);
		}

		/// <summary>
		/// Maps to the group box caption, which defaults to "Logic Type".
		/// </summary>
		public string Title
		{
			get { return groupDinType.Text; }
			set { groupDinType.Text = value; }
		}

		//-----------------------------------------------------------------
		// EVENT DOUT
		//-----------------------------------------------------------------
		private void radioButtonNO_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching the selection fires both radio handlers, one for the button turning on and
			// one for the button turning off.
			WriteData();
		}

		private void radioButtonNC_CheckedChanged(object sender, System.EventArgs e)
		{
			WriteData();
		}

		private void numericUpDownDoutPulseTime_ValueChanged(object sender, System.EventArgs e)
		{
			// Each step or typed value is written at once; the control's 0 to 65535 range keeps
			// the uint cast in WriteData in range.
			WriteData();
		}

		private void buttonModifyParams_Click(object sender, EventArgs e)
		{
			ShelfConfigDoutData d = (ShelfConfigDoutData)_Data;
			// The snippet's controls are refreshed only by ReadData, so values changed in this
			// form appear here only after ReadData runs again.
			d.ShowEditForm();
		}
	}
}
