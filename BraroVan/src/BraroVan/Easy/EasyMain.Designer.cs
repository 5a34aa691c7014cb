namespace BraroVan.Easy
{
    partial class EasyMain
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelLeftBar;
        private System.Windows.Forms.Panel panelDeviceStatus;
        private System.Windows.Forms.Panel panelTopBar;
        private System.Windows.Forms.Panel panelMainArea;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Button btnNavTest;
        internal System.Windows.Forms.Button btnNavSalvaM;
        internal System.Windows.Forms.Button btnNavSalva;
        internal System.Windows.Forms.Button btnNavLeggiM;
        internal System.Windows.Forms.Button btnNavLeggiFile;
        internal System.Windows.Forms.Button btnNavScenari;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private BraroVan.Easy.Menu.DeviceStatus deviceStatus;
        private BraroVan.Easy.Menu.Tree navTree;
        public System.Windows.Forms.Panel tabContainer;
        internal System.Windows.Forms.Button buttonBuild;
        internal System.Windows.Forms.Button buttonSealCOnvert;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ToolTip toolTipManager;
        private System.Windows.Forms.Button buttonMinimizer;
        private System.Windows.Forms.Button button1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyMain));
            this.panelLeftBar = new System.Windows.Forms.Panel();
            this.navTree = new BraroVan.Easy.Menu.Tree();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelDeviceStatus = new System.Windows.Forms.Panel();
            this.deviceStatus = new BraroVan.Easy.Menu.DeviceStatus();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelTopBar = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonMinimizer = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.buttonSealCOnvert = new System.Windows.Forms.Button();
            this.buttonBuild = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnNavTest = new System.Windows.Forms.Button();
            this.btnNavSalvaM = new System.Windows.Forms.Button();
            this.btnNavSalva = new System.Windows.Forms.Button();
            this.btnNavLeggiM = new System.Windows.Forms.Button();
            this.btnNavLeggiFile = new System.Windows.Forms.Button();
            this.btnNavScenari = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMainArea = new System.Windows.Forms.Panel();
            this.tabContainer = new System.Windows.Forms.Panel();
            this.toolTipManager = new System.Windows.Forms.ToolTip(this.components);
            this.panelLeftBar.SuspendLayout();
            this.panelDeviceStatus.SuspendLayout();
            this.panelTopBar.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelMainArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeftBar
            // 
            this.panelLeftBar.Controls.Add(this.navTree);
            this.panelLeftBar.Controls.Add(this.panel3);
            this.panelLeftBar.Controls.Add(this.panelDeviceStatus);
            resources.ApplyResources(this.panelLeftBar, "panelLeftBar");
            this.panelLeftBar.Name = "panelLeftBar";
            // 
            // navTree
            // 
            resources.ApplyResources(this.navTree, "navTree");
            this.navTree.enabled = true;
            this.navTree.Name = "navTree";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panelDeviceStatus
            // 
            this.panelDeviceStatus.Controls.Add(this.deviceStatus);
            this.panelDeviceStatus.Controls.Add(this.panel5);
            this.panelDeviceStatus.Controls.Add(this.panel4);
            this.panelDeviceStatus.Controls.Add(this.panel2);
            resources.ApplyResources(this.panelDeviceStatus, "panelDeviceStatus");
            this.panelDeviceStatus.Name = "panelDeviceStatus";
            // 
            // deviceStatus
            // 
            this.deviceStatus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.deviceStatus.Connected = false;
            resources.ApplyResources(this.deviceStatus, "deviceStatus");
            this.deviceStatus.Name = "deviceStatus";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panelTopBar
            // 
            this.panelTopBar.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelTopBar.Controls.Add(this.button1);
            this.panelTopBar.Controls.Add(this.buttonMinimizer);
            this.panelTopBar.Controls.Add(this.panel7);
            this.panelTopBar.Controls.Add(this.buttonBuild);
            this.panelTopBar.Controls.Add(this.panel6);
            this.panelTopBar.Controls.Add(this.btnNavTest);
            this.panelTopBar.Controls.Add(this.btnNavSalvaM);
            this.panelTopBar.Controls.Add(this.btnNavSalva);
            this.panelTopBar.Controls.Add(this.btnNavLeggiM);
            this.panelTopBar.Controls.Add(this.btnNavLeggiFile);
            this.panelTopBar.Controls.Add(this.btnNavScenari);
            this.panelTopBar.Controls.Add(this.panel1);
            resources.ApplyResources(this.panelTopBar, "panelTopBar");
            this.panelTopBar.Name = "panelTopBar";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonMinimizer
            // 
            resources.ApplyResources(this.buttonMinimizer, "buttonMinimizer");
            this.buttonMinimizer.Name = "buttonMinimizer";
            this.buttonMinimizer.UseVisualStyleBackColor = true;
            this.buttonMinimizer.Click += new System.EventHandler(this.buttonMinimizer_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.buttonSealCOnvert);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // buttonSealCOnvert
            // 
            this.buttonSealCOnvert.BackColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(this.buttonSealCOnvert, "buttonSealCOnvert");
            this.buttonSealCOnvert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSealCOnvert.FlatAppearance.BorderSize = 0;
            this.buttonSealCOnvert.Name = "buttonSealCOnvert";
            this.buttonSealCOnvert.UseVisualStyleBackColor = false;
            this.buttonSealCOnvert.Click += new System.EventHandler(this.buttonSealCOnvert_Click);
            // 
            // buttonBuild
            // 
            this.buttonBuild.BackColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(this.buttonBuild, "buttonBuild");
            this.buttonBuild.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBuild.FlatAppearance.BorderSize = 0;
            this.buttonBuild.Name = "buttonBuild";
            this.buttonBuild.UseVisualStyleBackColor = false;
            this.buttonBuild.Click += new System.EventHandler(this.buttonBuild_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // btnNavTest
            // 
            this.btnNavTest.BackColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(this.btnNavTest, "btnNavTest");
            this.btnNavTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavTest.FlatAppearance.BorderSize = 0;
            this.btnNavTest.Name = "btnNavTest";
            this.toolTipManager.SetToolTip(this.btnNavTest, resources.GetString("btnNavTest.ToolTip"));
            this.btnNavTest.UseVisualStyleBackColor = false;
            this.btnNavTest.Click += new System.EventHandler(this.btnNavTest_Click);
            // 
            // btnNavSalvaM
            // 
            this.btnNavSalvaM.BackColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(this.btnNavSalvaM, "btnNavSalvaM");
            this.btnNavSalvaM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavSalvaM.FlatAppearance.BorderSize = 0;
            this.btnNavSalvaM.Name = "btnNavSalvaM";
            this.toolTipManager.SetToolTip(this.btnNavSalvaM, resources.GetString("btnNavSalvaM.ToolTip"));
            this.btnNavSalvaM.UseVisualStyleBackColor = false;
            this.btnNavSalvaM.Click += new System.EventHandler(this.btnNavSalvaM_Click);
            // 
            // btnNavSalva
            // 
            this.btnNavSalva.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnNavSalva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavSalva.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnNavSalva, "btnNavSalva");
            this.btnNavSalva.Name = "btnNavSalva";
            this.toolTipManager.SetToolTip(this.btnNavSalva, resources.GetString("btnNavSalva.ToolTip"));
            this.btnNavSalva.UseVisualStyleBackColor = false;
            this.btnNavSalva.Click += new System.EventHandler(this.btnNavSalva_Click);
            // 
            // btnNavLeggiM
            // 
            this.btnNavLeggiM.BackColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(this.btnNavLeggiM, "btnNavLeggiM");
            this.btnNavLeggiM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavLeggiM.FlatAppearance.BorderSize = 0;
            this.btnNavLeggiM.Name = "btnNavLeggiM";
            this.toolTipManager.SetToolTip(this.btnNavLeggiM, resources.GetString("btnNavLeggiM.ToolTip"));
            this.btnNavLeggiM.UseVisualStyleBackColor = false;
            this.btnNavLeggiM.Click += new System.EventHandler(this.btnNavLeggiM_Click);
            // 
            // btnNavLeggiFile
            // 
            this.btnNavLeggiFile.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnNavLeggiFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavLeggiFile.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnNavLeggiFile, "btnNavLeggiFile");
            this.btnNavLeggiFile.Name = "btnNavLeggiFile";
            this.toolTipManager.SetToolTip(this.btnNavLeggiFile, resources.GetString("btnNavLeggiFile.ToolTip"));
            this.btnNavLeggiFile.UseVisualStyleBackColor = false;
            this.btnNavLeggiFile.Click += new System.EventHandler(this.btnNavLeggiFile_Click);
            // 
            // btnNavScenari
            // 
            this.btnNavScenari.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnNavScenari.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavScenari.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnNavScenari, "btnNavScenari");
            this.btnNavScenari.Name = "btnNavScenari";
            this.toolTipManager.SetToolTip(this.btnNavScenari, resources.GetString("btnNavScenari.ToolTip"));
            this.btnNavScenari.UseVisualStyleBackColor = false;
            this.btnNavScenari.Click += new System.EventHandler(this.btnNavScenari_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panelMainArea
            // 
            this.panelMainArea.Controls.Add(this.tabContainer);
            resources.ApplyResources(this.panelMainArea, "panelMainArea");
            this.panelMainArea.Name = "panelMainArea";
            // 
            // tabContainer
            // 
            resources.ApplyResources(this.tabContainer, "tabContainer");
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.tabContainer_Paint);
            // 
            // toolTipManager
            // 
            this.toolTipManager.ShowAlways = true;
            // 
            // EasyMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainArea);
            this.Controls.Add(this.panelTopBar);
            this.Controls.Add(this.panelLeftBar);
            this.DoubleBuffered = true;
            this.Name = "EasyMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EasyMain_FormClosing);
            this.Shown += new System.EventHandler(this.EasyMain_Shown);
            this.panelLeftBar.ResumeLayout(false);
            this.panelDeviceStatus.ResumeLayout(false);
            this.panelTopBar.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panelMainArea.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
