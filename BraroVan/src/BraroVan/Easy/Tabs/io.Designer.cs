namespace BraroVan.Easy.Tabs
{
	partial class io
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.TabSections = new System.Windows.Forms.TabControl();
			this.tabPageDinType = new System.Windows.Forms.TabPage();
			this.dinDataInputType = new BraroVan.ProjectModel.DataForms.DinDataInputType();
			this.tabPageDin1 = new System.Windows.Forms.TabPage();
			this.dinDataInputLogic1 = new BraroVan.ProjectModel.DataForms.DinDataInputLogic();
			this.dinDataPulseWeight1 = new BraroVan.ProjectModel.DataForms.DinDataPulseWeight();
			this.dinDataFlowAlert1 = new BraroVan.ProjectModel.DataForms.DinDataFlowAlert();
			this.dinDataWorkTimeCounter1 = new BraroVan.ProjectModel.DataForms.DinDataWorkTimeCounter();
			this.tabPageDin2 = new System.Windows.Forms.TabPage();
			this.dinDataInputLogic2 = new BraroVan.ProjectModel.DataForms.DinDataInputLogic();
			this.dinDataPulseWeight2 = new BraroVan.ProjectModel.DataForms.DinDataPulseWeight();
			this.dinDataFlowAlert2 = new BraroVan.ProjectModel.DataForms.DinDataFlowAlert();
			this.dinDataWorkTimeCounter2 = new BraroVan.ProjectModel.DataForms.DinDataWorkTimeCounter();
			this.tabPageDin3 = new System.Windows.Forms.TabPage();
			this.dinDataInputLogic3 = new BraroVan.ProjectModel.DataForms.DinDataInputLogic();
			this.dinDataPulseWeight3 = new BraroVan.ProjectModel.DataForms.DinDataPulseWeight();
			this.dinDataFlowAlert3 = new BraroVan.ProjectModel.DataForms.DinDataFlowAlert();
			this.dinDataWorkTimeCounter3 = new BraroVan.ProjectModel.DataForms.DinDataWorkTimeCounter();
			this.tabPageDin4 = new System.Windows.Forms.TabPage();
			this.dinDataInputLogic4 = new BraroVan.ProjectModel.DataForms.DinDataInputLogic();
			this.dinDataPulseWeight4 = new BraroVan.ProjectModel.DataForms.DinDataPulseWeight();
			this.dinDataFlowAlert4 = new BraroVan.ProjectModel.DataForms.DinDataFlowAlert();
			this.dinDataWorkTimeCounter4 = new BraroVan.ProjectModel.DataForms.DinDataWorkTimeCounter();
			this.tabPageDout = new System.Windows.Forms.TabPage();
			this.doutDataLogicType1 = new BraroVan.ProjectModel.DataForms.DoutDataLogicType();
			this.doutDataLogicType2 = new BraroVan.ProjectModel.DataForms.DoutDataLogicType();
			this.tabPageAin1 = new System.Windows.Forms.TabPage();
			this.ainDataInputLogic1 = new BraroVan.ProjectModel.DataForms.AinDataInputLogic();
			this.ainDataFilter1 = new BraroVan.ProjectModel.DataForms.AinDataFilter();
			this.tabPageAin2 = new System.Windows.Forms.TabPage();
			this.ainDataInputLogic2 = new BraroVan.ProjectModel.DataForms.AinDataInputLogic();
			this.ainDataFilter2 = new BraroVan.ProjectModel.DataForms.AinDataFilter();
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.TabSections.SuspendLayout();
			this.tabPageDinType.SuspendLayout();
			this.tabPageDin1.SuspendLayout();
			this.tabPageDin2.SuspendLayout();
			this.tabPageDin3.SuspendLayout();
			this.tabPageDin4.SuspendLayout();
			this.tabPageDout.SuspendLayout();
			this.tabPageAin1.SuspendLayout();
			this.tabPageAin2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.TabSections);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 32);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(10);
			this.panel1.Size = new System.Drawing.Size(1023, 351);
			this.panel1.TabIndex = 7;
			// 
			// TabSections
			// 
			this.TabSections.Controls.Add(this.tabPageDinType);
			this.TabSections.Controls.Add(this.tabPageDin1);
			this.TabSections.Controls.Add(this.tabPageDin2);
			this.TabSections.Controls.Add(this.tabPageDin3);
			this.TabSections.Controls.Add(this.tabPageDin4);
			this.TabSections.Controls.Add(this.tabPageDout);
			this.TabSections.Controls.Add(this.tabPageAin1);
			this.TabSections.Controls.Add(this.tabPageAin2);
			this.TabSections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabSections.Location = new System.Drawing.Point(10, 10);
			this.TabSections.Margin = new System.Windows.Forms.Padding(0);
			this.TabSections.Name = "TabSections";
			this.TabSections.SelectedIndex = 0;
			this.TabSections.Size = new System.Drawing.Size(1003, 331);
			this.TabSections.TabIndex = 0;
			// 
			// tabPageDinType
			// 
			this.tabPageDinType.AutoScroll = true;
			this.tabPageDinType.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDinType.Controls.Add(this.dinDataInputType);
			this.tabPageDinType.Location = new System.Drawing.Point(4, 22);
			this.tabPageDinType.Name = "tabPageDinType";
			this.tabPageDinType.Padding = new System.Windows.Forms.Padding(10);
			this.tabPageDinType.Size = new System.Drawing.Size(995, 305);
			this.tabPageDinType.TabIndex = 0;
			this.tabPageDinType.Text = "Digital Inputs";
			// 
			// dinDataInputType
			// 
			this.dinDataInputType.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataInputType.Name = "dinDataInputType";
			this.dinDataInputType.TabIndex = 0;
			// 
			// tabPageDin1
			// 
			this.tabPageDin1.AutoScroll = true;
			this.tabPageDin1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDin1.Controls.Add(this.dinDataWorkTimeCounter1);
			this.tabPageDin1.Controls.Add(this.dinDataFlowAlert1);
			this.tabPageDin1.Controls.Add(this.dinDataPulseWeight1);
			this.tabPageDin1.Controls.Add(this.dinDataInputLogic1);
			this.tabPageDin1.Location = new System.Drawing.Point(4, 22);
			this.tabPageDin1.Name = "tabPageDin1";
			this.tabPageDin1.Padding = new System.Windows.Forms.Padding(10);
			this.tabPageDin1.Size = new System.Drawing.Size(995, 305);
			this.tabPageDin1.TabIndex = 1;
			this.tabPageDin1.Text = "DIN 1";
			// 
			// dinDataInputLogic1
			// 
			this.dinDataInputLogic1.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataInputLogic1.Name = "dinDataInputLogic1";
			this.dinDataInputLogic1.TabIndex = 0;
			// 
			// dinDataPulseWeight1
			// 
			this.dinDataPulseWeight1.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataPulseWeight1.Name = "dinDataPulseWeight1";
			this.dinDataPulseWeight1.TabIndex = 1;
			// 
			// dinDataFlowAlert1
			// 
			this.dinDataFlowAlert1.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataFlowAlert1.Name = "dinDataFlowAlert1";
			this.dinDataFlowAlert1.TabIndex = 2;
			// 
			// dinDataWorkTimeCounter1
			// 
			this.dinDataWorkTimeCounter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataWorkTimeCounter1.Name = "dinDataWorkTimeCounter1";
			this.dinDataWorkTimeCounter1.TabIndex = 3;
			// 
			// tabPageDin2
			// 
			this.tabPageDin2.AutoScroll = true;
			this.tabPageDin2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDin2.Controls.Add(this.dinDataWorkTimeCounter2);
			this.tabPageDin2.Controls.Add(this.dinDataFlowAlert2);
			this.tabPageDin2.Controls.Add(this.dinDataPulseWeight2);
			this.tabPageDin2.Controls.Add(this.dinDataInputLogic2);
			this.tabPageDin2.Location = new System.Drawing.Point(4, 22);
			this.tabPageDin2.Name = "tabPageDin2";
			this.tabPageDin2.Padding = new System.Windows.Forms.Padding(10);
			this.tabPageDin2.Size = new System.Drawing.Size(995, 305);
			this.tabPageDin2.TabIndex = 2;
			this.tabPageDin2.Text = "DIN 2";
			// 
			// dinDataInputLogic2
			// 
			this.dinDataInputLogic2.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataInputLogic2.Name = "dinDataInputLogic2";
			this.dinDataInputLogic2.TabIndex = 0;
			// 
			// dinDataPulseWeight2
			// 
			this.dinDataPulseWeight2.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataPulseWeight2.Name = "dinDataPulseWeight2";
			this.dinDataPulseWeight2.TabIndex = 1;
			// 
			// dinDataFlowAlert2
			// 
			this.dinDataFlowAlert2.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataFlowAlert2.Name = "dinDataFlowAlert2";
			this.dinDataFlowAlert2.TabIndex = 2;
			// 
			// dinDataWorkTimeCounter2
			// 
			this.dinDataWorkTimeCounter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataWorkTimeCounter2.Name = "dinDataWorkTimeCounter2";
			this.dinDataWorkTimeCounter2.TabIndex = 3;
			// 
			// tabPageDin3
			// 
			this.tabPageDin3.AutoScroll = true;
			this.tabPageDin3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDin3.Controls.Add(this.dinDataWorkTimeCounter3);
			this.tabPageDin3.Controls.Add(this.dinDataFlowAlert3);
			this.tabPageDin3.Controls.Add(this.dinDataPulseWeight3);
			this.tabPageDin3.Controls.Add(this.dinDataInputLogic3);
			this.tabPageDin3.Location = new System.Drawing.Point(4, 22);
			this.tabPageDin3.Name = "tabPageDin3";
			this.tabPageDin3.Padding = new System.Windows.Forms.Padding(10);
			this.tabPageDin3.Size = new System.Drawing.Size(995, 305);
			this.tabPageDin3.TabIndex = 3;
			this.tabPageDin3.Text = "DIN 3";
			// 
			// dinDataInputLogic3
			// 
			this.dinDataInputLogic3.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataInputLogic3.Name = "dinDataInputLogic3";
			this.dinDataInputLogic3.TabIndex = 0;
			// 
			// dinDataPulseWeight3
			// 
			this.dinDataPulseWeight3.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataPulseWeight3.Name = "dinDataPulseWeight3";
			this.dinDataPulseWeight3.TabIndex = 1;
			// 
			// dinDataFlowAlert3
			// 
			this.dinDataFlowAlert3.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataFlowAlert3.Name = "dinDataFlowAlert3";
			this.dinDataFlowAlert3.TabIndex = 2;
			// 
			// dinDataWorkTimeCounter3
			// 
			this.dinDataWorkTimeCounter3.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataWorkTimeCounter3.Name = "dinDataWorkTimeCounter3";
			this.dinDataWorkTimeCounter3.TabIndex = 3;
			// 
			// tabPageDin4
			// 
			this.tabPageDin4.AutoScroll = true;
			this.tabPageDin4.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDin4.Controls.Add(this.dinDataWorkTimeCounter4);
			this.tabPageDin4.Controls.Add(this.dinDataFlowAlert4);
			this.tabPageDin4.Controls.Add(this.dinDataPulseWeight4);
			this.tabPageDin4.Controls.Add(this.dinDataInputLogic4);
			this.tabPageDin4.Location = new System.Drawing.Point(4, 22);
			this.tabPageDin4.Name = "tabPageDin4";
			this.tabPageDin4.Padding = new System.Windows.Forms.Padding(10);
			this.tabPageDin4.Size = new System.Drawing.Size(995, 305);
			this.tabPageDin4.TabIndex = 4;
			this.tabPageDin4.Text = "DIN 4";
			// 
			// dinDataInputLogic4
			// 
			this.dinDataInputLogic4.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataInputLogic4.Name = "dinDataInputLogic4";
			this.dinDataInputLogic4.TabIndex = 0;
			// 
			// dinDataPulseWeight4
			// 
			this.dinDataPulseWeight4.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataPulseWeight4.Name = "dinDataPulseWeight4";
			this.dinDataPulseWeight4.TabIndex = 1;
			// 
			// dinDataFlowAlert4
			// 
			this.dinDataFlowAlert4.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataFlowAlert4.Name = "dinDataFlowAlert4";
			this.dinDataFlowAlert4.TabIndex = 2;
			// 
			// dinDataWorkTimeCounter4
			// 
			this.dinDataWorkTimeCounter4.Dock = System.Windows.Forms.DockStyle.Top;
			this.dinDataWorkTimeCounter4.Name = "dinDataWorkTimeCounter4";
			this.dinDataWorkTimeCounter4.TabIndex = 3;
			// 
			// tabPageDout
			// 
			this.tabPageDout.AutoScroll = true;
			this.tabPageDout.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDout.Controls.Add(this.doutDataLogicType2);
			this.tabPageDout.Controls.Add(this.doutDataLogicType1);
			this.tabPageDout.Location = new System.Drawing.Point(4, 22);
			this.tabPageDout.Name = "tabPageDout";
			this.tabPageDout.Padding = new System.Windows.Forms.Padding(10);
			this.tabPageDout.Size = new System.Drawing.Size(995, 305);
			this.tabPageDout.TabIndex = 5;
			this.tabPageDout.Text = "Digital Outputs";
			// 
			// doutDataLogicType1
			// 
			this.doutDataLogicType1.Dock = System.Windows.Forms.DockStyle.Top;
			this.doutDataLogicType1.Name = "doutDataLogicType1";
			this.doutDataLogicType1.TabIndex = 0;
			// 
			// doutDataLogicType2
			// 
			this.doutDataLogicType2.Dock = System.Windows.Forms.DockStyle.Top;
			this.doutDataLogicType2.Name = "doutDataLogicType2";
			this.doutDataLogicType2.TabIndex = 1;
			// 
			// tabPageAin1
			// 
			this.tabPageAin1.AutoScroll = true;
			this.tabPageAin1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageAin1.Controls.Add(this.ainDataFilter1);
			this.tabPageAin1.Controls.Add(this.ainDataInputLogic1);
			this.tabPageAin1.Location = new System.Drawing.Point(4, 22);
			this.tabPageAin1.Name = "tabPageAin1";
			this.tabPageAin1.Padding = new System.Windows.Forms.Padding(10);
			this.tabPageAin1.Size = new System.Drawing.Size(995, 305);
			this.tabPageAin1.TabIndex = 6;
			this.tabPageAin1.Text = "AIN 1";
			// 
			// ainDataInputLogic1
			// 
			this.ainDataInputLogic1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ainDataInputLogic1.Name = "ainDataInputLogic1";
			this.ainDataInputLogic1.TabIndex = 0;
			// 
			// ainDataFilter1
			// 
			this.ainDataFilter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ainDataFilter1.Name = "ainDataFilter1";
			this.ainDataFilter1.TabIndex = 1;
			// 
			// tabPageAin2
			// 
			this.tabPageAin2.AutoScroll = true;
			this.tabPageAin2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageAin2.Controls.Add(this.ainDataFilter2);
			this.tabPageAin2.Controls.Add(this.ainDataInputLogic2);
			this.tabPageAin2.Location = new System.Drawing.Point(4, 22);
			this.tabPageAin2.Name = "tabPageAin2";
			this.tabPageAin2.Padding = new System.Windows.Forms.Padding(10);
			this.tabPageAin2.Size = new System.Drawing.Size(995, 305);
			this.tabPageAin2.TabIndex = 7;
			this.tabPageAin2.Text = "AIN 2";
			// 
			// ainDataInputLogic2
			// 
			this.ainDataInputLogic2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ainDataInputLogic2.Name = "ainDataInputLogic2";
			this.ainDataInputLogic2.TabIndex = 0;
			// 
			// ainDataFilter2
			// 
			this.ainDataFilter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ainDataFilter2.Name = "ainDataFilter2";
			this.ainDataFilter2.TabIndex = 1;
			// 
			// sectionTitle
			// 
			this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.sectionTitle.Location = new System.Drawing.Point(0, 0);
			this.sectionTitle.Name = "sectionTitle";
			this.sectionTitle.Size = new System.Drawing.Size(1023, 32);
			this.sectionTitle.TabIndex = 6;
			this.sectionTitle.Text = "I/O";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// io
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.sectionTitle);
			this.Name = "io";
			this.Size = new System.Drawing.Size(1023, 383);
			this.panel1.ResumeLayout(false);
			this.TabSections.ResumeLayout(false);
			this.tabPageDinType.ResumeLayout(false);
			this.tabPageDin1.ResumeLayout(false);
			this.tabPageDin2.ResumeLayout(false);
			this.tabPageDin3.ResumeLayout(false);
			this.tabPageDin4.ResumeLayout(false);
			this.tabPageDout.ResumeLayout(false);
			this.tabPageAin1.ResumeLayout(false);
			this.tabPageAin2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl TabSections;
		private System.Windows.Forms.TabPage tabPageDinType;
		private BraroVan.ProjectModel.DataForms.DinDataInputType dinDataInputType;
		private System.Windows.Forms.TabPage tabPageDin1;
		private BraroVan.ProjectModel.DataForms.DinDataInputLogic dinDataInputLogic1;
		private BraroVan.ProjectModel.DataForms.DinDataPulseWeight dinDataPulseWeight1;
		private BraroVan.ProjectModel.DataForms.DinDataFlowAlert dinDataFlowAlert1;
		private BraroVan.ProjectModel.DataForms.DinDataWorkTimeCounter dinDataWorkTimeCounter1;
		private System.Windows.Forms.TabPage tabPageDin2;
		private BraroVan.ProjectModel.DataForms.DinDataInputLogic dinDataInputLogic2;
		private BraroVan.ProjectModel.DataForms.DinDataPulseWeight dinDataPulseWeight2;
		private BraroVan.ProjectModel.DataForms.DinDataFlowAlert dinDataFlowAlert2;
		private BraroVan.ProjectModel.DataForms.DinDataWorkTimeCounter dinDataWorkTimeCounter2;
		private System.Windows.Forms.TabPage tabPageDin3;
		private BraroVan.ProjectModel.DataForms.DinDataInputLogic dinDataInputLogic3;
		private BraroVan.ProjectModel.DataForms.DinDataPulseWeight dinDataPulseWeight3;
		private BraroVan.ProjectModel.DataForms.DinDataFlowAlert dinDataFlowAlert3;
		private BraroVan.ProjectModel.DataForms.DinDataWorkTimeCounter dinDataWorkTimeCounter3;
		private System.Windows.Forms.TabPage tabPageDin4;
		private BraroVan.ProjectModel.DataForms.DinDataInputLogic dinDataInputLogic4;
		private BraroVan.ProjectModel.DataForms.DinDataPulseWeight dinDataPulseWeight4;
		private BraroVan.ProjectModel.DataForms.DinDataFlowAlert dinDataFlowAlert4;
		private BraroVan.ProjectModel.DataForms.DinDataWorkTimeCounter dinDataWorkTimeCounter4;
		private System.Windows.Forms.TabPage tabPageDout;
		private BraroVan.ProjectModel.DataForms.DoutDataLogicType doutDataLogicType1;
		private BraroVan.ProjectModel.DataForms.DoutDataLogicType doutDataLogicType2;
		private System.Windows.Forms.TabPage tabPageAin1;
		private BraroVan.ProjectModel.DataForms.AinDataInputLogic ainDataInputLogic1;
		private BraroVan.ProjectModel.DataForms.AinDataFilter ainDataFilter1;
		private System.Windows.Forms.TabPage tabPageAin2;
		private BraroVan.ProjectModel.DataForms.AinDataInputLogic ainDataInputLogic2;
		private BraroVan.ProjectModel.DataForms.AinDataFilter ainDataFilter2;
	}
}
