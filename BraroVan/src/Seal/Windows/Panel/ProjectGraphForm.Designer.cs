namespace Seal.Windows.Panel
{
    partial class ProjectGraphForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectGraphForm));
            this.splitContainerViewer = new System.Windows.Forms.SplitContainer();
            this.splitContainerExplorer = new System.Windows.Forms.SplitContainer();
            this.treeViewElementOutliner = new System.Windows.Forms.TreeView();
            this.imageListTreeViewOutliner = new System.Windows.Forms.ImageList(this.components);
            this.treeViewGraphExplorer = new System.Windows.Forms.TreeView();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.viewerGraphScollControl = new Seal.GraphViewer.ViewerScollControl();
            this.viewerGraphControlPanel = new Seal.GraphViewer.ViewerGraphControl();
            this.imageListShelf = new System.Windows.Forms.ImageList(this.components);
            this.buttonMinimize = new System.Windows.Forms.Button();
            this.toolStripButtonNewProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLoadProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGenerateSend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTest = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUsers = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUserProfiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUserGroups = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGps = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGsm = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEth = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRtc = new System.Windows.Forms.ToolStripButton();
            this.toolStripProjectShelf = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonModbusGateway = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCloud = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMqttGateway = new System.Windows.Forms.ToolStripButton();
            this.backgroundWorkerAnalytics = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerViewer)).BeginInit();
            this.splitContainerViewer.Panel1.SuspendLayout();
            this.splitContainerViewer.Panel2.SuspendLayout();
            this.splitContainerViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerExplorer)).BeginInit();
            this.splitContainerExplorer.Panel1.SuspendLayout();
            this.splitContainerExplorer.Panel2.SuspendLayout();
            this.splitContainerExplorer.SuspendLayout();
            this.viewerGraphScollControl.SuspendLayout();
            this.toolStripProjectShelf.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerViewer
            // 
            this.splitContainerViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerViewer.Location = new System.Drawing.Point(0, 28);
            this.splitContainerViewer.Name = "splitContainerViewer";
            // 
            // splitContainerViewer.Panel1
            // 
            this.splitContainerViewer.Panel1.Controls.Add(this.splitContainerExplorer);
            // 
            // splitContainerViewer.Panel2
            // 
            this.splitContainerViewer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerViewer.Panel2.Controls.Add(this.viewerGraphScollControl);
            this.splitContainerViewer.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainerViewer.Size = new System.Drawing.Size(811, 499);
            this.splitContainerViewer.SplitterDistance = 150;
            this.splitContainerViewer.TabIndex = 17;
            // 
            // splitContainerExplorer
            // 
            this.splitContainerExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerExplorer.Location = new System.Drawing.Point(0, 0);
            this.splitContainerExplorer.Name = "splitContainerExplorer";
            this.splitContainerExplorer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerExplorer.Panel1
            // 
            this.splitContainerExplorer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerExplorer.Panel1.Controls.Add(this.treeViewElementOutliner);
            this.splitContainerExplorer.Panel1.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainerExplorer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainerExplorer.Panel2
            // 
            this.splitContainerExplorer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerExplorer.Panel2.Controls.Add(this.treeViewGraphExplorer);
            this.splitContainerExplorer.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainerExplorer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerExplorer.Size = new System.Drawing.Size(150, 499);
            this.splitContainerExplorer.SplitterDistance = 233;
            this.splitContainerExplorer.TabIndex = 0;
            // 
            // treeViewElementOutliner
            // 
            this.treeViewElementOutliner.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewElementOutliner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewElementOutliner.CausesValidation = false;
            this.treeViewElementOutliner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewElementOutliner.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeViewElementOutliner.ImageIndex = 0;
            this.treeViewElementOutliner.ImageList = this.imageListTreeViewOutliner;
            this.treeViewElementOutliner.Location = new System.Drawing.Point(2, 2);
            this.treeViewElementOutliner.Name = "treeViewElementOutliner";
            this.treeViewElementOutliner.SelectedImageIndex = 0;
            this.treeViewElementOutliner.Size = new System.Drawing.Size(146, 229);
            this.treeViewElementOutliner.TabIndex = 8;
            this.treeViewElementOutliner.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewElementOutliner_AfterCollapse);
            this.treeViewElementOutliner.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewElementOutliner_AfterExpand);
            this.treeViewElementOutliner.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewElementOutliner_ItemDrag);
            this.treeViewElementOutliner.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewElementOutliner_BeforeSelect);
            // 
            // imageListTreeViewOutliner
            // 
            this.imageListTreeViewOutliner.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListTreeViewOutliner.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTreeViewOutliner.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // treeViewGraphExplorer
            // 
            this.treeViewGraphExplorer.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewGraphExplorer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewGraphExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewGraphExplorer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeViewGraphExplorer.ImageIndex = 0;
            this.treeViewGraphExplorer.ImageList = this.imageListTreeView;
            this.treeViewGraphExplorer.Location = new System.Drawing.Point(2, 2);
            this.treeViewGraphExplorer.Name = "treeViewGraphExplorer";
            this.treeViewGraphExplorer.SelectedImageIndex = 0;
            this.treeViewGraphExplorer.Size = new System.Drawing.Size(146, 258);
            this.treeViewGraphExplorer.TabIndex = 9;
            this.treeViewGraphExplorer.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGraphExplorer_AfterCollapse);
            this.treeViewGraphExplorer.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGraphExplorer_AfterExpand);
            this.treeViewGraphExplorer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGraphExplorer_AfterSelect);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListTreeView.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // viewerGraphScollControl
            // 
            this.viewerGraphScollControl.AutoScroll = true;
            this.viewerGraphScollControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewerGraphScollControl.Controls.Add(this.viewerGraphControlPanel);
            this.viewerGraphScollControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewerGraphScollControl.Location = new System.Drawing.Point(2, 2);
            this.viewerGraphScollControl.Name = "viewerGraphScollControl";
            this.viewerGraphScollControl.Size = new System.Drawing.Size(653, 495);
            this.viewerGraphScollControl.TabIndex = 1;
            // 
            // viewerGraphControlPanel
            // 
            this.viewerGraphControlPanel.AllowDrop = true;
            this.viewerGraphControlPanel.Location = new System.Drawing.Point(-1, -3);
            this.viewerGraphControlPanel.Name = "viewerGraphControlPanel";
            this.viewerGraphControlPanel.Size = new System.Drawing.Size(3200, 3200);
            this.viewerGraphControlPanel.TabIndex = 2;
            // 
            // imageListShelf
            // 
            this.imageListShelf.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListShelf.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListShelf.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // buttonMinimize
            // 
            this.buttonMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMinimize.BackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMinimize.FlatAppearance.BorderSize = 0;
            this.buttonMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimize.Image = ((System.Drawing.Image)(resources.GetObject("buttonMinimize.Image")));
            this.buttonMinimize.Location = new System.Drawing.Point(777, 2);
            this.buttonMinimize.Name = "buttonMinimize";
            this.buttonMinimize.Size = new System.Drawing.Size(27, 23);
            this.buttonMinimize.TabIndex = 20;
            this.buttonMinimize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonMinimize.UseVisualStyleBackColor = true;
            this.buttonMinimize.Visible = false;
            this.buttonMinimize.Click += new System.EventHandler(this.buttonMinimize_Click);
            // 
            // toolStripButtonNewProject
            // 
            this.toolStripButtonNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewProject.Image = global::Seal.Properties.Resources.IconNewProject;
            this.toolStripButtonNewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewProject.Name = "toolStripButtonNewProject";
            this.toolStripButtonNewProject.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNewProject.ToolTipText = "New Project";
            this.toolStripButtonNewProject.Click += new System.EventHandler(this.toolStripButtonNewProject_Click);
            // 
            // toolStripButtonLoadProject
            // 
            this.toolStripButtonLoadProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLoadProject.Image = global::Seal.Properties.Resources.IconLoadProject;
            this.toolStripButtonLoadProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoadProject.Name = "toolStripButtonLoadProject";
            this.toolStripButtonLoadProject.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLoadProject.ToolTipText = "Load Project";
            this.toolStripButtonLoadProject.Click += new System.EventHandler(this.toolStripButtonLoadProject_Click);
            // 
            // toolStripButtonSaveProject
            // 
            this.toolStripButtonSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveProject.Image = global::Seal.Properties.Resources.IconSaveProject;
            this.toolStripButtonSaveProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveProject.Name = "toolStripButtonSaveProject";
            this.toolStripButtonSaveProject.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveProject.ToolTipText = "Save Project";
            this.toolStripButtonSaveProject.Click += new System.EventHandler(this.toolStripButtonSaveProject_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonUndo
            // 
            this.toolStripButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUndo.Image = global::Seal.Properties.Resources.IconUndo;
            this.toolStripButtonUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUndo.Name = "toolStripButtonUndo";
            this.toolStripButtonUndo.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUndo.ToolTipText = "Undo";
            this.toolStripButtonUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);
            // 
            // toolStripButtonRedo
            // 
            this.toolStripButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRedo.Image = global::Seal.Properties.Resources.IconRedo;
            this.toolStripButtonRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRedo.Name = "toolStripButtonRedo";
            this.toolStripButtonRedo.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRedo.ToolTipText = "Redo";
            this.toolStripButtonRedo.Click += new System.EventHandler(this.toolStripButtonRedo_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripHelp
            // 
            this.toolStripHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripHelp.Image")));
            this.toolStripHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripHelp.Name = "toolStripHelp";
            this.toolStripHelp.Size = new System.Drawing.Size(23, 22);
            this.toolStripHelp.Text = "Help";
            this.toolStripHelp.Click += new System.EventHandler(this.toolStripHelp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonConnect
            // 
            this.toolStripButtonConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonConnect.Image = global::Seal.Properties.Resources.IconUsb;
            this.toolStripButtonConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConnect.Name = "toolStripButtonConnect";
            this.toolStripButtonConnect.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonConnect.ToolTipText = "Connect";
            this.toolStripButtonConnect.Click += new System.EventHandler(this.toolStripButtonConnect_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonGenerateSend
            // 
            this.toolStripButtonGenerateSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGenerateSend.Enabled = false;
            this.toolStripButtonGenerateSend.Image = global::Seal.Properties.Resources.IconGenerate;
            this.toolStripButtonGenerateSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGenerateSend.Name = "toolStripButtonGenerateSend";
            this.toolStripButtonGenerateSend.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonGenerateSend.ToolTipText = "Generate and Send to RTU";
            this.toolStripButtonGenerateSend.Click += new System.EventHandler(this.toolStripButtonGenerateSend_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTest.Enabled = false;
            this.toolStripButtonTest.Image = global::Seal.Properties.Resources.IconShelfTest;
            this.toolStripButtonTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTest.ToolTipText = "Test Configuration";
            this.toolStripButtonTest.Click += new System.EventHandler(this.toolStripButtonTest_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonUsers
            // 
            this.toolStripButtonUsers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUsers.Image = global::Seal.Properties.Resources.IconShelfUsers;
            this.toolStripButtonUsers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUsers.Name = "toolStripButtonUsers";
            this.toolStripButtonUsers.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUsers.Text = "Users";
            this.toolStripButtonUsers.ToolTipText = "Users";
            this.toolStripButtonUsers.Click += new System.EventHandler(this.toolStripButtonUsers_Click);
            // 
            // toolStripButtonUserProfiles
            // 
            this.toolStripButtonUserProfiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserProfiles.Image = global::Seal.Properties.Resources.IconUserProfile;
            this.toolStripButtonUserProfiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserProfiles.Name = "toolStripButtonUserProfiles";
            this.toolStripButtonUserProfiles.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserProfiles.Text = "Profiles";
            this.toolStripButtonUserProfiles.ToolTipText = "User Profiles";
            this.toolStripButtonUserProfiles.Click += new System.EventHandler(this.toolStripButtonUserProfiles_Click);
            // 
            // toolStripButtonUserGroups
            // 
            this.toolStripButtonUserGroups.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserGroups.Image = global::Seal.Properties.Resources.IconUserGroup;
            this.toolStripButtonUserGroups.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserGroups.Name = "toolStripButtonUserGroups";
            this.toolStripButtonUserGroups.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserGroups.Text = "Groups";
            this.toolStripButtonUserGroups.ToolTipText = "User Groups";
            this.toolStripButtonUserGroups.Click += new System.EventHandler(this.toolStripButtonUserGroups_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonGps
            // 
            this.toolStripButtonGps.Image = global::Seal.Properties.Resources.IconShelfGps;
            this.toolStripButtonGps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGps.Name = "toolStripButtonGps";
            this.toolStripButtonGps.Size = new System.Drawing.Size(48, 22);
            this.toolStripButtonGps.Text = "GPS";
            this.toolStripButtonGps.Click += new System.EventHandler(this.toolStripButtonGps_Click);
            // 
            // toolStripButtonGsm
            // 
            this.toolStripButtonGsm.Image = global::Seal.Properties.Resources.IconShelfGsm;
            this.toolStripButtonGsm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGsm.Name = "toolStripButtonGsm";
            this.toolStripButtonGsm.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonGsm.Text = "GSM";
            this.toolStripButtonGsm.Click += new System.EventHandler(this.toolStripButtonGsm_Click);
            // 
            // toolStripButtonEth
            // 
            this.toolStripButtonEth.Image = global::Seal.Properties.Resources.IconShelfEth;
            this.toolStripButtonEth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEth.Name = "toolStripButtonEth";
            this.toolStripButtonEth.Size = new System.Drawing.Size(49, 22);
            this.toolStripButtonEth.Text = "NET";
            this.toolStripButtonEth.Click += new System.EventHandler(this.toolStripButtonEth_Click);
            // 
            // toolStripButtonRtc
            // 
            this.toolStripButtonRtc.Image = global::Seal.Properties.Resources.IconShelfRtc;
            this.toolStripButtonRtc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRtc.Name = "toolStripButtonRtc";
            this.toolStripButtonRtc.Size = new System.Drawing.Size(47, 22);
            this.toolStripButtonRtc.Text = "RTC";
            this.toolStripButtonRtc.Click += new System.EventHandler(this.toolStripButtonRtc_Click);
            // 
            // toolStripProjectShelf
            // 
            this.toolStripProjectShelf.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripProjectShelf.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewProject,
            this.toolStripButtonLoadProject,
            this.toolStripButtonSaveProject,
            this.toolStripSeparator1,
            this.toolStripButtonUndo,
            this.toolStripButtonRedo,
            this.toolStripSeparator6,
            this.toolStripHelp,
            this.toolStripSeparator2,
            this.toolStripButtonConnect,
            this.toolStripSeparator3,
            this.toolStripButtonGenerateSend,
            this.toolStripSeparator4,
            this.toolStripButtonTest,
            this.toolStripSeparator5,
            this.toolStripButtonUsers,
            this.toolStripButtonUserProfiles,
            this.toolStripButtonUserGroups,
            this.toolStripSeparator10,
            this.toolStripButtonRtc,
            this.toolStripButtonGps,
            this.toolStripButtonGsm,
            this.toolStripButtonEth,
            this.toolStripButtonModbusGateway,
            this.toolStripButtonCloud,
            this.toolStripButtonMqttGateway});
            this.toolStripProjectShelf.Location = new System.Drawing.Point(0, 0);
            this.toolStripProjectShelf.Name = "toolStripProjectShelf";
            this.toolStripProjectShelf.Size = new System.Drawing.Size(811, 25);
            this.toolStripProjectShelf.TabIndex = 18;
            this.toolStripProjectShelf.Text = "Configuration";
            // 
            // toolStripButtonModbusGateway
            // 
            this.toolStripButtonModbusGateway.Image = global::Seal.Properties.Resources.IconShelfModbusGateway;
            this.toolStripButtonModbusGateway.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonModbusGateway.Name = "toolStripButtonModbusGateway";
            this.toolStripButtonModbusGateway.Size = new System.Drawing.Size(76, 22);
            this.toolStripButtonModbusGateway.Text = "MODBUS";
            this.toolStripButtonModbusGateway.ToolTipText = "MODBUS Gateway";
            this.toolStripButtonModbusGateway.Click += new System.EventHandler(this.toolStripButtonModbusGateway_Click);
            // 
            // toolStripButtonCloud
            // 
            this.toolStripButtonCloud.Image = global::Seal.Properties.Resources.IconShelfCloud;
            this.toolStripButtonCloud.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCloud.Name = "toolStripButtonCloud";
            this.toolStripButtonCloud.Size = new System.Drawing.Size(66, 22);
            this.toolStripButtonCloud.Text = "CLOUD";
            this.toolStripButtonCloud.Click += new System.EventHandler(this.toolStripButtonCloud_Click);
            // 
            // toolStripButtonMqttGateway
            // 
            this.toolStripButtonMqttGateway.Image = global::Seal.Properties.Resources.IconShelfMqttGateway;
            this.toolStripButtonMqttGateway.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMqttGateway.Name = "toolStripButtonMqttGateway";
            this.toolStripButtonMqttGateway.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonMqttGateway.Text = "MQTT";
            this.toolStripButtonMqttGateway.ToolTipText = "MQTT Gateway";
            this.toolStripButtonMqttGateway.Click += new System.EventHandler(this.toolStripButtonMqttGateway_Click);
            // 
            // backgroundWorkerAnalytics
            // 
            this.backgroundWorkerAnalytics.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerAnalytics_DoWork);
            // 
            // ProjectGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 527);
            this.ControlBox = false;
            this.Controls.Add(this.buttonMinimize);
            this.Controls.Add(this.toolStripProjectShelf);
            this.Controls.Add(this.splitContainerViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ProjectGraphForm";
            this.ShowIcon = false;
            this.Text = "Graph Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectGraphForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProjectGraphForm_FormClosed);
            this.Shown += new System.EventHandler(this.ProjectGraphForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProjectGraphForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ProjectGraphForm_KeyUp);
            this.Resize += new System.EventHandler(this.ProjectGraphForm_Resize);
            this.splitContainerViewer.Panel1.ResumeLayout(false);
            this.splitContainerViewer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerViewer)).EndInit();
            this.splitContainerViewer.ResumeLayout(false);
            this.splitContainerExplorer.Panel1.ResumeLayout(false);
            this.splitContainerExplorer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerExplorer)).EndInit();
            this.splitContainerExplorer.ResumeLayout(false);
            this.viewerGraphScollControl.ResumeLayout(false);
            this.toolStripProjectShelf.ResumeLayout(false);
            this.toolStripProjectShelf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerViewer;
        private System.Windows.Forms.SplitContainer splitContainerExplorer;
        private System.Windows.Forms.TreeView treeViewElementOutliner;
        private System.Windows.Forms.TreeView treeViewGraphExplorer;
        private Seal.GraphViewer.ViewerScollControl viewerGraphScollControl;
        private Seal.GraphViewer.ViewerGraphControl viewerGraphControlPanel;
        private System.Windows.Forms.ImageList imageListTreeView;
        private System.Windows.Forms.ImageList imageListTreeViewOutliner;
        private System.Windows.Forms.ImageList imageListShelf;
        private System.Windows.Forms.Button buttonMinimize;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewProject;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoadProject;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveProject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonUndo;
        private System.Windows.Forms.ToolStripButton toolStripButtonRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonGenerateSend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonTest;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonUsers;
        private System.Windows.Forms.ToolStripButton toolStripButtonUserProfiles;
        private System.Windows.Forms.ToolStripButton toolStripButtonUserGroups;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButtonGps;
        private System.Windows.Forms.ToolStripButton toolStripButtonGsm;
        private System.Windows.Forms.ToolStripButton toolStripButtonEth;
        private System.Windows.Forms.ToolStripButton toolStripButtonRtc;
        private System.Windows.Forms.ToolStrip toolStripProjectShelf;
        private System.Windows.Forms.ToolStripButton toolStripButtonMqttGateway;
        private System.Windows.Forms.ToolStripButton toolStripButtonModbusGateway;
        private System.Windows.Forms.ToolStripButton toolStripButtonCloud;
        private System.ComponentModel.BackgroundWorker backgroundWorkerAnalytics;
    }
}
