/*
 * Dialog that edits one Modbus TCP bridge channel of a project. The constructor copies the
 * channel's enable flag, label, description, port and IP address into the controls. Apply
 * validates the two text fields, writes the values back, marks the project modified and refreshes
 * the channel's outline node. Cancel and FormClosed both drop the references to the project and
 * channel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.RtuModel;

namespace BraroVan.Panels
{
  public class BusEthBridgeForm : System.Windows.Forms.Form
  {  
    
    /// <summary>
    /// Project and channel being edited; both are set by the constructor and cleared on Cancel and
    /// on FormClosed.
    /// </summary>
    private ProjectManager  _project;   
    private BusMasterChannel _channel;
        
    private IContainer components;
    
    private Button buttonShowHelp;
    private Button buttonCancel;
    private Button buttonApply;
    private ErrorProvider errorProviderValidate;
    private CheckBox checkBoxEnable;
    private TextBox textBoxLabel;
    private Label labelDeviceLabel;
    private TextBox textBoxDescription;
    private Label labelDeviceDescription;
    private GroupBox groupBoxOptions;
    private NumericUpDown numericUpDownPort;
    private Label labelFtpPort;
    private Label labelIPAddress;
    private TextBox textBoxIpAddress;
    private Label labelDevID;
    private NumericUpDown numericUpDownUID;
    private Label labelModuleType;
    private ComboBox comboBoxModuleType;
    
    public BusEthBridgeForm(ProjectManager project, BusMasterChannel channel)
    {
      InitializeComponent();
      
      _project       = project;
      _channel       = channel;
          
      // Set user input ...      
      if(_channel != null)
      {
        // A channel still flagged new, or without a label, gets the generic title and loses
        // Cancel, so the user has to Apply to leave through the buttons.
        if(_channel.Label != null && !_channel.IsNew)
        {
          this.Text = _channel.Label;
        }
        else
        {
          this.Text = BraroVan.Properties.Resources.NewConfiguration;
          buttonCancel.Enabled = false;
        }
      
        checkBoxEnable.Checked    = _channel.IsEnabled;   
        textBoxLabel.Text         = _channel.Label;
        textBoxDescription.Text   = _channel.Description;
        // Setting Value throws if SelectedPort falls outside the control's range of 0 to 65535.
        numericUpDownPort.Value   = _channel.SelectedPort;
        textBoxIpAddress.Text     = _channel.SelectedIpAddress;
      }
    }
         
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      _project = null;
      _channel = null;
      Close();
    }

    /// <summary>
    /// Nothing is written unless both text fields pass validation and the label is non-empty;
    /// otherwise the form simply stays open.
    /// </summary>
    private void buttonApply_Click(object sender, EventArgs e)
    {
      if(validateForm())
      if((textBoxLabel.Text != null) && (textBoxLabel.Text != string.Empty))
      {
        _project.IsModified = true;
        // Called before any field changes, so the command text carries the label as it was before
        // this edit.
        _project.DoCommand(Properties.Resources.EditConfiguration + " " + _channel.Label);   

        _channel.Label  = DataHelper.SafeXMLString(textBoxLabel.Text);
        
        // An empty description leaves the channel's previous description in place rather than
        // clearing it.
        if((textBoxDescription.Text != null)&&(textBoxDescription.Text != string.Empty))
        {
          _channel.Description = DataHelper.SafeXMLString(textBoxDescription.Text);        
        }
        // Clearing the new flag means the next opening no longer treats the channel as new.
        _channel.IsNew      = false;
        _channel.IsEnabled  = checkBoxEnable.Checked;   

        _channel.SelectedPort       = numericUpDownPort.Value;
        _channel.SelectedIpAddress  = textBoxIpAddress.Text;
         
        _channel.UpdateOutlinerTreeNode();
        
        Close();
      }
    }
    
    /// <summary>
    /// Both fields are always checked, so each one's error icon is set or cleared in one pass; the
    /// result is false if either field fails.
    /// </summary>
    private bool validateForm()
    {
       bool isValid = true;
      
       if(!DataHelper.IsSafeXMLString(textBoxLabel.Text))
       {
         errorProviderValidate.SetError(textBoxLabel,Properties.Resources.StringXmlSafeError);                       
         isValid = false;
       }
       else
       {
         errorProviderValidate.SetError(textBoxLabel,string.Empty);         
       }
       
       if(!DataHelper.IsSafeXMLString(textBoxDescription.Text))
       {
         errorProviderValidate.SetError(textBoxDescription,Properties.Resources.StringXmlSafeError);                       
         isValid = false;
       }
       else
       {
         errorProviderValidate.SetError(textBoxDescription,string.Empty);         
       }
      return isValid;
    }

    private void BusEthHostForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      _channel    = null;
      _project    = null;
    }    

    private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox check = (CheckBox)sender;
    }
    
    
    /// <summary>
    /// Opens a fixed topic in the project's help file; with no help file path it does nothing.
    /// </summary>
    private void buttonShowHelp_Click(object sender, EventArgs e)
    {
      if(_project.HelpFilePath != null)
      {
        System.Windows.Forms.Help.ShowHelp(this,_project.HelpFilePath,HelpNavigator.TopicId,"1108");
      }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusEthBridgeForm));
      this.buttonShowHelp = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonApply = new System.Windows.Forms.Button();
      this.groupBoxOptions = new System.Windows.Forms.GroupBox();
      this.labelDevID = new System.Windows.Forms.Label();
      this.numericUpDownUID = new System.Windows.Forms.NumericUpDown();
      this.labelModuleType = new System.Windows.Forms.Label();
      this.comboBoxModuleType = new System.Windows.Forms.ComboBox();
      this.labelIPAddress = new System.Windows.Forms.Label();
      this.textBoxIpAddress = new System.Windows.Forms.TextBox();
      this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
      this.labelFtpPort = new System.Windows.Forms.Label();
      this.textBoxDescription = new System.Windows.Forms.TextBox();
      this.labelDeviceDescription = new System.Windows.Forms.Label();
      this.textBoxLabel = new System.Windows.Forms.TextBox();
      this.labelDeviceLabel = new System.Windows.Forms.Label();
      this.checkBoxEnable = new System.Windows.Forms.CheckBox();
      this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
      this.groupBoxOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonShowHelp
      // 
      this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
      this.buttonShowHelp.Location = new System.Drawing.Point(12, 282);
      this.buttonShowHelp.Name = "buttonShowHelp";
      this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
      this.buttonShowHelp.TabIndex = 181;
      this.buttonShowHelp.UseVisualStyleBackColor = true;
      this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancel.Location = new System.Drawing.Point(332, 282);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(100, 23);
      this.buttonCancel.TabIndex = 183;
      this.buttonCancel.Text = "CANCEL";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonApply
      // 
      this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonApply.Location = new System.Drawing.Point(226, 282);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new System.Drawing.Size(100, 23);
      this.buttonApply.TabIndex = 182;
      this.buttonApply.Text = "APPLY";
      this.buttonApply.UseVisualStyleBackColor = true;
      this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
      // 
      // groupBoxOptions
      // 
      this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxOptions.Controls.Add(this.labelDevID);
      this.groupBoxOptions.Controls.Add(this.numericUpDownUID);
      this.groupBoxOptions.Controls.Add(this.labelModuleType);
      this.groupBoxOptions.Controls.Add(this.comboBoxModuleType);
      this.groupBoxOptions.Controls.Add(this.labelIPAddress);
      this.groupBoxOptions.Controls.Add(this.textBoxIpAddress);
      this.groupBoxOptions.Controls.Add(this.numericUpDownPort);
      this.groupBoxOptions.Controls.Add(this.labelFtpPort);
      this.groupBoxOptions.Controls.Add(this.textBoxDescription);
      this.groupBoxOptions.Controls.Add(this.labelDeviceDescription);
      this.groupBoxOptions.Controls.Add(this.textBoxLabel);
      this.groupBoxOptions.Controls.Add(this.labelDeviceLabel);
      this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
      this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
      this.groupBoxOptions.Name = "groupBoxOptions";
      this.groupBoxOptions.Size = new System.Drawing.Size(420, 263);
      this.groupBoxOptions.TabIndex = 189;
      this.groupBoxOptions.TabStop = false;
      this.groupBoxOptions.Text = "Modbus TCP-IP Bridge";
      // 
      // labelDevID
      // 
      this.labelDevID.AutoSize = true;
      this.labelDevID.Enabled = false;
      this.labelDevID.Location = new System.Drawing.Point(35, 63);
      this.labelDevID.Name = "labelDevID";
      this.labelDevID.Size = new System.Drawing.Size(26, 13);
      this.labelDevID.TabIndex = 220;
      this.labelDevID.Text = "UID";
      // 
      // numericUpDownUID
      // 
      this.numericUpDownUID.Enabled = false;
      this.numericUpDownUID.Location = new System.Drawing.Point(157, 61);
      this.numericUpDownUID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.numericUpDownUID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownUID.Name = "numericUpDownUID";
      this.numericUpDownUID.Size = new System.Drawing.Size(58, 20);
      this.numericUpDownUID.TabIndex = 219;
      this.numericUpDownUID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownUID.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
      // 
      // labelModuleType
      // 
      this.labelModuleType.AutoSize = true;
      this.labelModuleType.Enabled = false;
      this.labelModuleType.Location = new System.Drawing.Point(35, 95);
      this.labelModuleType.Name = "labelModuleType";
      this.labelModuleType.Size = new System.Drawing.Size(42, 13);
      this.labelModuleType.TabIndex = 218;
      this.labelModuleType.Text = "Module";
      // 
      // comboBoxModuleType
      // 
      this.comboBoxModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxModuleType.Enabled = false;
      this.comboBoxModuleType.FormattingEnabled = true;
      this.comboBoxModuleType.Location = new System.Drawing.Point(157, 92);
      this.comboBoxModuleType.Name = "comboBoxModuleType";
      this.comboBoxModuleType.Size = new System.Drawing.Size(232, 21);
      this.comboBoxModuleType.TabIndex = 217;
      // 
      // labelIPAddress
      // 
      this.labelIPAddress.AutoSize = true;
      this.labelIPAddress.Location = new System.Drawing.Point(35, 223);
      this.labelIPAddress.Name = "labelIPAddress";
      this.labelIPAddress.Size = new System.Drawing.Size(57, 13);
      this.labelIPAddress.TabIndex = 215;
      this.labelIPAddress.Text = "IP address";
      // 
      // textBoxIpAddress
      // 
      this.textBoxIpAddress.Location = new System.Drawing.Point(157, 220);
      this.textBoxIpAddress.Name = "textBoxIpAddress";
      this.textBoxIpAddress.Size = new System.Drawing.Size(121, 20);
      this.textBoxIpAddress.TabIndex = 216;
      this.textBoxIpAddress.Text = "0.0.0.0";
      // 
      // numericUpDownPort
      // 
      this.numericUpDownPort.BackColor = System.Drawing.SystemColors.Window;
      this.numericUpDownPort.Location = new System.Drawing.Point(157, 195);
      this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.numericUpDownPort.Name = "numericUpDownPort";
      this.numericUpDownPort.Size = new System.Drawing.Size(121, 20);
      this.numericUpDownPort.TabIndex = 214;
      this.numericUpDownPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownPort.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
      // 
      // labelFtpPort
      // 
      this.labelFtpPort.AutoSize = true;
      this.labelFtpPort.Location = new System.Drawing.Point(35, 197);
      this.labelFtpPort.Name = "labelFtpPort";
      this.labelFtpPort.Size = new System.Drawing.Size(26, 13);
      this.labelFtpPort.TabIndex = 213;
      this.labelFtpPort.Text = "Port";
      // 
      // textBoxDescription
      // 
      this.textBoxDescription.Location = new System.Drawing.Point(157, 152);
      this.textBoxDescription.MaxLength = 16;
      this.textBoxDescription.Name = "textBoxDescription";
      this.textBoxDescription.Size = new System.Drawing.Size(232, 20);
      this.textBoxDescription.TabIndex = 208;
      // 
      // labelDeviceDescription
      // 
      this.labelDeviceDescription.AutoSize = true;
      this.labelDeviceDescription.Location = new System.Drawing.Point(35, 155);
      this.labelDeviceDescription.Name = "labelDeviceDescription";
      this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
      this.labelDeviceDescription.TabIndex = 207;
      this.labelDeviceDescription.Text = "Description";
      // 
      // textBoxLabel
      // 
      this.textBoxLabel.Location = new System.Drawing.Point(157, 126);
      this.textBoxLabel.MaxLength = 16;
      this.textBoxLabel.Name = "textBoxLabel";
      this.textBoxLabel.Size = new System.Drawing.Size(232, 20);
      this.textBoxLabel.TabIndex = 206;
      // 
      // labelDeviceLabel
      // 
      this.labelDeviceLabel.AutoSize = true;
      this.labelDeviceLabel.Location = new System.Drawing.Point(35, 129);
      this.labelDeviceLabel.Name = "labelDeviceLabel";
      this.labelDeviceLabel.Size = new System.Drawing.Size(33, 13);
      this.labelDeviceLabel.TabIndex = 205;
      this.labelDeviceLabel.Text = "Label";
      // 
      // checkBoxEnable
      // 
      this.checkBoxEnable.AutoSize = true;
      this.checkBoxEnable.Checked = true;
      this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxEnable.Location = new System.Drawing.Point(16, 26);
      this.checkBoxEnable.Name = "checkBoxEnable";
      this.checkBoxEnable.Size = new System.Drawing.Size(171, 17);
      this.checkBoxEnable.TabIndex = 202;
      this.checkBoxEnable.Text = "Enable Modbus Master Control";
      this.checkBoxEnable.UseVisualStyleBackColor = true;
      this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
      // 
      // errorProviderValidate
      // 
      this.errorProviderValidate.ContainerControl = this;
      // 
      // BusEthBridgeForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(444, 317);
      this.Controls.Add(this.groupBoxOptions);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonApply);
      this.Controls.Add(this.buttonShowHelp);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "BusEthBridgeForm";
      this.Text = "Modbus TCP-IP Bridge";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusEthHostForm_FormClosed);
      this.groupBoxOptions.ResumeLayout(false);
      this.groupBoxOptions.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    
}
}
