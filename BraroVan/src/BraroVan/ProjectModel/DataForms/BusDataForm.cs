/*
 * Shows a dialog for editing a Modbus master topology, held by the project's BusMasterModel as a
 * tree of channels, hosts and tags. The constructor registers the node images, lets the model fill
 * treeViewBus, and copies the label and window title from the bus data. Each click selects the
 * clicked node, then shows or hides context menu items and enables side buttons from that node's
 * flags. The menu handlers act on treeViewBus.SelectedNode, and the side buttons call those
 * handlers. Edits open further forms through the project's WindowManager, and closing the form
 * refreshes the model, updates the bus data and drops both references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.DataForms
{
    /// <summary>
    /// Class BusDataForm.
    /// </summary>
    public class BusDataForm : Form
    {
        //----------------------------------------------------------------------
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Holds the tree node images: the designer loads four bitmaps at indices 0 to 3, and the
        /// constructor appends the keyed images after them.
        /// </summary>
        private ImageList imageListTreeView;
        private Button buttonShowHelp;
        private Button buttonClose;
        private TreeView treeViewBus;
        private ContextMenuStrip contextMenuTreeView;
        private ToolStripMenuItem addModuleToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem addRequestToolStripMenuItem;
        private TextBox textBoxLabel;
        private ToolStripMenuItem addServerToolStripMenuItem;
        private ToolStripMenuItem addBridgeToolStripMenuItem;
        private ToolStripMenuItem removeAllModulesToolStripMenuItem;
        private ToolStripMenuItem removeAllRequestsToolStripMenuItem;
        private Label labelDescription;

        /// <summary>
        /// Project that owns the bus model, window manager and help path; set in the constructor
        /// and cleared to null when the form closes, which also marks the close work as done.
        /// </summary>
        private ProjectManager _project;
        /// <summary>
        /// Bus configuration data shown in the header; it may be null, in which case the label and
        /// title keep their designer values and no update runs on close.
        /// </summary>
        private BraroVan.ProjectModel.Data.ShelfConfigBusData _data;
        private Button buttonRemoveRequest;
        private Button AddTCPIPBridge;
        private Button AddTCPIPServer;
        private Button buttonRemoveAllRequest;
        private Button buttonAddRequest;
        private Button buttonAddModule;

        //----------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container owns the image list and context menu, so disposing it
            // releases them together with the form.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        //----------------------------------------------------------------------
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusDataForm));
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.treeViewBus = new System.Windows.Forms.TreeView();
            this.contextMenuTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllModulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllRequestsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBridgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.buttonRemoveRequest = new System.Windows.Forms.Button();
            this.AddTCPIPBridge = new System.Windows.Forms.Button();
            this.AddTCPIPServer = new System.Windows.Forms.Button();
            this.buttonRemoveAllRequest = new System.Windows.Forms.Button();
            this.buttonAddRequest = new System.Windows.Forms.Button();
            this.buttonAddModule = new System.Windows.Forms.Button();
            this.contextMenuTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListTreeView.Images.SetKeyName(0, "BusRoot.bmp");
            this.imageListTreeView.Images.SetKeyName(1, "BusNode.bmp");
            this.imageListTreeView.Images.SetKeyName(2, "BusDeviceNode.bmp");
            this.imageListTreeView.Images.SetKeyName(3, "BusDeviceTagNode.bmp");
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(435, 308);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 183;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(487, 308);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.TabIndex = 185;
            this.buttonClose.Text = "OK";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // treeViewBus
            // 
            this.treeViewBus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewBus.ImageIndex = 0;
            this.treeViewBus.ImageList = this.imageListTreeView;
            this.treeViewBus.Location = new System.Drawing.Point(12, 49);
            this.treeViewBus.Name = "treeViewBus";
            this.treeViewBus.SelectedImageIndex = 0;
            this.treeViewBus.ShowNodeToolTips = true;
            this.treeViewBus.Size = new System.Drawing.Size(417, 253);
            this.treeViewBus.TabIndex = 186;
            this.treeViewBus.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewBus_ItemDrag);
            this.treeViewBus.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewBus_NodeMouseClick);
            this.treeViewBus.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewBus_NodeMouseDoubleClick);
            // 
            // contextMenuTreeView
            // 
            this.contextMenuTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.addModuleToolStripMenuItem,
            this.removeAllModulesToolStripMenuItem,
            this.addRequestToolStripMenuItem,
            this.removeAllRequestsToolStripMenuItem,
            this.addServerToolStripMenuItem,
            this.addBridgeToolStripMenuItem});
            this.contextMenuTreeView.Name = "contextMenuTreeView";
            this.contextMenuTreeView.ShowImageMargin = false;
            this.contextMenuTreeView.ShowItemToolTips = false;
            this.contextMenuTreeView.Size = new System.Drawing.Size(160, 180);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // addModuleToolStripMenuItem
            // 
            this.addModuleToolStripMenuItem.Name = "addModuleToolStripMenuItem";
            this.addModuleToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.addModuleToolStripMenuItem.Text = "Add Module";
            this.addModuleToolStripMenuItem.Click += new System.EventHandler(this.addModuleToolStripMenuItem_Click);
            // 
            // removeAllModulesToolStripMenuItem
            // 
            this.removeAllModulesToolStripMenuItem.Name = "removeAllModulesToolStripMenuItem";
            this.removeAllModulesToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.removeAllModulesToolStripMenuItem.Text = "Remove All Modules";
            this.removeAllModulesToolStripMenuItem.Click += new System.EventHandler(this.removeAllModulesToolStripMenuItem_Click);
            // 
            // addRequestToolStripMenuItem
            // 
            this.addRequestToolStripMenuItem.Name = "addRequestToolStripMenuItem";
            this.addRequestToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.addRequestToolStripMenuItem.Text = "Add Request";
            this.addRequestToolStripMenuItem.Click += new System.EventHandler(this.addRequestToolStripMenuItem_Click);
            // 
            // removeAllRequestsToolStripMenuItem
            // 
            this.removeAllRequestsToolStripMenuItem.Name = "removeAllRequestsToolStripMenuItem";
            this.removeAllRequestsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.removeAllRequestsToolStripMenuItem.Text = "Remove All Requests";
            this.removeAllRequestsToolStripMenuItem.Click += new System.EventHandler(this.removeAllRequestsToolStripMenuItem_Click);
            // 
            // addServerToolStripMenuItem
            // 
            this.addServerToolStripMenuItem.Name = "addServerToolStripMenuItem";
            this.addServerToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.addServerToolStripMenuItem.Text = "Add TCP-IP Server";
            this.addServerToolStripMenuItem.Click += new System.EventHandler(this.addServerToolStripMenuItem_Click);
            // 
            // addBridgeToolStripMenuItem
            // 
            this.addBridgeToolStripMenuItem.Name = "addBridgeToolStripMenuItem";
            this.addBridgeToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.addBridgeToolStripMenuItem.Text = "Add TCP-IP Bridge";
            this.addBridgeToolStripMenuItem.Click += new System.EventHandler(this.addBridgeToolStripMenuItem_Click);
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(12, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 190;
            this.textBoxLabel.Text = "MODBUS";
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(412, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(175, 13);
            this.labelDescription.TabIndex = 191;
            this.labelDescription.Text = "Configure Modbus Master Topology";
            // 
            // buttonRemoveRequest
            // 
            this.buttonRemoveRequest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveRequest.Enabled = false;
            this.buttonRemoveRequest.Location = new System.Drawing.Point(435, 107);
            this.buttonRemoveRequest.Name = "buttonRemoveRequest";
            this.buttonRemoveRequest.Size = new System.Drawing.Size(152, 23);
            this.buttonRemoveRequest.TabIndex = 204;
            this.buttonRemoveRequest.Text = "Remove";
            this.buttonRemoveRequest.UseVisualStyleBackColor = true;
            this.buttonRemoveRequest.Click += new System.EventHandler(this.buttonRemoveRequest_Click);
            // 
            // AddTCPIPBridge
            // 
            this.AddTCPIPBridge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddTCPIPBridge.Location = new System.Drawing.Point(435, 217);
            this.AddTCPIPBridge.Name = "AddTCPIPBridge";
            this.AddTCPIPBridge.Size = new System.Drawing.Size(152, 23);
            this.AddTCPIPBridge.TabIndex = 203;
            this.AddTCPIPBridge.Text = "Add Modbus TCP/IP Bridge";
            this.AddTCPIPBridge.UseVisualStyleBackColor = true;
            this.AddTCPIPBridge.Click += new System.EventHandler(this.AddTCPIPBridge_Click);
            // 
            // AddTCPIPServer
            // 
            this.AddTCPIPServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddTCPIPServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AddTCPIPServer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddTCPIPServer.Location = new System.Drawing.Point(435, 188);
            this.AddTCPIPServer.Name = "AddTCPIPServer";
            this.AddTCPIPServer.Size = new System.Drawing.Size(152, 23);
            this.AddTCPIPServer.TabIndex = 202;
            this.AddTCPIPServer.Text = "Add Modbus TCP/IP Server";
            this.AddTCPIPServer.UseVisualStyleBackColor = true;
            this.AddTCPIPServer.Click += new System.EventHandler(this.AddTCPIPServer_Click);
            // 
            // buttonRemoveAllRequest
            // 
            this.buttonRemoveAllRequest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveAllRequest.Enabled = false;
            this.buttonRemoveAllRequest.Location = new System.Drawing.Point(435, 136);
            this.buttonRemoveAllRequest.Name = "buttonRemoveAllRequest";
            this.buttonRemoveAllRequest.Size = new System.Drawing.Size(152, 23);
            this.buttonRemoveAllRequest.TabIndex = 201;
            this.buttonRemoveAllRequest.Text = "Remove All Request";
            this.buttonRemoveAllRequest.UseVisualStyleBackColor = true;
            this.buttonRemoveAllRequest.Click += new System.EventHandler(this.buttonRemoveAllRequest_Click);
            // 
            // buttonAddRequest
            // 
            this.buttonAddRequest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddRequest.Enabled = false;
            this.buttonAddRequest.Location = new System.Drawing.Point(435, 78);
            this.buttonAddRequest.Name = "buttonAddRequest";
            this.buttonAddRequest.Size = new System.Drawing.Size(152, 23);
            this.buttonAddRequest.TabIndex = 200;
            this.buttonAddRequest.Text = "Add Request";
            this.buttonAddRequest.UseVisualStyleBackColor = true;
            this.buttonAddRequest.Click += new System.EventHandler(this.buttonAddRequest_Click);
            // 
            // buttonAddModule
            // 
            this.buttonAddModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddModule.Enabled = false;
            this.buttonAddModule.Location = new System.Drawing.Point(435, 49);
            this.buttonAddModule.Name = "buttonAddModule";
            this.buttonAddModule.Size = new System.Drawing.Size(152, 23);
            this.buttonAddModule.TabIndex = 199;
            this.buttonAddModule.Text = "Add Modbus Serial Slave";
            this.buttonAddModule.UseVisualStyleBackColor = true;
            this.buttonAddModule.Click += new System.EventHandler(this.buttonAddModule_Click);
            // 
            // BusDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 343);
            this.Controls.Add(this.buttonRemoveRequest);
            this.Controls.Add(this.AddTCPIPBridge);
            this.Controls.Add(this.AddTCPIPServer);
            this.Controls.Add(this.buttonRemoveAllRequest);
            this.Controls.Add(this.buttonAddRequest);
            this.Controls.Add(this.buttonAddModule);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.treeViewBus);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonShowHelp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BusDataForm";
            this.Text = "Master Modbus Configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusDataForm_FormClosed);
            this.contextMenuTreeView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        //----------------------------------------------------------------------
        /// <summary>
        /// Instantiates a new instance of the BusDataForm class.
        /// </summary>
        public BusDataForm(ProjectManager project, BraroVan.ProjectModel.Data.ShelfConfigBusData data)
        {
            // Must run first, because every following line uses controls that InitializeComponent
            // creates.
            InitializeComponent();

            // Both references are kept for the form's lifetime and used by every handler until
            // BusDataForm_FormClosed clears them.
            _project = project;
            _data = data;

            // Each image is added under a string key, so tree nodes can pick an image by ImageKey
            // rather than by index, and the designer's images keep indices 0 to 3, index 0 staying
            // the tree's default image.
            imageListTreeView.Images.Add("BUS", BraroVan.Properties.Resources.MasterBusIcon);
            imageListTreeView.Images.Add("CHN.RS485", BraroVan.Properties.Resources.BusChannel);
            imageListTreeView.Images.Add("CHN.RS485.DISABLE", BraroVan.Properties.Resources.BusChannelDisabled);
            imageListTreeView.Images.Add("CHN.ETH", BraroVan.Properties.Resources.BusChannelTcpIp);
            imageListTreeView.Images.Add("CHN.ETH.DISABLE", BraroVan.Properties.Resources.BusChannelTcpIpDisabled);
            imageListTreeView.Images.Add("NODE.RS485", BraroVan.Properties.Resources.BusNode);
            imageListTreeView.Images.Add("NODE.RS485.DISABLE", BraroVan.Properties.Resources.BusNodeDisabled);
            imageListTreeView.Images.Add("NODE.ETH", BraroVan.Properties.Resources.BusNodeTcpIp);
            imageListTreeView.Images.Add("NODE.ETH.DISABLE", BraroVan.Properties.Resources.BusNodeTcpIpDisabled);
            imageListTreeView.Images.Add("TAG.RS485", BraroVan.Properties.Resources.BusTag);
            imageListTreeView.Images.Add("TAG.RS485.DISABLE", BraroVan.Properties.Resources.BusTagDisabled);
            imageListTreeView.Images.Add("TAG.ETH", BraroVan.Properties.Resources.BusTagTcpIp);
            imageListTreeView.Images.Add("TAG.ETH.DISABLE", BraroVan.Properties.Resources.BusTagTcpIpDisabled);

            // The model builds the nodes of treeViewBus after the keyed images exist; each node's
            // Tag carries the channel, host or tag object that the click handlers test by type,
            // and a root without a Tag is treated as the bus itself.
            _project.BusMasterModel.PopulateTreeView(treeViewBus);

            // Without data the header keeps its designer text, so a null data object is allowed
            // here.
            if (_data != null)
            {
                // Reads data only after InitializeComponent, because it writes into textBoxLabel
                // and the form caption.
                readData();
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Read Last Changed Data from System.
        /// </summary>
        private void readData()
        {
            // The text box is read only, and MaxLength limits only what a user types, so a longer
            // label set here is still shown in full.
            textBoxLabel.Text = _data.Label;
            // Title joins label and description with one space, for example Label "BUS1" and
            // ShortDescription "Master" give "BUS1 Master".
            this.Text = _data.Label + " " + _data.ShortDescription;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Button Close Form Click. Close the Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, so the write-back in BusDataForm_FormClosed runs for this
            // button as it does for the window's own close box.
            Close();
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Form Closed.
        /// </summary>
        private void BusDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A null project means the close work already ran, so a second FormClosed does
            // nothing.
            if (_project == null) return;

            // Lets the model refresh its Ethernet client state after the edits made in this
            // dialog, before the tree is torn down.
            _project.BusMasterModel.UpdateEthModbusClientEnable();

            // Clearing the nodes drops the tree's links to the model objects held in the node
            // Tags.
            treeViewBus.Nodes.Clear();

            // Writes the bus data's own state after the model refresh above, and only when data
            // was supplied.
            if (_data != null) _data.Update();

            // Clearing the references makes the guard above stop any repeated close handling.
            _project = null;
            _data = null;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Open specific Configuration depending on Selected Node.
        /// </summary>
        private void treeViewBus_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a left double click opens a form; other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                // Selecting the node keeps the tree's selection in step with what the user
                // clicked, so later menu or button commands act on the same node.
                e.Node.TreeView.SelectedNode = e.Node;
                // Nodes without a Tag, such as the bus root, have no form to open.
                if (e.Node.Tag != null)
                {
                    // Open ModbusRTU Ch Configuration
                    if (e.Node.Tag is BusMaster.BusMasterChannel)
                    {
                        BusMaster.BusMasterChannel myChannel = (BusMaster.BusMasterChannel)e.Node.Tag;
                        // RS485 channels open the serial channel form; any other interface is
                        // split by protocol, with ModbusServer opening the server form and every
                        // other protocol the bridge form.
                        if (myChannel.BusInterface == BusMaster.BusMasterComInterface.RS485)
                        {
                            _project.WindowManager.ShowBusRS485ChannelForm(_project, myChannel);
                        }
                        else if (myChannel.BusProtocol == BusMaster.BusMasterComProtocol.ModbusServer)
                        {
                            _project.WindowManager.ShowBusETHServerForm(_project, myChannel);
                        }
                        else
                        {
                            _project.WindowManager.ShowBusETHBridgeForm(_project, myChannel);
                        }
                    }
                    // Open ModbusRTU Host Configuration
                    else if (e.Node.Tag is BusMaster.BusMasterHost)
                    {
                        BusMaster.BusMasterHost myHost = (BusMaster.BusMasterHost)e.Node.Tag;
                        // A removable host opens the serial host form; a host that cannot be
                        // removed opens the server form of its owning channel instead.
                        if (myHost.IsRemovable)
                        {
                            _project.WindowManager.ShowBusRS485HostForm(_project, myHost);
                        }
                        else
                        {
                            _project.WindowManager.ShowBusETHServerForm(_project, myHost.BusChannel);
                        }
                    }
                    // Open ModbusRTU Tag Configuration
                    else if (e.Node.Tag is BusMaster.BusMasterTag)
                    {
                        BusMaster.BusMasterTag myTag = (BusMaster.BusMasterTag)e.Node.Tag;
                        // A tag opens the register form for that single request.
                        _project.WindowManager.ShowModbusRegisterForm(_project, myTag);
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Select and Get Right Button Info. Enable/Disable MenuItem Command.
        /// </summary>
        private void treeViewBus_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Handles left and right clicks alike: it always updates the menu items and side
            // buttons, and only a right click also pops up the menu.
            if (e.Node != null)
            {
                // A right click does not move the TreeView selection by itself, so it is set here;
                // every menu handler and side button reads SelectedNode and would otherwise act on
                // the previous node.
                e.Node.TreeView.SelectedNode = e.Node;
                if (e.Node.Tag != null)
                {
                    // IEC61131 ModbusRTU Ch selected
                    if (e.Node.Tag is BusMaster.BusMasterChannel)
                    {
                        BusMaster.BusMasterChannel myChannel = (BusMaster.BusMasterChannel)e.Node.Tag;
                        // For a channel, Edit is always offered, Remove follows IsRemovable, and
                        // Add Module follows IsAddHostAllowed; Remove All Modules also needs
                        // IsLinked.
                        editToolStripMenuItem.Visible = true;
                        removeToolStripMenuItem.Visible = myChannel.IsRemovable;
                        addBridgeToolStripMenuItem.Visible = false;
                        addServerToolStripMenuItem.Visible = false;
                        addModuleToolStripMenuItem.Visible = myChannel.IsAddHostAllowed;
                        removeAllModulesToolStripMenuItem.Visible = myChannel.IsAddHostAllowed && myChannel.IsLinked;
                        addRequestToolStripMenuItem.Visible = false;
                        removeAllRequestsToolStripMenuItem.Visible = false;
                        // The side buttons mirror the menu: Add Module needs IsAddHostAllowed, and
                        // Remove follows IsRemovable; Add Request stays off because requests
                        // belong to hosts.
                        buttonAddModule.Enabled = myChannel.IsAddHostAllowed;
                        buttonAddRequest.Enabled = false;
                        buttonRemoveRequest.Enabled = myChannel.IsRemovable;
                        // show the context menu.
                        if (e.Button == MouseButtons.Right)
                        {
                            // The menu opens at the screen cursor position, since Cursor.Position
                            // is in screen coordinates as Show expects.
                            contextMenuTreeView.Show(System.Windows.Forms.Cursor.Position);
                        }
                    }
                    // IEC61131 ModbusRTU Host selected
                    else if (e.Node.Tag is BusMaster.BusMasterHost)
                    {
                        BusMaster.BusMasterHost myHost = (BusMaster.BusMasterHost)e.Node.Tag;
                        // For a host, request commands appear instead of module commands: Add
                        // Request follows IsAddTagAllowed and Remove All Requests also needs
                        // IsLinked.
                        editToolStripMenuItem.Visible = true;
                        removeToolStripMenuItem.Visible = myHost.IsRemovable;
                        addBridgeToolStripMenuItem.Visible = false;
                        addServerToolStripMenuItem.Visible = false;
                        addModuleToolStripMenuItem.Visible = false;
                        removeAllModulesToolStripMenuItem.Visible = false;
                        addRequestToolStripMenuItem.Visible = myHost.IsAddTagAllowed;
                        removeAllRequestsToolStripMenuItem.Visible = myHost.IsAddTagAllowed && myHost.IsLinked;
                        // Add Module is turned off because modules are added to channels, not
                        // hosts.
                        buttonAddModule.Enabled = false;
                        buttonAddRequest.Enabled = myHost.IsAddTagAllowed;
                        buttonRemoveAllRequest.Enabled= myHost.IsAddTagAllowed && myHost.IsLinked;
                        buttonRemoveRequest.Enabled = myHost.IsRemovable;
                        // show the context menu.
                        if (e.Button == MouseButtons.Right)
                        {
                            contextMenuTreeView.Show(System.Windows.Forms.Cursor.Position);
                        }
                    }
                    // IEC61131 ModbusRTU Tag selected
                    else if (e.Node.Tag is BusMaster.BusMasterTag)
                    {
                        BusMaster.BusMasterTag myTag = (BusMaster.BusMasterTag)e.Node.Tag;
                        // A tag is a leaf, so only Edit and Remove are offered and Remove is
                        // always allowed.
                        editToolStripMenuItem.Visible = true;
                        removeToolStripMenuItem.Visible = true;
                        addBridgeToolStripMenuItem.Visible = false;
                        addServerToolStripMenuItem.Visible = false;
                        addModuleToolStripMenuItem.Visible = false;
                        removeAllModulesToolStripMenuItem.Visible = false;
                        addRequestToolStripMenuItem.Visible = false;
                        removeAllRequestsToolStripMenuItem.Visible = false;
                        // All add and remove-all buttons are turned off for a tag; only the single
                        // Remove button stays enabled.
                        buttonAddModule.Enabled = false;
                        buttonAddRequest.Enabled = false;
                        buttonRemoveAllRequest.Enabled = false;
                        buttonRemoveRequest.Enabled = true;
                        // show the context menu.
                        if (e.Button == MouseButtons.Right)
                        {
                            contextMenuTreeView.Show(System.Windows.Forms.Cursor.Position);
                        }
                    }
                }
                else
                {
                    // A node without a Tag is the bus level: only the TCP/IP server and bridge
                    // commands are offered, and every side button except the always-enabled TCP/IP
                    // add buttons is turned off.
                    editToolStripMenuItem.Visible = false;
                    removeToolStripMenuItem.Visible = false;
                    addBridgeToolStripMenuItem.Visible = true;
                    addServerToolStripMenuItem.Visible = true;
                    addModuleToolStripMenuItem.Visible = false;
                    removeAllModulesToolStripMenuItem.Visible = false;
                    addRequestToolStripMenuItem.Visible = false;
                    removeAllRequestsToolStripMenuItem.Visible = false;
                    buttonAddModule.Enabled = false;
                    buttonAddRequest.Enabled = false;
                    buttonRemoveAllRequest.Enabled = false;
                    buttonRemoveRequest.Enabled = false;
                    // show the context menu.
                    if (e.Button == MouseButtons.Right)
                    {
                        contextMenuTreeView.Show(System.Windows.Forms.Cursor.Position);
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// ContextMenu Edit Item Click (Open Specific Configuration).
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same forms as a double click, using the current selection instead of the
            // clicked node.
            if (treeViewBus.SelectedNode != null)
            {
                TreeNode myNode = treeViewBus.SelectedNode;
                if (myNode.Tag != null)
                {
                    // Open IEC61131 ModbusRTU Ch Configuration
                    if (myNode.Tag is BusMaster.BusMasterChannel)
                    {
                        BusMaster.BusMasterChannel myChannel = (BusMaster.BusMasterChannel)myNode.Tag;
                        // Same dispatch as the double click: RS485 opens the serial form, a
                        // non-RS485 ModbusServer opens the server form, and anything else opens
                        // the bridge form.
                        if (myChannel.BusInterface == BusMaster.BusMasterComInterface.RS485)
                        {
                            _project.WindowManager.ShowBusRS485ChannelForm(_project, myChannel);
                        }
                        else if (myChannel.BusProtocol == BusMaster.BusMasterComProtocol.ModbusServer)
                        {
                            _project.WindowManager.ShowBusETHServerForm(_project, myChannel);
                        }
                        else
                        {
                            _project.WindowManager.ShowBusETHBridgeForm(_project, myChannel);
                        }
                    }
                    // Open IEC61131 ModbusRTU Host Configuration
                    else if (myNode.Tag is BusMaster.BusMasterHost)
                    {
                        BusMaster.BusMasterHost myHost = (BusMaster.BusMasterHost)myNode.Tag;
                        // A removable host opens the serial host form; a non-removable one opens
                        // its channel's server form.
                        if (myHost.IsRemovable)
                        {
                            _project.WindowManager.ShowBusRS485HostForm(_project, myHost);
                        }
                        else
                        {
                            _project.WindowManager.ShowBusETHServerForm(_project, myHost.BusChannel);
                        }
                    }
                    // Open IEC61131 ModbusRTU Tag Configuration
                    else if (myNode.Tag is BusMaster.BusMasterTag)
                    {
                        BusMaster.BusMasterTag myTag = (BusMaster.BusMasterTag)myNode.Tag;
                        _project.WindowManager.ShowModbusRegisterForm(_project, myTag);
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// ContextMenu Remove Item Click (Remove Node Item).
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from buttonRemoveRequest with null arguments, so it relies only on the
            // current selection, never on sender or e.
            if (treeViewBus.SelectedNode != null)
            {
                TreeNode myNode = treeViewBus.SelectedNode;
                if (myNode.Tag != null)
                {
                    // Remove IEC61131 ModbusRTU Ch
                    if (myNode.Tag is BusMaster.BusMasterChannel)
                    {
                        BusMaster.BusMasterChannel myChannel = (BusMaster.BusMasterChannel)myNode.Tag;
                        // A channel that is not removable is left alone without any message.
                        if (myChannel.IsRemovable)
                        {
                            // Only server and bridge channels are removed; for each, the user must
                            // answer Yes, and DoCommand receives the same description before
                            // RemoveChannel runs.
                            if (myChannel.BusProtocol == BusMaster.BusMasterComProtocol.ModbusServer)
                            {
                                DialogResult dr = MessageBox.Show(Properties.Resources.RemoveModbusTcpIpServer + " " + myChannel.Label + "?", myChannel.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (dr == DialogResult.Yes)
                                {
                                    _project.DoCommand(Properties.Resources.RemoveModbusTcpIpServer + " " + myChannel.Label);
                                    // Removal goes through the channel's own manager, which owns
                                    // the channel list.
                                    myChannel.Manager.RemoveChannel(myChannel);
                                }
                            }
                            else if (myChannel.BusProtocol == BusMaster.BusMasterComProtocol.ModbusBridge)
                            {
                                DialogResult dr = MessageBox.Show(Properties.Resources.RemoveModbusTcpIpBridge + " " + myChannel.Label + "?", myChannel.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (dr == DialogResult.Yes)
                                {
                                    _project.DoCommand(Properties.Resources.RemoveModbusTcpIpBridge + " " + myChannel.Label);
                                    myChannel.Manager.RemoveChannel(myChannel);
                                }
                            }
                        }
                    }
                    // Remove IEC61131 ModbusRTU Host
                    else if (myNode.Tag is BusMaster.BusMasterHost)
                    {
                        BusMaster.BusMasterHost myHost = (BusMaster.BusMasterHost)myNode.Tag;
                        // The prompt names the host's ChannelPath and uses its HostPath as the
                        // caption; the host is then removed by its owning channel.
                        DialogResult dr = MessageBox.Show(Properties.Resources.RemoveModbusModule + " " + myHost.ChannelPath + "?",
                                  myHost.HostPath, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes)
                        {
                            myHost.BusChannel.RemoveHost(myHost);
                        }
                    }
                    // Remove IEC61131 ModbusRTU Tag
                    else if (myNode.Tag is BusMaster.BusMasterTag)
                    {
                        BusMaster.BusMasterTag myTag = (BusMaster.BusMasterTag)myNode.Tag;
                        // The prompt names the tag's ChannelPath with HostPath as the caption; on
                        // Yes the tag is removed through its owning host.
                        DialogResult dr = MessageBox.Show(Properties.Resources.RemoveModbusRequest + " " + myTag.ChannelPath + "?",
                                  myTag.HostPath, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes)
                        {
                            myTag.Host.RemoveTag(myTag);
                        }
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// ContextMenu Add Module Click (Add ModbusRu Host Connected).
        /// </summary>
        private void addModuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also run by buttonAddModule, which is enabled only after a channel allowing hosts
            // was selected in treeViewBus_NodeMouseClick.
            if (treeViewBus.SelectedNode != null)
            {
                TreeNode myNode = treeViewBus.SelectedNode;
                if (myNode.Tag != null)
                {
                    if (myNode.Tag is BusMaster.BusMasterChannel)
                    {
                        BusMaster.BusMasterChannel myChannel = (BusMaster.BusMasterChannel)myNode.Tag;
                        // AddHost returns null when no host was added, in which case nothing else
                        // in this block runs.
                        BusMaster.BusMasterHost myHost = myChannel.AddHost(null, null);
                        if (myHost != null)
                        {
                            // After a host is added, the step is recorded, the host form opens for
                            // its settings, and the channel is enabled and its outliner node
                            // refreshed to show the new child.
                            _project.DoCommand(Properties.Resources.AddModbusModule);
                            _project.WindowManager.ShowBusRS485HostForm(_project, myHost);
                            myChannel.IsEnabled = true;
                            myChannel.UpdateOutlinerTreeNode();
                        }
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// ContextMenu Remove All Module Click (Remove All Modules Connected to Ch).
        /// </summary>
        private void removeAllModulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewBus.SelectedNode != null)
            {
                TreeNode myNode = treeViewBus.SelectedNode;
                if (myNode.Tag != null)
                {
                    if (myNode.Tag is BusMaster.BusMasterChannel)
                    {
                        BusMaster.BusMasterChannel myChannel = (BusMaster.BusMasterChannel)myNode.Tag;
                        // Removes every host of the channel at once, without a confirmation
                        // prompt.
                        if (myChannel != null) myChannel.RemoveAllHosts();
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// ContextMenu Add Request Click (Add ModbusRu Request Connected).
        /// </summary>
        private void addRequestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewBus.SelectedNode != null)
            {
                TreeNode myNode = treeViewBus.SelectedNode;
                if (myNode.Tag != null)
                {
                    if (myNode.Tag is BusMaster.BusMasterHost)
                    {
                        BusMaster.BusMasterHost myHost = (BusMaster.BusMasterHost)myNode.Tag;
                        // AddTag returns null when no tag was added; only a real tag is recorded
                        // and opened in the register form.
                        BusMaster.BusMasterTag myTag = myHost.AddTag(null, null);
                       
                        if (myTag != null)
                        {
                            _project.DoCommand(Properties.Resources.AddModbusRequest);
                            _project.WindowManager.ShowModbusRegisterForm(_project, myTag);
                        }
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// ContextMenu Remove AllRequest Click (Remove All Requests Connected to Host).
        /// </summary>
        private void removeAllRequestsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also run by buttonRemoveAllRequest, which is enabled only for a host with
            // IsAddTagAllowed and IsLinked.
            if (treeViewBus.SelectedNode != null)
            {
                TreeNode myNode = treeViewBus.SelectedNode;
                if (myNode.Tag != null)
                {
                    if (myNode.Tag is BusMaster.BusMasterHost)
                    {
                        BusMaster.BusMasterHost myHost = (BusMaster.BusMasterHost)myNode.Tag;
                        if (myHost != null)
                        {
                            // The prompt text appends " from " and the host's ChannelPath; the
                            // same text goes to DoCommand before RemoveAllTags runs, and only on
                            // Yes.
                            DialogResult dr = MessageBox.Show(Properties.Resources.RemoveAllRequests + " from " + myHost.ChannelPath + "?",
                                      myHost.HostPath, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dr == DialogResult.Yes)
                            {
                                _project.DoCommand(Properties.Resources.RemoveAllRequests + " from " + myHost.ChannelPath);
                                myHost.RemoveAllTags();
                            }
                        }
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Init Drag and Drop Element from Tree View to Scheet. 
        /// </summary>
        private void treeViewBus_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only left-button drags start a drag, and only from tag nodes.
            if (e.Button == MouseButtons.Left)
            {
                // Get the tree node and make sure there is one to be dragged.
                TreeNode myNode = ((TreeNode)e.Item);
                if (myNode.Tag != null)
                {
                    // get the symbol data related to the TreeView node and do DragDrop
                    if (myNode.Tag is BusMaster.BusMasterTag)
                    {
                        BusMaster.BusMasterTag myTag = (BusMaster.BusMasterTag)myNode.Tag;
                        // A tag can be dragged only when it has a drop element type whose
                        // IsIstantiationEnabled is true; other tags start no drag.
                        if (myTag.DropElementType != null && myTag.DropElementType.IsIstantiationEnabled)
                        {
                            // issue the drag drop command that has the symbol info as the argument
                            this.DoDragDrop(myTag.DropElementType, DragDropEffects.Copy);
                            // DoDragDrop returns only after the drop ends, so the form is brought
                            // to the front again once the element has been dropped elsewhere.
                            this.BringToFront();
                        }
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        private void addServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When Ethernet is not enabled a warning is shown, and the code then goes on to the
            // add below in either case.
            if (!_project.AdminModel.Eth.IsEnabled)
            {
                MessageBox.Show(Properties.Resources.NoEthFound,
                    _project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The command is recorded before the model adds the server; the server form opens only
            // when AddTcpIpServer returns a channel.
            _project.DoCommand(Properties.Resources.AddModbusTcpIpServer);
            BusMaster.BusMasterChannel myServer = _project.BusMasterModel.AddTcpIpServer();
            if (myServer != null)
            {
                _project.WindowManager.ShowBusETHServerForm(_project, myServer);
            }
        }

        //----------------------------------------------------------------------
        private void addBridgeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same Ethernet warning as for the server; the add below still follows.
            if (!_project.AdminModel.Eth.IsEnabled)
            {
                MessageBox.Show(Properties.Resources.NoEthFound,
                    _project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The command is recorded before the model adds the bridge; the bridge form opens only
            // when AddTcpIpBridge returns a channel.
            _project.DoCommand(Properties.Resources.AddModbusTcpIpBridge);
            BusMaster.BusMasterChannel myClient = _project.BusMasterModel.AddTcpIpBridge();
            if (myClient != null)
            {
                _project.WindowManager.ShowBusETHBridgeForm(_project, myClient);
            }
        }

        //----------------------------------------------------------------------
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Without a help file path the button does nothing; otherwise the help file opens at a
            // fixed topic id.
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1107");
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Side Button Add Modbus TCP/IP Server
        /// </summary>
        private void AddTCPIPServer_Click(object sender, EventArgs e)
        {
            // Selects the first root node so the selection matches the bus level before the server
            // is added; this needs the populated tree to hold at least one root.
            treeViewBus.SelectedNode = treeViewBus.Nodes[0];
            // The menu handler ignores its arguments, so passing null for sender and e is enough.
            addServerToolStripMenuItem_Click(null, null);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Side Button Add Modbus TCP/IP Bridge
        /// </summary>
        private void AddTCPIPBridge_Click(object sender, EventArgs e)
        {
            // Selects the first root node as the server button does, then runs the bridge add.
            treeViewBus.SelectedNode = treeViewBus.Nodes[0];
            addBridgeToolStripMenuItem_Click(null, null);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Side Button Add Modbus RTU Module
        /// </summary>
        private void buttonAddModule_Click(object sender, EventArgs e)
        {
            // Acts on the current selection; nothing happens unless a channel node is selected.
            addModuleToolStripMenuItem_Click(null, null);
        }

        //----------------------------------------------------------------------
        private void buttonAddRequest_Click(object sender, EventArgs e)
        {
            // Acts on the current selection; nothing happens unless a host node is selected.
            addRequestToolStripMenuItem_Click(null, null);
        }

        //----------------------------------------------------------------------
        private void buttonRemoveRequest_Click(object sender, EventArgs e)
        {
            // Removes whatever channel, host or tag is selected, with the same prompts as the
            // context menu.
            removeToolStripMenuItem_Click(null, null);
        }

        //----------------------------------------------------------------------
        private void buttonRemoveAllRequest_Click(object sender, EventArgs e)
        {
            // Removes every request of the selected host after the same confirmation as the
            // context menu.
            removeAllRequestsToolStripMenuItem_Click(null, null);
        }
    }
}
