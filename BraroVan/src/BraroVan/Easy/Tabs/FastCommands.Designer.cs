using BraroVan.Easy.Project.Data;
using System;
using System.Windows.Forms;

namespace BraroVan.Easy.Tabs
{
    partial class fastcommands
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
            this.CommandsTab = new System.Windows.Forms.TabControl();
            this.tabFastCommands = new System.Windows.Forms.TabPage();
            this.FastCommandsPanel = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.Command15 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Command14 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Command13 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Command12 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.Command11 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Command10 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Command9 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Command8 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.Command7 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Command6 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Command5 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Command4 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Command3 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Command2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Command1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Command0 = new System.Windows.Forms.ComboBox();
            this.tabStatusMessage = new System.Windows.Forms.TabPage();
            this.groupBoxCommand = new System.Windows.Forms.GroupBox();
            this.labelCommandAck = new System.Windows.Forms.Label();
            this.comboBoxSmsAck = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.StatusMessageContent = new System.Windows.Forms.ListView();
            this.columnHeaderGroup = new System.Windows.Forms.ColumnHeader();
            this.sectionTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.CommandsTab.SuspendLayout();
            this.tabFastCommands.SuspendLayout();
            this.FastCommandsPanel.SuspendLayout();
            this.tabStatusMessage.SuspendLayout();
            this.groupBoxCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CommandsTab);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(697, 759);
            this.panel1.TabIndex = 15;
            // 
            // CommandsTab
            // 
            this.CommandsTab.Controls.Add(this.tabFastCommands);
            this.CommandsTab.Controls.Add(this.tabStatusMessage);
            this.CommandsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommandsTab.Location = new System.Drawing.Point(10, 10);
            this.CommandsTab.Name = "CommandsTab";
            this.CommandsTab.SelectedIndex = 0;
            this.CommandsTab.Size = new System.Drawing.Size(677, 739);
            this.CommandsTab.TabIndex = 14;
            // 
            // tabFastCommands
            // 
            this.tabFastCommands.Controls.Add(this.FastCommandsPanel);
            this.tabFastCommands.Location = new System.Drawing.Point(4, 22);
            this.tabFastCommands.Name = "tabFastCommands";
            this.tabFastCommands.Padding = new System.Windows.Forms.Padding(3);
            this.tabFastCommands.Size = new System.Drawing.Size(669, 713);
            this.tabFastCommands.TabIndex = 0;
            this.tabFastCommands.Text = "Fast SMS Commands";
            this.tabFastCommands.UseVisualStyleBackColor = true;
            // 
            // FastCommandsPanel
            // 
            this.FastCommandsPanel.AutoScroll = true;
            this.FastCommandsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.FastCommandsPanel.Controls.Add(this.label18);
            this.FastCommandsPanel.Controls.Add(this.label13);
            this.FastCommandsPanel.Controls.Add(this.Command15);
            this.FastCommandsPanel.Controls.Add(this.label14);
            this.FastCommandsPanel.Controls.Add(this.Command14);
            this.FastCommandsPanel.Controls.Add(this.label15);
            this.FastCommandsPanel.Controls.Add(this.Command13);
            this.FastCommandsPanel.Controls.Add(this.label16);
            this.FastCommandsPanel.Controls.Add(this.Command12);
            this.FastCommandsPanel.Controls.Add(this.label17);
            this.FastCommandsPanel.Controls.Add(this.Command11);
            this.FastCommandsPanel.Controls.Add(this.label8);
            this.FastCommandsPanel.Controls.Add(this.Command10);
            this.FastCommandsPanel.Controls.Add(this.label9);
            this.FastCommandsPanel.Controls.Add(this.Command9);
            this.FastCommandsPanel.Controls.Add(this.label10);
            this.FastCommandsPanel.Controls.Add(this.Command8);
            this.FastCommandsPanel.Controls.Add(this.label11);
            this.FastCommandsPanel.Controls.Add(this.Command7);
            this.FastCommandsPanel.Controls.Add(this.label12);
            this.FastCommandsPanel.Controls.Add(this.Command6);
            this.FastCommandsPanel.Controls.Add(this.label7);
            this.FastCommandsPanel.Controls.Add(this.Command5);
            this.FastCommandsPanel.Controls.Add(this.label6);
            this.FastCommandsPanel.Controls.Add(this.Command4);
            this.FastCommandsPanel.Controls.Add(this.label5);
            this.FastCommandsPanel.Controls.Add(this.Command3);
            this.FastCommandsPanel.Controls.Add(this.label4);
            this.FastCommandsPanel.Controls.Add(this.Command2);
            this.FastCommandsPanel.Controls.Add(this.label3);
            this.FastCommandsPanel.Controls.Add(this.Command1);
            this.FastCommandsPanel.Controls.Add(this.label2);
            this.FastCommandsPanel.Controls.Add(this.label1);
            this.FastCommandsPanel.Controls.Add(this.Command0);
            this.FastCommandsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FastCommandsPanel.Location = new System.Drawing.Point(3, 3);
            this.FastCommandsPanel.Name = "FastCommandsPanel";
            this.FastCommandsPanel.Padding = new System.Windows.Forms.Padding(10);
            this.FastCommandsPanel.Size = new System.Drawing.Size(663, 707);
            this.FastCommandsPanel.TabIndex = 14;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label18.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label18.Location = new System.Drawing.Point(100, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(550, 21);
            this.label18.TabIndex = 33;
            this.label18.Text = "Assigned Command";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label13.Location = new System.Drawing.Point(13, 675);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 21);
            this.label13.TabIndex = 32;
            this.label13.Text = "15";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command15
            // 
            this.Command15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command15.FormattingEnabled = true;
            this.Command15.Location = new System.Drawing.Point(103, 675);
            this.Command15.Name = "Command15";
            this.Command15.Size = new System.Drawing.Size(547, 21);
            this.Command15.TabIndex = 31;
            this.Command15.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label14.Location = new System.Drawing.Point(13, 636);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 21);
            this.label14.TabIndex = 30;
            this.label14.Text = "14";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command14
            // 
            this.Command14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command14.FormattingEnabled = true;
            this.Command14.Location = new System.Drawing.Point(103, 636);
            this.Command14.Name = "Command14";
            this.Command14.Size = new System.Drawing.Size(547, 21);
            this.Command14.TabIndex = 29;
            this.Command14.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label15.Location = new System.Drawing.Point(13, 597);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 21);
            this.label15.TabIndex = 28;
            this.label15.Text = "13";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command13
            // 
            this.Command13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command13.FormattingEnabled = true;
            this.Command13.Location = new System.Drawing.Point(103, 597);
            this.Command13.Name = "Command13";
            this.Command13.Size = new System.Drawing.Size(547, 21);
            this.Command13.TabIndex = 27;
            this.Command13.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label16.Location = new System.Drawing.Point(13, 554);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 21);
            this.label16.TabIndex = 26;
            this.label16.Text = "12";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command12
            // 
            this.Command12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command12.FormattingEnabled = true;
            this.Command12.Location = new System.Drawing.Point(103, 554);
            this.Command12.Name = "Command12";
            this.Command12.Size = new System.Drawing.Size(547, 21);
            this.Command12.TabIndex = 25;
            this.Command12.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label17.Location = new System.Drawing.Point(13, 514);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 21);
            this.label17.TabIndex = 24;
            this.label17.Text = "11";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command11
            // 
            this.Command11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command11.FormattingEnabled = true;
            this.Command11.Location = new System.Drawing.Point(103, 514);
            this.Command11.Name = "Command11";
            this.Command11.Size = new System.Drawing.Size(547, 21);
            this.Command11.TabIndex = 23;
            this.Command11.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label8.Location = new System.Drawing.Point(13, 473);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 21);
            this.label8.TabIndex = 22;
            this.label8.Text = "10";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command10
            // 
            this.Command10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command10.FormattingEnabled = true;
            this.Command10.Location = new System.Drawing.Point(103, 473);
            this.Command10.Name = "Command10";
            this.Command10.Size = new System.Drawing.Size(547, 21);
            this.Command10.TabIndex = 21;
            this.Command10.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label9.Location = new System.Drawing.Point(13, 433);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 21);
            this.label9.TabIndex = 20;
            this.label9.Text = "9";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command9
            // 
            this.Command9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command9.FormattingEnabled = true;
            this.Command9.Location = new System.Drawing.Point(103, 433);
            this.Command9.Name = "Command9";
            this.Command9.Size = new System.Drawing.Size(547, 21);
            this.Command9.TabIndex = 19;
            this.Command9.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label10.Location = new System.Drawing.Point(13, 394);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 21);
            this.label10.TabIndex = 18;
            this.label10.Text = "8";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command8
            // 
            this.Command8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command8.FormattingEnabled = true;
            this.Command8.Location = new System.Drawing.Point(103, 394);
            this.Command8.Name = "Command8";
            this.Command8.Size = new System.Drawing.Size(547, 21);
            this.Command8.TabIndex = 17;
            this.Command8.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label11.Location = new System.Drawing.Point(13, 351);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 21);
            this.label11.TabIndex = 16;
            this.label11.Text = "7";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command7
            // 
            this.Command7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command7.FormattingEnabled = true;
            this.Command7.Location = new System.Drawing.Point(103, 351);
            this.Command7.Name = "Command7";
            this.Command7.Size = new System.Drawing.Size(547, 21);
            this.Command7.TabIndex = 15;
            this.Command7.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label12.Location = new System.Drawing.Point(13, 311);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 21);
            this.label12.TabIndex = 14;
            this.label12.Text = "6";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command6
            // 
            this.Command6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command6.FormattingEnabled = true;
            this.Command6.Location = new System.Drawing.Point(103, 311);
            this.Command6.Name = "Command6";
            this.Command6.Size = new System.Drawing.Size(547, 21);
            this.Command6.TabIndex = 13;
            this.Command6.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label7.Location = new System.Drawing.Point(13, 270);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 21);
            this.label7.TabIndex = 12;
            this.label7.Text = "5";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command5
            // 
            this.Command5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command5.FormattingEnabled = true;
            this.Command5.Location = new System.Drawing.Point(103, 270);
            this.Command5.Name = "Command5";
            this.Command5.Size = new System.Drawing.Size(547, 21);
            this.Command5.TabIndex = 11;
            this.Command5.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label6.Location = new System.Drawing.Point(13, 228);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 21);
            this.label6.TabIndex = 10;
            this.label6.Text = "4";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command4
            // 
            this.Command4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command4.FormattingEnabled = true;
            this.Command4.Location = new System.Drawing.Point(103, 228);
            this.Command4.Name = "Command4";
            this.Command4.Size = new System.Drawing.Size(547, 21);
            this.Command4.TabIndex = 9;
            this.Command4.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label5.Location = new System.Drawing.Point(13, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 21);
            this.label5.TabIndex = 8;
            this.label5.Text = "3";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command3
            // 
            this.Command3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command3.FormattingEnabled = true;
            this.Command3.Location = new System.Drawing.Point(103, 188);
            this.Command3.Name = "Command3";
            this.Command3.Size = new System.Drawing.Size(547, 21);
            this.Command3.TabIndex = 7;
            this.Command3.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label4.Location = new System.Drawing.Point(13, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "2";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command2
            // 
            this.Command2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command2.FormattingEnabled = true;
            this.Command2.Location = new System.Drawing.Point(103, 149);
            this.Command2.Name = "Command2";
            this.Command2.Size = new System.Drawing.Size(547, 21);
            this.Command2.TabIndex = 5;
            this.Command2.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label3.Location = new System.Drawing.Point(13, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "1";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command1
            // 
            this.Command1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command1.FormattingEnabled = true;
            this.Command1.Location = new System.Drawing.Point(103, 106);
            this.Command1.Name = "Command1";
            this.Command1.Size = new System.Drawing.Size(547, 21);
            this.Command1.TabIndex = 3;
            this.Command1.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Location = new System.Drawing.Point(13, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "SMS Text";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label1.Location = new System.Drawing.Point(13, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Command0
            // 
            this.Command0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Command0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Command0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Command0.FormattingEnabled = true;
            this.Command0.Location = new System.Drawing.Point(103, 66);
            this.Command0.Name = "Command0";
            this.Command0.Size = new System.Drawing.Size(547, 21);
            this.Command0.TabIndex = 0;
            this.Command0.SelectedIndexChanged += new System.EventHandler(this.FasCommandAssign);
            // 
            // tabStatusMessage
            // 
            this.tabStatusMessage.BackColor = System.Drawing.SystemColors.Control;
            this.tabStatusMessage.Controls.Add(this.groupBoxCommand);
            this.tabStatusMessage.Controls.Add(this.label19);
            this.tabStatusMessage.Controls.Add(this.StatusMessageContent);
            this.tabStatusMessage.Location = new System.Drawing.Point(4, 22);
            this.tabStatusMessage.Name = "tabStatusMessage";
            this.tabStatusMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatusMessage.Size = new System.Drawing.Size(669, 713);
            this.tabStatusMessage.TabIndex = 1;
            this.tabStatusMessage.Text = "Status SMS Message";
            // 
            // groupBoxCommand
            // 
            this.groupBoxCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCommand.Controls.Add(this.labelCommandAck);
            this.groupBoxCommand.Controls.Add(this.comboBoxSmsAck);
            this.groupBoxCommand.Enabled = false;
            this.groupBoxCommand.Location = new System.Drawing.Point(6, 6);
            this.groupBoxCommand.Name = "groupBoxCommand";
            this.groupBoxCommand.Size = new System.Drawing.Size(657, 59);
            this.groupBoxCommand.TabIndex = 268;
            this.groupBoxCommand.TabStop = false;
            this.groupBoxCommand.Text = "SMS Command";
            // 
            // labelCommandAck
            // 
            this.labelCommandAck.AutoSize = true;
            this.labelCommandAck.Location = new System.Drawing.Point(16, 26);
            this.labelCommandAck.Name = "labelCommandAck";
            this.labelCommandAck.Size = new System.Drawing.Size(100, 13);
            this.labelCommandAck.TabIndex = 169;
            this.labelCommandAck.Text = "Send Acknowledge";
            // 
            // comboBoxSmsAck
            // 
            this.comboBoxSmsAck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSmsAck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSmsAck.FormattingEnabled = true;
            this.comboBoxSmsAck.Items.AddRange(new object[] {
            "Disabled",
            "Ring",
            "SMS"});
            this.comboBoxSmsAck.Location = new System.Drawing.Point(411, 23);
            this.comboBoxSmsAck.Name = "comboBoxSmsAck";
            this.comboBoxSmsAck.Size = new System.Drawing.Size(224, 21);
            this.comboBoxSmsAck.TabIndex = 168;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 81);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(123, 13);
            this.label19.TabIndex = 250;
            this.label19.Text = "Status Message Content";
            // 
            // StatusMessageContent
            // 
            this.StatusMessageContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusMessageContent.CheckBoxes = true;
            this.StatusMessageContent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderGroup});
            this.StatusMessageContent.FullRowSelect = true;
            this.StatusMessageContent.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.StatusMessageContent.LabelWrap = false;
            this.StatusMessageContent.Location = new System.Drawing.Point(6, 97);
            this.StatusMessageContent.MultiSelect = false;
            this.StatusMessageContent.Name = "StatusMessageContent";
            this.StatusMessageContent.Size = new System.Drawing.Size(657, 610);
            this.StatusMessageContent.TabIndex = 249;
            this.StatusMessageContent.UseCompatibleStateImageBehavior = false;
            this.StatusMessageContent.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderGroup
            // 
            this.columnHeaderGroup.Width = 150;
            // 
            // sectionTitle
            // 
            this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.sectionTitle.Location = new System.Drawing.Point(0, 0);
            this.sectionTitle.Name = "sectionTitle";
            this.sectionTitle.Size = new System.Drawing.Size(697, 32);
            this.sectionTitle.TabIndex = 12;
            this.sectionTitle.Text = "Fast Commands";
            this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fastcommands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sectionTitle);
            this.Name = "fastcommands";
            this.Size = new System.Drawing.Size(697, 791);
            this.panel1.ResumeLayout(false);
            this.CommandsTab.ResumeLayout(false);
            this.tabFastCommands.ResumeLayout(false);
            this.FastCommandsPanel.ResumeLayout(false);
            this.tabStatusMessage.ResumeLayout(false);
            this.tabStatusMessage.PerformLayout();
            this.groupBoxCommand.ResumeLayout(false);
            this.groupBoxCommand.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Label sectionTitle;
        private TabControl CommandsTab;
        private TabPage tabFastCommands;
        private Panel FastCommandsPanel;
        private Label label18;
        private Label label13;
        private ComboBox Command15;
        private Label label14;
        private ComboBox Command14;
        private Label label15;
        private ComboBox Command13;
        private Label label16;
        private ComboBox Command12;
        private Label label17;
        private ComboBox Command11;
        private Label label8;
        private ComboBox Command10;
        private Label label9;
        private ComboBox Command9;
        private Label label10;
        private ComboBox Command8;
        private Label label11;
        private ComboBox Command7;
        private Label label12;
        private ComboBox Command6;
        private Label label7;
        private ComboBox Command5;
        private Label label6;
        private ComboBox Command4;
        private Label label5;
        private ComboBox Command3;
        private Label label4;
        private ComboBox Command2;
        private Label label3;
        private ComboBox Command1;
        private Label label2;
        private Label label1;
        private ComboBox Command0;
        private TabPage tabStatusMessage;
        private Panel panel1;
        private System.Windows.Forms.ListView StatusMessageContent;
        private System.Windows.Forms.ColumnHeader columnHeaderGroup;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBoxCommand;
        private System.Windows.Forms.Label labelCommandAck;
        private System.Windows.Forms.ComboBox comboBoxSmsAck;
    }
}
