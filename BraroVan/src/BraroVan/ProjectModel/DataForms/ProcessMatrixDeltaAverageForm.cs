/*
 * Edits a process control node shown as |input - AVG[inputs]| > threshold. The constructor reads
 * the node's stored parameters into the controls through readData, which also walks the node's
 * input variables to find the largest decimal places, a common unit and whether any input is
 * missing. Apply marks the project modified, issues an edit command, then calls writeData to put
 * pads, label, flags, type and threshold back into the parameter set. Cancel closes without
 * writing, and closing drops every reference the form holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;


namespace BraroVan.ProjectModel.DataForms
{
  /// <summary>
  /// The Form allows to set up an absolute average delta matrix control stage.
  /// The actual data is modified directly from the form handling functions
  /// </summary>
  public class ProcessMatrixDeltaAverageForm : Form
  {
    #region Private Fields
    private ProjectManager                 _project = null;
    private GraphNodeProcessControlData    _data = null;
    private PointDataType                  _selectedDataType = null;
    private List<PointVariable>            _variables = null;

    private bool                           _inputError = false;
    private bool                           _inputUnitError = false;
    #endregion 

    #region Control Constructor, Properties
    public ProcessMatrixDeltaAverageForm(ProjectManager project, GraphNodeProcessControlData data)
    {
      InitializeComponent();
      _variables = new List<PointVariable>();
      _project = project;
      _data = data;
      // With null data the controls keep their designer defaults, and Apply writes nothing.
      if(_data != null)
      {
        readData();
      }
    }
    #endregion

    #region Read Form Data

    private void readData()
    {
      int  decimalPlaces = 0;
      string unit = null;

      textBoxLabel.Text = _data.Label;
      Text = _data.Label + " " + _data.ShortDescription;
      _data.Function.PopulateInterfacesCombo(comboBoxDataType);
      if (_data.Params.ContainsValue("PROCESS.PRM.TYPE")) _selectedDataType = _project.PointModel.GetPointType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
      else _selectedDataType = _project.PointModel.GetPointType("F32");
      // Selecting index 0 raises SelectedIndexChanged, which _ignoreTypeChange swallows once, so
      // the type read above is not overwritten by the first list entry.
      comboBoxDataType.SelectedIndex = 0;
      if (_data.Params.ContainsValue("IN.PADS"))
      {
        _inputs = _data.Params.GetValueS32("IN.PADS");
        _outputs = _data.Params.GetValueS32("OUT.PADS");
        // If this value differs from the control's current one, numericUpDownInputs_ValueChanged
        // runs and sets both _inputs and _outputs to it. The value must lie in the control's 2 to
        // 16 range.
        numericUpDownInputs.Value = _outputs;
      }
      if (_data.Params.ContainsValue("OUT.PADS"))
        _outputs = _data.Params.GetValueS32("OUT.PADS");

      if (_inputs > 0)
      {
        // Example: three inputs with 1, 3 and 2 decimal places and units V, V and empty give 3
        // decimal places and unit V. Units V and A instead set _inputUnitError.
        for (int idx = 0; idx < _inputs; idx++)
        {
          PointVariable variable = _data.Node.GetInputNodeVariable(idx);
          if (variable != null)
          {
            // One found variable is enough to enable the value group below.
            _inputUndef = false;
            _variables.Add(variable);
            if (decimalPlaces < variable.ValueDecimalPlaces)
              decimalPlaces = variable.ValueDecimalPlaces;
            if (variable.ValueUnit != null && variable.ValueUnit != String.Empty)
            {
              if (unit == null)
                unit = variable.ValueUnit;
              else if (unit != variable.ValueUnit)
                _inputUnitError = true;
            }
          }
          else
            _inputError = true; // at Least one invalid variable
        }
      }

      groupBoxValue.Enabled = !_inputUndef;

      // The type comes from PROCESS.PRM.TYPE, or "F32" when none is stored. The else branch runs
      // only if the lookup returns null.
      if (_selectedDataType is PointDataType)
      { // Variable Type is stored, and now selected!
        comboBoxDataType.SelectedItem = _selectedDataType;
        // Floating types get 5 decimal places. Other types use the largest input precision, which
        // is 0 when no input variable was found.
        if (_selectedDataType.IsFloating)
          numericUpDownThreshold.DecimalPlaces = 5;
        else
          numericUpDownThreshold.DecimalPlaces = decimalPlaces;
      }
      else
      {
        // Invalid String - Enable Event and Select Combo
        _ignoreTypeChange = false;
        if (!_inputError && !_inputUndef)
          errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
      }

      if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
        numericUpDownThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);


      // With mixed units the default unit text is shown instead of picking one of them.
      if (_inputUnitError)
        labelUnitThreshold.Text = Properties.Resources.DefaultUnit;
      else
        labelUnitThreshold.Text = unit;
    }
    #endregion

    #region Write Form Data

    private void writeData()
    { // At least one input is defined 
      // Pad counts and label are written in every case, even when the inputs are undefined or in
      // error.
      _data.SetViewerControlPads(_inputs, _outputs);

      _data.Params.SetValueS32("IN.PADS", _inputs);
      _data.Params.SetValueS32("OUT.PADS", _outputs);
      
      _data.SetViewerLabel(textBoxLabel.Text);

      // In the UNDEF and ERR branches the type and threshold stay as stored; only the three flags
      // and the second viewer line change.
      if (_inputUndef)
      { // Not at least a single valid input, ouptut is undefined
        _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
        _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", false);
        _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);
        _data.SetViewerControlLine2("UNDEF");
        return;
      }
      if (_inputError)
      { // At least a single Input is undefined, ouptut is undefined
        _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
        _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", false);
        _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);
        _data.SetViewerControlLine2("ERR");
        return;
      }

      _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
      _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", true);
      _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", true);

      _data.SetViewerControlLine2(">" + numericUpDownThreshold.Value.ToString());

      // A cleared combo selection stores a null type label.
      if (_selectedDataType is PointDataType)
        _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
      else
        _data.Params.SetValue("PROCESS.PRM.TYPE", null);
      _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownThreshold.Value);
    }
    #endregion

    #region CANCEL Button, Close Form
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      _data = null;    // Doesn't change anything!
      Close();
    }
    #endregion

    #region APPLY Button, Write Data and Close Form
    private void buttonApply_Click(object sender, EventArgs e)
    {
      if (_data != null)
      {
        // Edits reach the node only here, and the command is issued before writeData changes any
        // parameter.
        _project.IsModified = true;
        _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);

        writeData();

        _data = null;    // Doesn't change anything! it's already handled
      }
      Close();
    }
    #endregion

    #region Form Closing
    /// <summary>
    /// _variables is null afterwards, so readData must not run on this instance again.
    /// </summary>
    private void ProcessMatrixDeltaAverageForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (_project is ProjectManager)
        _project = null;
      _data = null;
      _selectedDataType = null;
      _variables.Clear();
      _variables = null;
    }
    #endregion

    #region Function and Unit Selection
    private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
    {
      updateFunctionLabel();
    }

    private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
    {
      updateFunctionLabel();
    }

    /// <summary>
    /// Example: a threshold of 1.5 with unit V gives " &gt; 1.5 V". The unit part is skipped only
    /// when the label text is null.
    /// </summary>
    private void updateFunctionLabel()
    { // Update Output String
      StringBuilder functionText = new StringBuilder();

      functionText.Append(" > " + numericUpDownThreshold.Value.ToString());

      if (labelUnitThreshold.Text != null)
        functionText.Append(" " + labelUnitThreshold.Text);

      labelFunction.Text = functionText.ToString();
    }

    /// <summary>
    /// Starts true so that the first SelectedIndexChanged, raised by readData selecting index 0, is
    /// skipped.
    /// </summary>
    private bool _ignoreTypeChange = true;

    private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_ignoreTypeChange)
      {
        _ignoreTypeChange = false;  // Next Event is a valid Validation Event
        return;
      }

      ComboBox comboBox = (ComboBox)sender;

      // Index -1 means no selection, and writeData then stores a null type.
      if (comboBox.SelectedIndex == -1)
      {
        _selectedDataType = null;
        return;
      }
      _selectedDataType = (PointDataType)comboBox.SelectedItem;
    }

    #endregion

    #region Number of inputs

    /// <summary>
    /// The defaults of 2 match the inputs control's minimum. _inputUndef stays true until readData
    /// finds a variable on some input, and while it is true writeData marks the node UNDEF.
    /// </summary>
    private int _inputs = 2;
    private int _outputs = 2;
    private bool _inputUndef = true;

    private void numericUpDownInputs_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown numericUpDown = (NumericUpDown)sender;
      // Outputs follow the input count on every change.
      _inputs = (int)numericUpDownInputs.Value;
      _outputs = _inputs;
    }


    #endregion

    #region Active Validation Elements
    /// <summary>
    /// Element Validation: Valid Name an no other Existing
    /// </summary>
    private void textBoxLabel_Leave(object sender, EventArgs e)
    {
      // The text is made XML-safe first and accepted only if the project reports the label unused;
      // otherwise the node's current label is put back.
      TextBox textBox = (TextBox)sender;
      string newLabel = DataHelper.SafeXMLString(textBox.Text);

      if (_project.IsNotAssignedDataLabel(newLabel))
        textBox.Text = newLabel;
      else
        textBox.Text = _data.Label; // Restore old String
    }
    #endregion

    #region Button Help
    private void buttonShowHelp_Click(object sender, EventArgs e)
    {
      // Without a help file path the button does nothing.
      if (_project.HelpFilePath != null)
        Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1409");
    }
    #endregion

    #region Windows Form Designer generated code

    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The threshold accepts -999999999 to 999999999 with 5 decimals until readData changes them.
    /// The input count ranges from 2 to 16, and the label holds at most 7 characters.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.buttonCancel = new Button();
      this.buttonApply = new Button();
      this.buttonShowHelp = new Button();
      this.textBoxLabel = new TextBox();
      this.labelDescription = new Label();
      this.labelFunction = new Label();
      this.numericUpDownThreshold = new NumericUpDown();
      this.labelUnitThreshold = new Label();
      this.labelThreshold = new Label();
      this.groupBoxValue = new GroupBox();
      this.comboBoxDataType = new ComboBox();
      this.labelDataType = new Label();
      this.pictureBoxTrue = new PictureBox();
      this.errorProviderValidate = new ErrorProvider(this.components);
      this.numericUpDownInputs = new NumericUpDown();
      this.labelFunctionAverage = new Label();
      this.labelInputs = new Label();
      this.groupBox1 = new GroupBox();
      ((ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
      this.groupBoxValue.SuspendLayout();
      ((ISupportInitialize)(this.pictureBoxTrue)).BeginInit();
      ((ISupportInitialize)(this.errorProviderValidate)).BeginInit();
      ((ISupportInitialize)(this.numericUpDownInputs)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.buttonCancel.Location = new Point(357, 264);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new Size(75, 23);
      this.buttonCancel.TabIndex = 3;
      this.buttonCancel.Text = "CANCEL";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
      // 
      // buttonApply
      // 
      this.buttonApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.buttonApply.Location = new Point(276, 264);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new Size(75, 23);
      this.buttonApply.TabIndex = 4;
      this.buttonApply.Text = "APPLY";
      this.buttonApply.UseVisualStyleBackColor = true;
      this.buttonApply.Click += new EventHandler(this.buttonApply_Click);
      // 
      // buttonShowHelp
      // 
      this.buttonShowHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.buttonShowHelp.Image = Properties.Resources.ButtonHelpIcon;
      this.buttonShowHelp.Location = new Point(12, 264);
      this.buttonShowHelp.Name = "buttonShowHelp";
      this.buttonShowHelp.Size = new Size(32, 23);
      this.buttonShowHelp.TabIndex = 5;
      this.buttonShowHelp.UseVisualStyleBackColor = true;
      this.buttonShowHelp.Click += new EventHandler(this.buttonShowHelp_Click);
      // 
      // textBoxLabel
      // 
      this.textBoxLabel.BackColor = SystemColors.Control;
      this.textBoxLabel.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.textBoxLabel.Location = new Point(16, 12);
      this.textBoxLabel.MaxLength = 7;
      this.textBoxLabel.Name = "textBoxLabel";
      this.textBoxLabel.Size = new Size(108, 31);
      this.textBoxLabel.TabIndex = 181;
      this.textBoxLabel.Text = "FC";
      this.textBoxLabel.Leave += new EventHandler(this.textBoxLabel_Leave);
      // 
      // labelDescription
      // 
      this.labelDescription.AutoSize = true;
      this.labelDescription.ForeColor = SystemColors.Highlight;
      this.labelDescription.Location = new Point(282, 24);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new Size(150, 13);
      this.labelDescription.TabIndex = 0;
      this.labelDescription.Text = "Absolute Average Delta Matrix";
      // 
      // labelFunction
      // 
      this.labelFunction.AutoSize = true;
      this.labelFunction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.labelFunction.ForeColor = SystemColors.HotTrack;
      this.labelFunction.Location = new Point(165, 57);
      this.labelFunction.Name = "labelFunction";
      this.labelFunction.Size = new Size(53, 13);
      this.labelFunction.TabIndex = 183;
      this.labelFunction.Text = "> UNDEF";
      // 
      // numericUpDownThreshold
      // 
      this.numericUpDownThreshold.DecimalPlaces = 5;
      this.numericUpDownThreshold.Location = new Point(222, 53);
      this.numericUpDownThreshold.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.numericUpDownThreshold.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
      this.numericUpDownThreshold.Name = "numericUpDownThreshold";
      this.numericUpDownThreshold.Size = new Size(120, 20);
      this.numericUpDownThreshold.TabIndex = 188;
      this.numericUpDownThreshold.TextAlign = HorizontalAlignment.Right;
      this.numericUpDownThreshold.ValueChanged += new EventHandler(this.numericUpDownThreshold_ValueChanged);
      // 
      // labelUnitThreshold
      // 
      this.labelUnitThreshold.AutoSize = true;
      this.labelUnitThreshold.Location = new Point(348, 55);
      this.labelUnitThreshold.Name = "labelUnitThreshold";
      this.labelUnitThreshold.Size = new Size(26, 13);
      this.labelUnitThreshold.TabIndex = 187;
      this.labelUnitThreshold.Text = "Unit";
      // 
      // labelThreshold
      // 
      this.labelThreshold.AutoSize = true;
      this.labelThreshold.Location = new Point(32, 55);
      this.labelThreshold.Name = "labelThreshold";
      this.labelThreshold.Size = new Size(82, 13);
      this.labelThreshold.TabIndex = 185;
      this.labelThreshold.Text = "Delta Threshold";
      // 
      // groupBoxValue
      // 
      this.groupBoxValue.Controls.Add(this.comboBoxDataType);
      this.groupBoxValue.Controls.Add(this.labelDataType);
      this.groupBoxValue.Controls.Add(this.labelThreshold);
      this.groupBoxValue.Controls.Add(this.labelUnitThreshold);
      this.groupBoxValue.Controls.Add(this.numericUpDownThreshold);
      this.groupBoxValue.Location = new Point(12, 155);
      this.groupBoxValue.Name = "groupBoxValue";
      this.groupBoxValue.Size = new Size(420, 92);
      this.groupBoxValue.TabIndex = 192;
      this.groupBoxValue.TabStop = false;
      this.groupBoxValue.Text = "Average Function";
      // 
      // comboBoxDataType
      // 
      this.comboBoxDataType.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBoxDataType.FormattingEnabled = true;
      this.comboBoxDataType.Location = new Point(222, 26);
      this.comboBoxDataType.Name = "comboBoxDataType";
      this.comboBoxDataType.Size = new Size(121, 21);
      this.comboBoxDataType.TabIndex = 198;
      this.comboBoxDataType.SelectedIndexChanged += new EventHandler(this.comboBoxDataType_SelectedIndexChanged);
      // 
      // labelDataType
      // 
      this.labelDataType.AutoSize = true;
      this.labelDataType.Location = new Point(32, 29);
      this.labelDataType.Name = "labelDataType";
      this.labelDataType.Size = new Size(57, 13);
      this.labelDataType.TabIndex = 197;
      this.labelDataType.Text = "Data Type";
      // 
      // pictureBoxTrue
      // 
      this.pictureBoxTrue.Image = Properties.Resources.ButtonTrueIcon;
      this.pictureBoxTrue.InitialImage = null;
      this.pictureBoxTrue.Location = new Point(16, 54);
      this.pictureBoxTrue.Name = "pictureBoxTrue";
      this.pictureBoxTrue.Size = new Size(16, 16);
      this.pictureBoxTrue.TabIndex = 194;
      this.pictureBoxTrue.TabStop = false;
      // 
      // errorProviderValidate
      // 
      this.errorProviderValidate.ContainerControl = this;
      // 
      // numericUpDownInputs
      // 
      this.numericUpDownInputs.Location = new Point(305, 23);
      this.numericUpDownInputs.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
      this.numericUpDownInputs.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.numericUpDownInputs.Name = "numericUpDownInputs";
      this.numericUpDownInputs.Size = new Size(38, 20);
      this.numericUpDownInputs.TabIndex = 200;
      this.numericUpDownInputs.TextAlign = HorizontalAlignment.Right;
      this.numericUpDownInputs.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.numericUpDownInputs.ValueChanged += new EventHandler(this.numericUpDownInputs_ValueChanged);
      // 
      // labelFunctionAverage
      // 
      this.labelFunctionAverage.BackColor = SystemColors.Window;
      this.labelFunctionAverage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.labelFunctionAverage.ForeColor = SystemColors.HotTrack;
      this.labelFunctionAverage.Location = new Point(38, 53);
      this.labelFunctionAverage.Name = "labelFunctionAverage";
      this.labelFunctionAverage.Size = new Size(121, 21);
      this.labelFunctionAverage.TabIndex = 201;
      this.labelFunctionAverage.Text = "|  input - AVG[ inputs ]  |";
      this.labelFunctionAverage.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // labelInputs
      // 
      this.labelInputs.AutoSize = true;
      this.labelInputs.Location = new Point(36, 25);
      this.labelInputs.Name = "labelInputs";
      this.labelInputs.Size = new Size(128, 13);
      this.labelInputs.TabIndex = 201;
      this.labelInputs.Text = "Function Inputs / Outputs";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.labelInputs);
      this.groupBox1.Controls.Add(this.numericUpDownInputs);
      this.groupBox1.Location = new Point(12, 89);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(420, 60);
      this.groupBox1.TabIndex = 202;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Input Variables";
      // 
      // ProcessMatrixDeltaAverageForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(444, 299);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.labelFunctionAverage);
      this.Controls.Add(this.pictureBoxTrue);
      this.Controls.Add(this.groupBoxValue);
      this.Controls.Add(this.labelFunction);
      this.Controls.Add(this.labelDescription);
      this.Controls.Add(this.textBoxLabel);
      this.Controls.Add(this.buttonShowHelp);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonApply);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Name = "ProcessMatrixDeltaAverageForm";
      this.Text = "ProcessMatrixDeltaAverageForm";
      this.FormClosed += new FormClosedEventHandler(this.ProcessMatrixDeltaAverageForm_FormClosed);
      ((ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
      this.groupBoxValue.ResumeLayout(false);
      this.groupBoxValue.PerformLayout();
      ((ISupportInitialize)(this.pictureBoxTrue)).EndInit();
      ((ISupportInitialize)(this.errorProviderValidate)).EndInit();
      ((ISupportInitialize)(this.numericUpDownInputs)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// groupBoxValue holds the type and threshold controls, which readData disables while no input
    /// is defined.
    /// </summary>
    private Button buttonCancel;
    private Button buttonApply;
    private Button buttonShowHelp;
    private TextBox textBoxLabel;
    private Label labelDescription;
    private Label labelFunction;
    private NumericUpDown numericUpDownThreshold;
    private Label labelUnitThreshold;
    private Label labelThreshold;
    private GroupBox groupBoxValue;
    private PictureBox pictureBoxTrue;
    private ComboBox comboBoxDataType;
    private Label labelDataType;
    private ErrorProvider errorProviderValidate;
    private Label labelFunctionAverage;
    private NumericUpDown numericUpDownInputs;
    private Label labelInputs;
    private GroupBox groupBox1;

    #endregion
  }
}
