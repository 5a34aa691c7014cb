/*
 * Edits a process node that has one input variable and an optional output variable, with a data
 * type and a delta threshold as its settings. The constructor loads the node's stored params and
 * connected variables into the controls through readData. Type picks from the combo are checked
 * again in updateDataType. Apply records a project command and writes the controls back through
 * writeData. Cancel and Apply both drop the node reference before closing, and closing clears the
 * other fields.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.DataForms
{
  public partial class ProcessCopyForm : Form
  {
    public ProcessCopyForm(ProjectManager project, GraphNodeProcessControlData data)
    {
      InitializeComponent();

      _project = project;
      _data = data;

      // With a null node the controls keep their designer defaults and the flags stay at "input
      // undefined".
      if (_data != null) readData();
    }

    private void readData()
    {
      int decPlaces = 0;
      textBoxLabel.Text = _data.Label;
      this.Text = _data.Label + " " + _data.ShortDescription;

      _data.Function.PopulateInterfacesCombo(comboBoxDataType);
      // A stored type is the first choice; it is then reconciled with each connected variable
      // below.
      if (_data.Params.ContainsValue("PROCESS.PRM.TYPE"))
      {
        _selectedDataType = _project.PointModel.GetPointType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
      }

      _variable1 = _data.Node.GetInputNodeVariable(0);
      _variable2 = _data.Node.GetOutputNodeVariable(1);

      if (_variable1 != null)
      {
        _inputUndef = false;
        labelFunctionVariable1.Text = _variable1.Label;
        if (decPlaces < _variable1.ValueDecimalPlaces) decPlaces = _variable1.ValueDecimalPlaces;
        // Keep the chosen type if the variable converts to it. Switch to the variable's type if
        // only the reverse conversion works. Otherwise clear the choice so an error can be shown
        // later.
        if (_selectedDataType == null)
        {
          _selectedDataType = _variable1.DataType;
        }
        else if (_selectedDataType != _variable1.DataType)
        {
          if (_variable1.DataType.IsConvertibleTo(_selectedDataType))
          {
            // ok proceed
          }
          else if(_selectedDataType.IsConvertibleTo(_variable1.DataType))
          {
            _selectedDataType = _variable1.DataType;
          }
          else
          {
            _selectedDataType = null;
          }
        }
      }
      else _inputError = true;

      if (_variable2 != null)
      {
        labelCopy.Text = Properties.Resources.CopyTo;
        labelVariable2.Text = _variable2.Label;
        if (decPlaces < _variable2.ValueDecimalPlaces) decPlaces = _variable2.ValueDecimalPlaces;
        if (_selectedDataType == null)
        {
          // The output's type is adopted only when there is no input; if an input exists but its
          // type was rejected, the choice stays empty.
          if (_variable1 == null) _selectedDataType = _variable2.DataType;
        }
        else if (_selectedDataType != _variable2.DataType)
        {
          if (_variable2.DataType.IsConvertibleTo(_selectedDataType))
          {
            // ok proceed
          }
          else if (_selectedDataType.IsConvertibleTo(_variable2.DataType))
          {
            _selectedDataType = _variable2.DataType;
          }
          else
          {
            _selectedDataType = null;
          }
        }
      }
      else labelCopy.Text = Properties.Resources.NoCopy;

      // _inputUndef is cleared only when input 0 exists, so without an input the whole trigger
      // group is disabled.
      groupBoxValue.Enabled = (_inputUndef == false);
      if (_variable1 != null) labelDeltaUnit.Text = _variable1.ValueUnit;

      if (_selectedDataType != null)
      {
        comboBoxDataType.SelectedItem = _selectedDataType;
        if(_selectedDataType.IsFloating)
        {
          // Floating types get five decimals; otherwise the larger decimal count of the two
          // variables is used, e.g. 1 and 2 gives 2.
          numericUpDownDelta.DecimalPlaces = 5;
        }
        else
        {
          numericUpDownDelta.DecimalPlaces = decPlaces;
        }
      }
      else
      {
        // Clearing the flag lets the next combo selection through. When a type is selected, the
        // change raised by setting SelectedItem consumes the flag instead.
        _ignoreTypeChange = false;
        // Select type error
        numericUpDownDelta.DecimalPlaces = decPlaces;
        // True only when input 0 exists, because both flags change together with it.
        if ((_inputError == false) && (_inputUndef == false))
        {
          errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
        }
      }

      // Setting Value raises ValueChanged, which refreshes the function label; the explicit call
      // below also covers the case where no value is stored.
      if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
      {
        numericUpDownDelta.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
      }

      // update
      updateFunctionLabel();
    }

    private void updateDataType()
    {
      if (_selectedDataType != null)
      {
        int decPlaces = 0;
        if (_variable1 != null)
        {
          if (_variable1.ValueDecimalPlaces > decPlaces) decPlaces = _variable1.ValueDecimalPlaces;
          // Only the input is checked against the new type; with no input, any chosen type is
          // flagged.
          if (_variable1.DataType.IsConvertibleTo(_selectedDataType) == false)
          {
            // Select type error
            errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
          }
          else
          {
            errorProviderValidate.SetError(comboBoxDataType, null);
          }
        }
        else
        {
          // Select type error
          errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
        }

        if (_selectedDataType.IsFloating)
        {
          numericUpDownDelta.DecimalPlaces = 5;
        }
        else
        {
          numericUpDownDelta.DecimalPlaces = decPlaces;
        }
      }
    }

    private void writeData()
    {
      _data.SetViewerLabel(textBoxLabel.Text);
      // Without a valid input the process is disabled and the viewer shows UNDEF or ERROR; the
      // stored type and threshold are left unchanged.
      if (_inputUndef)
      {
        // Inputs undefined
        _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
        _data.SetViewerControlLine2("UNDEF");
      }
      else if (_inputError)
      {
        // Input error
        _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
        _data.SetViewerControlLine2("ERROR");
      }
      else
      {
        _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
        _data.SetViewerControlLine2("Δ" + numericUpDownDelta.Value.ToString());
        if(_selectedDataType != null)
        {
          _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
        }
        else
        {
          _data.Params.SetValue("PROCESS.PRM.TYPE", null);
        }
        _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownDelta.Value);
      }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      _data = null;
      Close();
    }

    private void buttonApply_Click(object sender, EventArgs e)
    {
      if (_data != null)
      {
        _project.IsModified = true;
        _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);
        writeData();
        // Clearing _data means a repeated Apply only closes the form.
        _data = null;
      }
      Close();
    }

    private void ProcessCopyForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (_project != null) _project = null;
      _data = null;
      _variable1 = null;
      _variable2 = null;
      _selectedDataType = null;
    }
    
    private void numericUpDownDelta_ValueChanged(object sender, EventArgs e)
    {
      updateFunctionLabel();
    }

    private void updateFunctionLabel()
    {
      StringBuilder function = new StringBuilder();
      // The text is the delta sign followed by the value, plus the unit label's text when it is
      // not null.
      function.Append("Δ" + numericUpDownDelta.Value.ToString());
      if (labelDeltaUnit.Text != null)
      {
        function.Append(" " + labelDeltaUnit.Text);
      }
      labelFunction.Text = function.ToString();
    }

    private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The first change after loading is ignored, so selecting the stored type in readData does
      // not re-run updateDataType.
      if (_ignoreTypeChange)
      {
        _ignoreTypeChange = false;
        return;
      }

      ComboBox cb = (ComboBox)sender;
      // With no item selected the type becomes empty, and updateDataType then changes neither the
      // error nor the decimals.
      if (cb.SelectedIndex == -1)
      {
        _selectedDataType = null;
      }
      else
      {
        _selectedDataType = (PointDataType)cb.SelectedItem;
      }

      updateDataType();
    }

    private void textBoxLabel_Leave(object sender, EventArgs e)
    {
      TextBox tb = (TextBox)sender;
      // The label is made XML-safe first. If that label is already assigned elsewhere, the box
      // reverts to the node's current label, or is cleared when there is no node.
      string label = DataHelper.SafeXMLString(tb.Text);
      if (_project.IsNotAssignedDataLabel(label) == false)
      {
        tb.Text = (_data != null) ? _data.Label : string.Empty;
      }
      else
      {
        tb.Text = label;
      }
    }

    private void buttonShowHelp_Click(object sender, EventArgs e)
    {
      if (_project.HelpFilePath != null)
      {
        // Help opens only when the project has a help file path, and it goes to a fixed topic id.
        Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1405");
      }
    }

    private ProjectManager _project;
    private GraphNodeProcessControlData _data;

    private PointDataType _selectedDataType;

    private PointVariable _variable1;
    private PointVariable _variable2;
    /// <summary>
    /// Starts true and is cleared only when input 0 exists; _inputError is set only when that input
    /// is missing.
    /// </summary>
    private bool _inputUndef = true;
    private bool _inputError = false;
    private bool _ignoreTypeChange = true;
  }
}
