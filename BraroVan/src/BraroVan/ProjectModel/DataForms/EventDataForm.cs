/*
 * Edits one event-control node in a dialog: the constructor fills the controls from the node's
 * parameters and references, the user edits them, and Apply writes everything back. Six operator
 * pages each pair an OperatorConnectionControl with a filter combo and an enable toggle, wrapped
 * in an OperatorGroup. The shared input and output buttons at the sides always show the state of
 * whichever page is selected, tracked by _selectOperatorIdx and _selectOperatorCtrl. Input and
 * output counts set how many buttons are visible and where they sit. The form subscribes to
 * profile updates in the constructor and unsubscribes on Apply, Cancel or close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BraroVan.Properties;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.DataForms.DataControls;
using BraroVan.ProjectModel.Admins;

namespace BraroVan.ProjectModel.DataForms {
  public partial class EventDataForm : Form {
    /// <summary>
    /// Set to null by Apply and Cancel, so FormClosed can tell whether the profile-update handler
    /// still needs removing.
    /// </summary>
    private ProjectManager _project = null;
    private GraphNodeEventControlData _data = null;
    /// <summary>
    /// The profile referenced when the form opened; writeData compares against it so an unchanged
    /// selection does not rebuild the reference.
    /// </summary>
    private UserProfile _profile = null;
    /// <summary>
    /// Index i of these lists is pad i; the loops in readOperator and writeOperator use Count (4
    /// inputs) for bit positions, not the visible count.
    /// </summary>
    private List<Button> _inputCtrls = null;
    private List<Button> _outputCtrls = null;
    private List<OperatorGroup> _operatorGroups = null;
    private OperatorConnectionControl _selectOperatorCtrl = null;
    /// <summary>
    /// Layout constants for changeConnections: top and height of the pad area, and the height of
    /// one pad group box.
    /// </summary>
    private int PANEL_Y = 78;
    private int PANEL_H = 216;
    private int INPUT_CTRL_H = 34;
    private int OUTPUT_CTRL_H = 34;

    /// <summary>
    /// Visible pad counts, kept in 1..4 for inputs and 1..6 for outputs by the add and remove
    /// buttons.
    /// </summary>
    private int _inputs = 1;
    private int _outputs = 1;
    /// <summary>
    /// -1 means the selected operator has no output pad chosen.
    /// </summary>
    private int _selectOutputIdx = -1;
    private int _selectOperatorIdx = -1;
    /// <summary>
    /// Indexed by operator: _labels feeds labelOperator, and _ops is the tab caption of an enabled
    /// page, while disabled pages show "X".
    /// </summary>
    private string[] _labels = new string[] { "S1", "S2", "S3", "S4", "S5", "S6" };
    private string[] _ops = new string[] { "1", "2", "3", "4", "5", "6" };

    /// <summary>
    /// The three helper lists must be built before readData, because readData calls
    /// changeConnections and readOperator, which walk them.
    /// </summary>
    public EventDataForm(ProjectManager project, GraphNodeEventControlData data) {
      InitializeComponent();

      buttonInput1.ImageList = project.DataIcons;
      buttonInput1.ImageKey = "IGNORE";
      buttonInput2.ImageList = project.DataIcons;
      buttonInput2.ImageKey = "IGNORE";
      buttonInput3.ImageList = project.DataIcons;
      buttonInput3.ImageKey = "IGNORE";
      buttonInput4.ImageList = project.DataIcons;
      buttonInput4.ImageKey = "IGNORE";

      buttonOutput1.ImageList = project.DataIcons;
      buttonOutput1.ImageKey = "IGNORE";
      buttonOutput2.ImageList = project.DataIcons;
      buttonOutput2.ImageKey = "IGNORE";
      buttonOutput3.ImageList = project.DataIcons;
      buttonOutput3.ImageKey = "IGNORE";
      buttonOutput4.ImageList = project.DataIcons;
      buttonOutput4.ImageKey = "IGNORE";
      buttonOutput5.ImageList = project.DataIcons;
      buttonOutput5.ImageKey = "IGNORE";
      buttonOutput6.ImageList = project.DataIcons;
      buttonOutput6.ImageKey = "IGNORE";

      buttonAddInput.ImageList = project.DataIcons;
      buttonAddInput.ImageKey = "PLUS";
      buttonRemoveInput.ImageList = project.DataIcons;
      buttonRemoveInput.ImageKey = "MINUS";
      buttonAddOutput.ImageList = project.DataIcons;
      buttonAddOutput.ImageKey = "PLUS";
      buttonRemoveOutput.ImageList = project.DataIcons;
      buttonRemoveOutput.ImageKey = "MINUS";
      buttonNextPage.ImageList = project.DataIcons;
      buttonNextPage.ImageKey = "NEXT";
      buttonPrevPage.ImageList = project.DataIcons;
      buttonPrevPage.ImageKey = "PREV";

      checkBoxEnable1.ImageList = project.DataIcons;
      checkBoxEnable1.ImageKey = "DISABLE";
      checkBoxEnable2.ImageList = project.DataIcons;
      checkBoxEnable2.ImageKey = "DISABLE";
      checkBoxEnable3.ImageList = project.DataIcons;
      checkBoxEnable3.ImageKey = "DISABLE";
      checkBoxEnable4.ImageList = project.DataIcons;
      checkBoxEnable4.ImageKey = "DISABLE";
      checkBoxEnable5.ImageList = project.DataIcons;
      checkBoxEnable5.ImageKey = "DISABLE";
      checkBoxEnable6.ImageList = project.DataIcons;
      checkBoxEnable6.ImageKey = "DISABLE";

      _inputCtrls = new List<Button>();
      _inputCtrls.Add(buttonInput1);
      _inputCtrls.Add(buttonInput2);
      _inputCtrls.Add(buttonInput3);
      _inputCtrls.Add(buttonInput4);
      _outputCtrls = new List<Button>();
      _outputCtrls.Add(buttonOutput1);
      _outputCtrls.Add(buttonOutput2);
      _outputCtrls.Add(buttonOutput3);
      _outputCtrls.Add(buttonOutput4);
      _outputCtrls.Add(buttonOutput5);
      _outputCtrls.Add(buttonOutput6);

      _operatorGroups = new List<OperatorGroup>();
      // Group i must match tab page i, since page indices, _data.Operators indices and group
      // indices are used interchangeably.
      _operatorGroups.Add(new OperatorGroup(operatorConnectionControl1, comboBoxFilter1, checkBoxEnable1));
      _operatorGroups.Add(new OperatorGroup(operatorConnectionControl2, comboBoxFilter2, checkBoxEnable2));
      _operatorGroups.Add(new OperatorGroup(operatorConnectionControl3, comboBoxFilter3, checkBoxEnable3));
      _operatorGroups.Add(new OperatorGroup(operatorConnectionControl4, comboBoxFilter4, checkBoxEnable4));
      _operatorGroups.Add(new OperatorGroup(operatorConnectionControl5, comboBoxFilter5, checkBoxEnable5));
      _operatorGroups.Add(new OperatorGroup(operatorConnectionControl6, comboBoxFilter6, checkBoxEnable6));
            
      _project = project;
      _data = data;

      // populate controls and set default values
      _project.ApplicationModel.PopulateRunGroupCombo(comboBoxRunGroup);
      _project.RtuModel.PopulateEventFilterCombo(comboBoxFilter1);
      _project.RtuModel.PopulateEventFilterCombo(comboBoxFilter2);
      _project.RtuModel.PopulateEventFilterCombo(comboBoxFilter3);
      _project.RtuModel.PopulateEventFilterCombo(comboBoxFilter4);
      _project.RtuModel.PopulateEventFilterCombo(comboBoxFilter5);
      _project.RtuModel.PopulateEventFilterCombo(comboBoxFilter6);
      _project.RtuModel.PopulateEventNotificationCombo(comboBoxNotification);
      // Unsubscribed again in buttonApply_Click, buttonCancel_Click and EventDataForm_FormClosed.
      _project.AdminModel.ProfilesUpdateEvent += new UserProfileUpdateEventHandler(profiles_UpdateEvent);
      _project.AdminModel.PopulateProfilesComboBox(comboBoxNotificationProfile);
      
      // During readData _selectOperatorIdx is still -1, so the Checked changes made by
      // readOperator pass through changeEnable without touching the shared buttons.
      readData();
      _selectOperatorCtrl = operatorConnectionControl1;
      _selectOperatorIdx = 0;
      // Only after the first page is selected can changePage paint the pad buttons for operator 1.
      changePage();
    }
        
    #region Event handlers
    /// <summary>
    /// Repopulates the profile combo when the profile list changes, then restores the previous
    /// selection by object reference.
    /// </summary>
    private void profiles_UpdateEvent(object sender, EventArgs e) {
      object selected = comboBoxNotificationProfile.SelectedItem;
      comboBoxNotificationProfile.Items.Clear();
      _project.AdminModel.PopulateProfilesComboBox(comboBoxNotificationProfile);
      comboBoxNotificationProfile.SelectedItem = selected;
    }
    #endregion

    #region Methods
    private void readData() {
      textBoxLabel.Text = _data.Label;
      Text = _data.Label + " " + _data.ShortDescription;
      // Both info lines are cleared when their parameter is absent, so values from an earlier edit
      // do not linger.
      if (_data.Params.ContainsValue("INFO1")) {
        textBoxLabelLine1.Text = _data.Params.GetValue("INFO1");
      } else {
        textBoxLabelLine1.Text = null;
      }
      if (_data.Params.ContainsValue("INFO2")) {
        textBoxLabelLine2.Text = _data.Params.GetValue("INFO2");
      } else {
        textBoxLabelLine2.Text = null;
      }
      // Counts must be read before changeConnections so the visible pads and each operator control
      // match the stored node.
      _inputs = _data.Params.GetValueS32("IN.PADS");
      _outputs = _data.Params.GetValueS32("OUT.PADS");
      changeConnections();
      // The control's range is 0 to 65535, so the stored time must fall within it.
      numericUpDownHoldoffTime.Value = _data.Params.GetValueU32("EV.CTRL.TIME");
      // Builds the notification combo index as bit flags: SMS adds 1, and HTTP adds 4 or else
      // email adds 2. With SMS and email set and HTTP clear, sel is 3; email is not read when HTTP
      // is set.
      int sel = 0;
      if (_data.Params.GetValueBoolean("EV.CTRL.FLG.SMS")) sel++;
      if (_data.Params.GetValueBoolean("EV.CTRL.FLG.HTTP")) {
        sel += 4;
      } else if (_data.Params.GetValueBoolean("EV.CTRL.FLG.EMAIL")) {
        sel += 2;
      }
      // Setting the index raises comboBoxNotification_SelectedIndexChanged. When sel is above 0
      // and no profile is selected yet, that handler picks the last profile, and the stored
      // reference below then replaces that choice.
      comboBoxNotification.SelectedIndex = sel;
      if (_data.References.ContainsRefId("XREF_PROFILE")) {
        ReferenceUserProfileData profileRef = (ReferenceUserProfileData)_data.References.GetRefIdDataSource("XREF_PROFILE");
        if (profileRef != null) {
          UserProfile profile = profileRef.Profile;
          if (profile != null) {
            _profile = profile;
            comboBoxNotificationProfile.SelectedItem = profile;
          }
        }
      }
      checkBoxSyslog.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.SD");
      // readOperator runs later and sets this box again from each enabled operator, so the last
      // enabled operator's flag is what stays.
      checkBoxAck.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.ACK");
      comboBoxRunGroup.SelectedItem = _data.RunGroup;
      for (int i = 0; i < _operatorGroups.Count; i++) {
        readOperator(i);
      }
    }

    /// <summary>
    /// Copies operator idx's stored parameters into its page controls and its
    /// OperatorConnectionControl.
    /// </summary>
    private void readOperator(int idx) {
      EventOperatorData opData = _data.Operators[idx];
      OperatorGroup opGroup = _operatorGroups[idx];
      bool enabled = opData.GetParamBoolean(".FLG.ENABLE");
      if (enabled) {
        // The stored filter value is used directly as the combo index.
        opGroup.FilterControl.SelectedIndex = opData.GetParamS32(".FILTER");
        tabControlOperators.TabPages[idx].Text = _ops[idx];
        opGroup.EnableControl.Checked = true;
        opGroup.EnableControl.ImageKey = "ENABLE";
        opGroup.OperatorControl.SetEnable(true);
        checkBoxAck.Checked = opData.GetParamBoolean(".FLG.ACK");
        if (_outputCtrls != null) {
          int outputIdx = -1;
          if (opData.ContainsValue(".OUT.PAD")) {
            // Without a stored output pad, -1 is passed, which leaves no output selected.
            outputIdx = opData.GetParamS32(".OUT.PAD");
          }
          opGroup.OperatorControl.SelectOutputConnection(outputIdx);
        }
        if (_inputCtrls != null) {
          // Decodes each input pad from two bit fields: a bit clear in .MSK means ignore (state
          // 0), and a set bit takes .EQU to choose false (1) or true (2). With mask 3 and equ 1,
          // pad 0 is true, pad 1 is false, and pads 2 and 3 are ignored.
          uint mask = opData.GetParamU32(".MSK");
          uint value = opData.GetParamU32(".EQU");
          uint bit = 1;
          for (int i = 0; i < _inputCtrls.Count; i++) {
            if ((mask & bit) != 0) {
              if ((value & bit) != 0) {
                opGroup.OperatorControl.SetInputState(i, 2);
              } else {
                opGroup.OperatorControl.SetInputState(i, 1);
              }
            } else {
              opGroup.OperatorControl.SetInputState(i, 0);
            }
            bit <<= 1;
          }
        }
      } else {
        opGroup.EnableControl.Checked = false;
        opGroup.EnableControl.ImageKey = "DISABLE";
        opGroup.OperatorControl.SetEnable(false);
        tabControlOperators.TabPages[idx].Text = "X";
        // A disabled operator shows no filter choice; enableOperator later resets it to the first
        // entry.
        opGroup.FilterControl.SelectedIndex = -1;
      }
    }

    /// <summary>
    /// Writes every control back into _data, then runs writeOperator for each operator.
    /// buttonApply_Click calls it once, before it drops _data.
    /// </summary>
    private void writeData() {
      // SetViewerControl receives the counts and label texts first, so the title refreshed on the
      // next line shows the new label.
      _data.SetViewerControl(_inputs, _outputs, textBoxLabel.Text, textBoxLabelLine1.Text, textBoxLabelLine2.Text);
      Text = _data.Label + " " + _data.ShortDescription;

      _data.Params.SetValueBoolean("EV.CTRL.FLG.ENABLE", true);
      _data.Params.SetValueS32("IN.PADS", _inputs);
      _data.Params.SetValueS32("OUT.PADS", _outputs);
      _data.Params.SetValue("INFO1", textBoxLabelLine1.Text);
      _data.Params.SetValue("INFO2", textBoxLabelLine2.Text);
      _data.Params.SetValueU32("EV.CTRL.TIME", (uint)numericUpDownHoldoffTime.Value);
      // Splits the notification index back into the same bits readData combined, for example 3
      // into SMS and email on and HTTP off. No selection counts as 0, which clears all three.
      int sel = comboBoxNotification.SelectedIndex;
      if (sel == -1) sel = 0;
      _data.Params.SetValueBoolean("EV.CTRL.FLG.SMS", (sel & 0x01) != 0);
      _data.Params.SetValueBoolean("EV.CTRL.FLG.EMAIL", (sel & 0x02) != 0);
      _data.Params.SetValueBoolean("EV.CTRL.FLG.HTTP", (sel & 0x04) != 0);
      if (comboBoxNotificationProfile.SelectedItem != null) {
        UserProfile profile = (UserProfile)comboBoxNotificationProfile.SelectedItem;
        // The reference is rebuilt only when the chosen profile differs from the one loaded. The
        // old XREF_PROFILE entry is removed first so the node holds one profile reference.
        if ((profile != null) && (profile != _profile)) {
          _data.References.RemoveRefId("XREF_PROFILE");
          ProjectDataReference refData = new ProjectDataReference(_project, "XREF_PROFILE", profile.Data, _data);
          _project.AddReference(refData);
        }
      } else if (_profile != null) {
        _data.References.RemoveRefId("XREF_PROFILE");
      }
      _data.Params.SetValueBoolean("EV.CTRL.FLG.ACK", checkBoxAck.Checked);
      _data.Params.SetValueBoolean("EV.CTRL.FLG.SD", checkBoxSyslog.Checked);
            
      // do run mode
      if (comboBoxRunGroup.SelectedIndex != -1) {
        ApplicationRunGroup runGroup = (ApplicationRunGroup)comboBoxRunGroup.SelectedItem;
        if (_data.RunGroup == null) {
          _data.RunGroup = runGroup;
          _data.RunGroup.AddRunData(_data);
          _data.Params.SetValueS32("RUN.GROUP", _data.RunGroup.Id);
        } else if (_data.RunGroup != runGroup) {
          _data.RunGroup.RemoveRunData(_data);
          _data.RunGroup = runGroup;
          _data.RunGroup.AddRunData(_data);
          _data.Params.SetValueS32("RUN.GROUP", _data.RunGroup.Id);
        }
      } else {      
        // set default run group
        if (_data.RunGroup == null) {
          ApplicationRunGroup runGroup = (ApplicationRunGroup)comboBoxRunGroup.Items[0];
          if (runGroup != null) {
            _data.RunGroup = runGroup;
            _data.RunGroup.AddRunData(_data);
            _data.Params.SetValueS32("RUN.GROUP", _data.RunGroup.Id);
          }
        }
      }
      // One flag per input pad, on when the pad is visible: with _inputs = 2, flags 0 and 1 are
      // true and flags 2 and 3 are false.
      _data.Params.SetValueBoolean("EV.CTRL.FLG.0.ENABLE", (_inputs >= 1));
      _data.Params.SetValueBoolean("EV.CTRL.FLG.1.ENABLE", (_inputs >= 2));
      _data.Params.SetValueBoolean("EV.CTRL.FLG.2.ENABLE", (_inputs >= 3));
      _data.Params.SetValueBoolean("EV.CTRL.FLG.3.ENABLE", (_inputs >= 4));
      for (int i = 0; i < _operatorGroups.Count; i++) {
        writeOperator(i);
      }
    }

    /// <summary>
    /// Mirrors readOperator: writes the enable flag, then either the full settings of an enabled
    /// operator or zeroed flags and masks for a disabled one.
    /// </summary>
    private void writeOperator(int idx) {
      EventOperatorData opData = _data.Operators[idx];
      OperatorGroup opGroup = _operatorGroups[idx];
      bool enabled = opGroup.OperatorControl.IsEnabled;
      opData.SetParam(".FLG.ENABLE", DataHelper.ParamBoolean(enabled));
      if (enabled) {
        opData.SetParamS32(".FILTER", opGroup.FilterControl.SelectedIndex);
        // The ack checkbox belongs to the whole form, so every enabled operator receives the same
        // .FLG.ACK value.
        if (checkBoxAck.Checked) {
          opData.SetParamBoolean(".FLG.ACK", true);
        } else {
          opData.SetParamBoolean(".FLG.ACK", false);
        }
        if (_outputCtrls != null) {
          int connection = opGroup.OperatorControl.GetOutputConnection();
          opData.SetParamS32(".OUT.PAD", connection);
        }
        if (_inputCtrls != null) {
          // Encodes input states as readOperator decodes them: state 2 sets the bit in both mask
          // and value, state 1 sets it only in the mask, and 0 leaves both clear. States [2,1,0,0]
          // give mask 3 and value 1. All four pads are encoded, including hidden ones.
          uint mask = 0;
          uint value = 0;
          uint bit = 1;
          for (int i = 0; i < _inputCtrls.Count; i++) {
            int inputState = opGroup.OperatorControl.GetInputState(i);
            switch (inputState) {
              case 2:
                mask |= bit;
                value |= bit;
                break;
              case 1:
                mask |= bit;
                break;
              default:
                break;
            }
            bit <<= 1;
          }
          opData.SetParamU8Hex(".MSK", mask);
          opData.SetParamU8Hex(".EQU", value);
        }
      } else {
        opData.SetParamBoolean(".FLG.ACK", false);
        opData.SetParamBoolean(".FLG.MAN", false);
        opData.SetParamBoolean(".FLG.TMR", false);
        opData.SetParamBoolean(".FLG.AUTO", false);
        opData.SetParamU8Hex(".MSK", 0);
        opData.SetParamU8Hex(".EQU", 0);
      }
    }

    /// <summary>
    /// Reacts only when the toggled checkbox belongs to the selected page. Programmatic Checked
    /// changes on other pages, such as those made by readOperator, therefore leave the shared pad
    /// buttons alone.
    /// </summary>
    private void changeEnable(int idx, CheckBox ctrl) {
      if (_selectOperatorIdx == idx) {
        if (ctrl.Checked) {
          ctrl.ImageKey = "ENABLE";
          enableOperator();
        } else {
          ctrl.ImageKey = "DISABLE";
          disableOperator();
        }
      }
    }

    /// <summary>
    /// Repaints the shared input and output buttons and the page's combo and label enable state for
    /// the selected operator. It needs _selectOperatorIdx to be a valid index into _labels.
    /// </summary>
    private void changePage() {
      if (_selectOperatorCtrl != null) {
        labelOperator.Text = _labels[_selectOperatorIdx];
        if (_selectOperatorCtrl.IsEnabled) {
          // Taking the output from the operator control keeps _selectOutputIdx in step after a
          // page switch.
          _selectOutputIdx = _selectOperatorCtrl.GetOutputConnection();
          updateInputButtons(true);
          updateOutputButtons();
          // Uses the tab control's SelectedIndex, which equals _selectOperatorIdx after a page
          // change.
          foreach (Control ctrl in tabControlOperators.TabPages[tabControlOperators.SelectedIndex].Controls) {
            if (ctrl is ComboBox || ctrl is Label) {
              ctrl.Enabled = true;
            }
          }
        } else {
          _selectOutputIdx = -1;
          updateInputButtons(false);
          updateOutputButtons();
          foreach (Control ctrl in tabControlOperators.TabPages[tabControlOperators.SelectedIndex].Controls) {
            if (ctrl is ComboBox || ctrl is Label) {
              ctrl.Enabled = false;
            }
          }
        }
      }
    }

    /// <summary>
    /// Clicking the chosen output again clears it to -1, and clicking another output moves the
    /// choice there. A disabled operator is enabled first, through its checkbox handler.
    /// </summary>
    private void changeOutput(int idx) {
      if (_selectOperatorCtrl != null) {
        if (_selectOutputIdx != idx) {
          _selectOutputIdx = idx;
        } else {
          _selectOutputIdx = -1;
        }
        if (!_selectOperatorCtrl.IsEnabled) {
          _operatorGroups[_selectOperatorIdx].EnableControl.Checked = true;
        }
        _selectOperatorCtrl.SelectOutputConnection(_selectOutputIdx);
        updateOutputButtons();
      }
    }

    /// <summary>
    /// Passes the pad counts to every operator control, then spaces the visible pad groups evenly.
    /// The gap is h = round(PANEL_H / (n + 1)), and the first box is centred one gap below PANEL_Y.
    /// For 2 inputs, h = (216 + 1) / 3 = 72 and y = 78 + 72 - 17 = 133, then 205.
    /// </summary>
    private void changeConnections() {
      if (_operatorGroups != null) {
        foreach (OperatorGroup group in _operatorGroups) {
          group.OperatorControl.SetConnections(_inputs, _outputs);
        }
      }
      if (_inputCtrls != null) {
        int i = 0;
        int h = (PANEL_H + ((_inputs + 1) / 2)) / (_inputs + 1);
        int y = PANEL_Y + h - ((INPUT_CTRL_H + 1) / 2);
        foreach (Button button in _inputCtrls) {
          if (i < _inputs) {
            // Moves the enclosing group box, overriding the designer's Top values.
            button.Parent.Top = y;
            button.Parent.Visible = true;
            y += h;
          } else {
            button.Parent.Visible = false;
            // A hidden pad is reset to IGNORE so it does not show a stale state when it is shown
            // again.
            button.ImageKey = "IGNORE";
          }
          i++;
        }
      }
      if (_outputCtrls != null) {
        int i = 0;
        int h = (PANEL_H + ((_outputs + 1) / 2)) / (_outputs + 1);
        int y = PANEL_Y + h - ((OUTPUT_CTRL_H + 1) / 2);
        foreach (Button button in _outputCtrls) {
          if (i < _outputs) {
            button.Parent.Top = y;
            button.Parent.Visible = true;
            y += h;
          } else {
            button.Parent.Visible = false;
            button.ImageKey = "IGNORE";
          }
          i++;
        }
      }
    }

    /// <summary>
    /// Cycles one input pad for the selected operator from IGNORE to TRUE to FALSE and back, and
    /// stores states 2, 1 and 0. Clicks on hidden pads are ignored, and a click on a disabled
    /// operator enables it first.
    /// </summary>
    private void changeInputButton(int idx, Button button) {
      if ((_selectOperatorCtrl != null) && (idx < _inputs)) {
        if (!_selectOperatorCtrl.IsEnabled) {
          // Setting Checked raises the page checkbox handler, which runs enableOperator and resets
          // the filter to its first entry.
          _operatorGroups[_selectOperatorIdx].EnableControl.Checked = true;
        }
        if (button.ImageKey == "TRUE") {
          button.ImageKey = "FALSE";
          _selectOperatorCtrl.SetInputState(idx, 1);
        } else if (button.ImageKey == "FALSE") {
          button.ImageKey = "IGNORE";
          _selectOperatorCtrl.SetInputState(idx, 0);
        } else {
          button.ImageKey = "TRUE";
          _selectOperatorCtrl.SetInputState(idx, 2);
        }
      }
    }

    /// <summary>
    /// Shows the selected operator's input states on the shared buttons, or all IGNORE when the
    /// enable argument is false.
    /// </summary>
    private void updateInputButtons(bool enable) {
      if ((_inputCtrls != null) && (_selectOperatorCtrl != null)) {
        int i = 0;
        foreach (Button button in _inputCtrls) {
          if (enable) {
            int key = _selectOperatorCtrl.GetInputState(i);
            if (key == 1) {
              button.ImageKey = "FALSE";
            } else if (key == 2) {
              button.ImageKey = "TRUE";
            } else {
              button.ImageKey = "IGNORE";
            }
          } else {
            button.ImageKey = "IGNORE";
          }
          i++;
        }
      }
    }

    /// <summary>
    /// At most one output button shows OUT, the one at _selectOutputIdx; with -1 all show IGNORE.
    /// </summary>
    private void updateOutputButtons() {
      if (_outputCtrls != null) {
        int i = 0;
        foreach (Button button in _outputCtrls) {
          if (i != _selectOutputIdx) {
            button.ImageKey = "IGNORE";
          } else {
            button.ImageKey = "OUT";
          }
          i++;
        }
      }
    }

    private void enableOperator() {
      // The filter is reset to the first entry even when the operator is already enabled; the rest
      // runs only on a real change from disabled to enabled.
      _operatorGroups[_selectOperatorIdx].FilterControl.SelectedIndex = 0;
      if ((_selectOperatorCtrl != null) && (!_selectOperatorCtrl.IsEnabled)) {
        tabControlOperators.TabPages[_selectOperatorIdx].Text = _ops[_selectOperatorIdx];
        foreach (Control ctrl in tabControlOperators.TabPages[tabControlOperators.SelectedIndex].Controls) {
          if (ctrl is ComboBox || ctrl is Label) {
            ctrl.Enabled = true;
          }
        }
        _selectOperatorCtrl.SetEnable(true);
      }
    }

    private void disableOperator() {
      // Clears the filter first, then resets the page caption, controls, shared buttons and chosen
      // output only if the operator was enabled.
      _operatorGroups[_selectOperatorIdx].FilterControl.SelectedIndex = -1;
      if ((_selectOperatorCtrl != null) && (_selectOperatorCtrl.IsEnabled)) {
        _selectOutputIdx = -1;
        tabControlOperators.TabPages[_selectOperatorIdx].Text = "X";
        foreach (Control ctrl in tabControlOperators.TabPages[tabControlOperators.SelectedIndex].Controls) {
          if (ctrl is ComboBox || ctrl is Label) {
            ctrl.Enabled = false;
          }
        }
        foreach (Button button in _inputCtrls) {
          button.ImageKey = "IGNORE";
        }
        foreach (Button button in _outputCtrls) {
          button.ImageKey = "IGNORE";
        }
        _selectOperatorCtrl.SetEnable(false);
      }
    }
    #endregion

    #region UI Ccontrol Handlers
    private void buttonAddInput_Click(object sender, EventArgs e) {
      // Capped at the four input buttons; changeConnections then shows the new pad and updates
      // every operator control.
      if (_inputs < _inputCtrls.Count) {
        _inputs++;
        changeConnections();
      }
    }

    private void buttonRemoveInput_Click(object sender, EventArgs e) {
      // At least one input always remains.
      if (_inputs > 1) {
        _inputs--;
        changeConnections();
      }
    }

    private void buttonAddOutput_Click(object sender, EventArgs e) {
      if (_outputs < _outputCtrls.Count) {
        _outputs++;
        changeConnections();
      }
    }

    private void buttonRemoveOutput_Click(object sender, EventArgs e) {
      if (_outputs > 1) {
        _outputs--;
        changeConnections();
      }
    }

    private void buttonInput1_Click(object sender, EventArgs e) {
      changeInputButton(0, (Button)sender);
    }

    private void buttonInput2_Click(object sender, EventArgs e) {
      changeInputButton(1, (Button)sender);
    }

    private void buttonInput3_Click(object sender, EventArgs e) {
      changeInputButton(2, (Button)sender);
    }

    private void buttonInput4_Click(object sender, EventArgs e) {
      changeInputButton(3, (Button)sender);
    }

    private void buttonOutput1_Click(object sender, EventArgs e) {
      changeOutput(0);
    }

    private void buttonOutput2_Click(object sender, EventArgs e) {
      changeOutput(1);
    }

    private void buttonOutput3_Click(object sender, EventArgs e) {
      changeOutput(2);
    }

    private void buttonOutput4_Click(object sender, EventArgs e) {
      changeOutput(3);
    }

    private void buttonOutput5_Click(object sender, EventArgs e) {
      changeOutput(4);
    }

    private void buttonOutput6_Click(object sender, EventArgs e) {
      changeOutput(5);
    }

    /// <summary>
    /// The null check skips selection changes raised before the constructor builds the operator
    /// groups. The range check keeps the index valid for the group list.
    /// </summary>
    private void tabControlOperators_SelectedIndexChanged(object sender, EventArgs e) {
      TabControl tabControl = (TabControl)sender;
      if ((_operatorGroups != null) && (tabControl.SelectedIndex > -1) && (tabControl.SelectedIndex < _operatorGroups.Count)) {
        _selectOperatorIdx = tabControl.SelectedIndex;
        _selectOperatorCtrl = _operatorGroups[_selectOperatorIdx].OperatorControl;
        changePage();
      }
    }

    private void checkBoxEnable1_CheckedChanged(object sender, EventArgs e) {
      changeEnable(0, (CheckBox)sender);
    }

    private void checkBoxEnable2_CheckedChanged(object sender, EventArgs e) {
      changeEnable(1, (CheckBox)sender);
    }

    private void checkBoxEnable3_CheckedChanged(object sender, EventArgs e) {
      changeEnable(2, (CheckBox)sender);
    }

    private void checkBoxEnable4_CheckedChanged(object sender, EventArgs e) {
      changeEnable(3, (CheckBox)sender);
    }

    private void checkBoxEnable5_CheckedChanged(object sender, EventArgs e) {
      changeEnable(4, (CheckBox)sender);
    }

    private void checkBoxEnable6_CheckedChanged(object sender, EventArgs e) {
      changeEnable(5, (CheckBox)sender);
    }

    private void buttonNextPage_Click(object sender, EventArgs e) {
      int idx = _selectOperatorIdx + 1;
      if (idx < tabControlOperators.TabPages.Count) {
        // Setting SelectedIndex raises tabControlOperators_SelectedIndexChanged, which updates the
        // selection and repaints; the bounds check stops at the last page.
        tabControlOperators.SelectedIndex = idx;
      }
    }

    private void buttonPrevPage_Click(object sender, EventArgs e) {
      int idx = _selectOperatorIdx - 1;
      if (idx >= 0) {
        tabControlOperators.SelectedIndex = idx;
      }
    }

    /// <summary>
    /// Marks the project modified and calls DoCommand with the edit description before writeData
    /// changes the node. It then unsubscribes and clears the references, so FormClosed skips a
    /// second unsubscribe.
    /// </summary>
    private void buttonApply_Click(object sender, EventArgs e) {
      if ((_data != null) && (_project != null)) {
        _project.IsModified = true;
        _project.DoCommand(Resources.EditConfiguration + " " + _data.Label);
        writeData();
        _project.AdminModel.ProfilesUpdateEvent -= new UserProfileUpdateEventHandler(profiles_UpdateEvent);
        _data = null;
        _project = null;
      }
      Close();
    }

    /// <summary>
    /// Drops all edits by closing without calling writeData.
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e) {
      _project.AdminModel.ProfilesUpdateEvent -= new UserProfileUpdateEventHandler(profiles_UpdateEvent);
      _data = null;
      _project = null;
      Close();
    }

    /// <summary>
    /// Index 0 turns notification off: ack is unchecked and disabled, and the profile is cleared so
    /// writeData removes the reference. Any other index enables both controls and, if no profile is
    /// chosen, selects the last one.
    /// </summary>
    private void comboBoxNotification_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox combo = (ComboBox)sender;
      if (combo.SelectedIndex > 0) {
        checkBoxAck.Enabled = true;
        comboBoxNotificationProfile.Enabled = true;
        if (comboBoxNotificationProfile.SelectedIndex == -1) {
          comboBoxNotificationProfile.SelectedIndex = comboBoxNotificationProfile.Items.Count - 1;
        }
      } else {
        checkBoxAck.Checked = false;
        checkBoxAck.Enabled = false;
        comboBoxNotificationProfile.SelectedItem = null;
        comboBoxNotificationProfile.Enabled = false;
      }
    }

    /// <summary>
    /// Makes the label XML-safe and keeps it only if the project reports it as not assigned;
    /// otherwise the node's current label is restored.
    /// </summary>
    private void textBoxLabel_Leave(object sender, EventArgs e) {
      TextBox textBox = (TextBox)sender;
      string text = DataHelper.SafeXMLString(textBox.Text);
      if (_project.IsNotAssignedDataLabel(text)) {
        textBox.Text = text;
      } else {
        textBox.Text = _data.Label;
      }
    }

    /// <summary>
    /// Runs after Apply and Cancel too; the _project check prevents a second unsubscribe once those
    /// handlers have cleared it.
    /// </summary>
    private void EventDataForm_FormClosed(object sender, FormClosedEventArgs e) {
      if (_project != null) {
        _project.AdminModel.ProfilesUpdateEvent -= new UserProfileUpdateEventHandler(profiles_UpdateEvent);
        _project = null;
      }
      _data = null;
      _profile = null;
    }

    /// <summary>
    /// Shared by both info lines, and leaves empty text unchanged.
    /// </summary>
    private void textBoxLabelLine_Leave(object sender, EventArgs e) {
      TextBox textBox = (TextBox)sender;
      if ((textBox.Text != null) && (textBox.Text != string.Empty)) {
        textBox.Text = DataHelper.SafeXMLString(textBox.Text);
      }
    }

    private void comboBoxRunGroup_SelectedIndexChanged(object sender, EventArgs e) {

    }

    private void comboBoxNotificationProfile_SelectedIndexChanged(object sender, EventArgs e) {

    }

    private void checkBoxFastCommand_CheckedChanged(object sender, EventArgs e) {
      CheckBox checkBox = (CheckBox)sender;
    }

    /// <summary>
    /// Opens the fixed help topic id only when the project has a help file path.
    /// </summary>
    private void buttonShowHelp_Click(object sender, EventArgs e) {
      if (_project.HelpFilePath != null) {
        Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1300");
      }
    }
    #endregion
  }
}
