/*
 * Shows a dialog where the user picks a scenario from a two-item list. Changing the selection
 * updates a description label. OK passes the matching comma-separated feature list to the EasyMain
 * instance given to the constructor, then closes the dialog, while Cancel closes it without
 * loading anything. The model drop-down is filled at design time and gets its first entry selected
 * on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.ProjectModel;


namespace BraroVan.Easy.Panels
{
  public class Scenario : Form
  {
    private IContainer components;
    private Button buttonOK;
    private Button buttonCancel;
    private ListView listScenarios;
    private Label sectionTitle;
    private ImageList images;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label labelScenatioDesctiption;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ComboBox comboModel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button buttonHelpScenario;
    /// <summary>
    /// Set once by the constructor and used only by the OK handler to load the chosen feature list.
    /// </summary>
    EasyMain _EasyMain;

    /// <summary>
    /// Disposing the components container also releases the image list that was created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if ((disposing) && (components != null))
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
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Advanced", 0);
      System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Test Scenario", 1);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Scenario));
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.listScenarios = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.images = new System.Windows.Forms.ImageList(this.components);
      this.sectionTitle = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.labelScenatioDesctiption = new System.Windows.Forms.Label();
      this.comboModel = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.buttonHelpScenario = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonOK.Location = new System.Drawing.Point(244, 361);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(100, 23);
      this.buttonOK.TabIndex = 192;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancel.Location = new System.Drawing.Point(350, 361);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(100, 23);
      this.buttonCancel.TabIndex = 193;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // listScenarios
      // 
      this.listScenarios.Alignment = System.Windows.Forms.ListViewAlignment.Default;
      this.listScenarios.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
      this.listScenarios.FullRowSelect = true;
      this.listScenarios.GridLines = true;
      this.listScenarios.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listScenarios.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
      this.listScenarios.LargeImageList = this.images;
      this.listScenarios.Location = new System.Drawing.Point(12, 102);
      this.listScenarios.Name = "listScenarios";
      this.listScenarios.Size = new System.Drawing.Size(148, 241);
      this.listScenarios.SmallImageList = this.images;
      this.listScenarios.StateImageList = this.images;
      this.listScenarios.TabIndex = 194;
      this.listScenarios.UseCompatibleStateImageBehavior = false;
      this.listScenarios.View = System.Windows.Forms.View.List;
      this.listScenarios.SelectedIndexChanged += new System.EventHandler(this.listScenarios_SelectedIndexChanged);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "";
      this.columnHeader1.Width = 500;
      // 
      // images
      // 
      this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
      this.images.TransparentColor = System.Drawing.Color.Transparent;
      this.images.Images.SetKeyName(0, "base_globe_32.png");
      this.images.Images.SetKeyName(1, "EntityDataModel_OtherModelService.png");
      // 
      // sectionTitle
      // 
      this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
      this.sectionTitle.Location = new System.Drawing.Point(0, 0);
      this.sectionTitle.Name = "sectionTitle";
      this.sectionTitle.Size = new System.Drawing.Size(462, 32);
      this.sectionTitle.TabIndex = 195;
      this.sectionTitle.Text = "Available Scenarios";
      this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.labelScenatioDesctiption);
      this.groupBox1.Location = new System.Drawing.Point(177, 102);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(273, 241);
      this.groupBox1.TabIndex = 196;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Description";
      // 
      // labelScenatioDesctiption
      // 
      this.labelScenatioDesctiption.AutoSize = true;
      this.labelScenatioDesctiption.Location = new System.Drawing.Point(16, 26);
      this.labelScenatioDesctiption.Name = "labelScenatioDesctiption";
      this.labelScenatioDesctiption.Size = new System.Drawing.Size(10, 13);
      this.labelScenatioDesctiption.TabIndex = 0;
      this.labelScenatioDesctiption.Text = "-";
      // 
      // comboModel
      // 
      this.comboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.comboModel.FormattingEnabled = true;
      this.comboModel.Items.AddRange(new object[] {
            "ZGPRS-2",
            "MyAlarm2 - BASE",
            "MyAlarm2 - GPS",
            "MyAlarm2 - RADIO",
            "MyAlarm2 - Audio"});
      this.comboModel.Location = new System.Drawing.Point(12, 67);
      this.comboModel.Name = "comboModel";
      this.comboModel.Size = new System.Drawing.Size(438, 21);
      this.comboModel.TabIndex = 197;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 46);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(62, 13);
      this.label1.TabIndex = 198;
      this.label1.Text = "RTU Model";
      // 
      // buttonHelpScenario
      // 
      this.buttonHelpScenario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonHelpScenario.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
      this.buttonHelpScenario.Location = new System.Drawing.Point(206, 361);
      this.buttonHelpScenario.Name = "buttonHelpScenario";
      this.buttonHelpScenario.Size = new System.Drawing.Size(32, 23);
      this.buttonHelpScenario.TabIndex = 199;
      this.buttonHelpScenario.UseVisualStyleBackColor = true;
      // 
      // Scenario
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(462, 396);
      this.ControlBox = false;
      this.Controls.Add(this.buttonHelpScenario);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.comboModel);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.sectionTitle);
      this.Controls.Add(this.listScenarios);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Name = "Scenario";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Scenarios";
      this.Load += new System.EventHandler(this.Scenario_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    public Scenario(EasyMain EasyMain)
    {
      InitializeComponent();
      _EasyMain = EasyMain;
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      // Closes without calling EasyMain, so no scenario is loaded.
      Close();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Only the first selected item decides which scenario is loaded.
      if (listScenarios.SelectedItems.Count == 0)
      {
        // Returning here keeps the dialog open so a scenario can still be picked.
        MessageBox.Show("Select at least a scenario.");
        return;
      }
      // Index 0 is "Advanced", which loads the full feature list; any other item loads the test
      // subset. Reordering the list items changes which feature list is loaded.
      if (listScenarios.SelectedItems[0].Index == 0)
      {
          _EasyMain.LoadScenario("app,gsm,phoneemail,dusksunrise,din,analogs,worktime,totalizers,counters,delta,timers,modbus,blackout,fastcommands,datalogger", false);

      }
      else
      {
        _EasyMain.LoadScenario("network,network,dusksunrise", false);
      }

      Close();
    }

    private void listScenarios_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (listScenarios.SelectedItems.Count == 0)
      {
        // With no item selected, the previous description stays shown.
        return;
      }

      // Uses the same index rule as the OK handler, so the text matches what OK would load.
      if (listScenarios.SelectedItems[0].Index == 0)
      {
        labelScenatioDesctiption.Text = "Advanced enable all features.";
      }
      else
      {
        labelScenatioDesctiption.Text = "TEST Scenario ebable a subset.";
      }

    }

    private void Scenario_Load(object sender, EventArgs e)
    {
      // Selects the first model so the drop-down never opens empty. The chosen model is not read
      // by the OK handler.
      comboModel.SelectedIndex = 0;
    }



  }
}
