/*
 * Holds the settings of an event-control block drawn on a graph node and feeds them into a project
 * build. The constructor registers build slots, config slots with defaults, up to three commands
 * (reset, enable, disable) and one group of operation slots per target event operation. Init then
 * wires the node event, alarm group, run group, pads and info lines from stored values. During a
 * build, Generate routes each pass: Start resets build slots and the error flag, Assign1 claims an
 * "EV" wrapper and command codes, Relation3 copies notify groups from a profile reference,
 * LinkLevel6 copies values from connected nodes, and GenerateLevel3 emits tags.
 */
namespace Seal.Document.Data
{
    using Seal.Document;
    using Seal.Document.Application;
    using Seal.Document.RtuWrappers;
    using Seal.Elements;
    using Seal.GraphModel;
    using Seal.Properties;
    using Seal.Windows.Edit;
    using Seal.Workspace;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Element data for one event-control block; it is runnable through a run group, takes part in
    /// alarm groups, and sorts by its order topic.
    /// </summary>
    public class BlockEventControlData : IElementData, IElementDataRunnable, IElementDataAlarm, IComparable<IElementData>
    {
        /// <summary>
        /// Chooses the edit form in ShowEditForm (1 simple, 2 alarm, anything else general) and
        /// gates link-driven form opening and output-pad errors; stays -1 until Init copies it from
        /// the node option or the constructor option.
        /// </summary>
        private int _formOption = -1;
        private ProjectDocument _document;
        private GraphNode _node;
        /// <summary>
        /// Wrapper claimed in Assign1; null after Start and when no wrapper was free, and its Index
        /// drives AssignedAlarmMask.
        /// </summary>
        private CtrlEventWrapper _wrapper;
        private DataOrderTopic _ordertopic;
        /// <summary>
        /// Constructor option; a positive value selects enabled defaults and Init uses it when the
        /// node has no option of its own.
        /// </summary>
        private int _option = -1;
        private DataNameTopic _nametopic;
        private DataLabelTopic _labeltopic;
        /// <summary>
        /// Cached description text; null means the matching property rebuilds it on the next read,
        /// so any change to label or info lines must reset both.
        /// </summary>
        private string _shortDescription;
        private string _longDescription;
        /// <summary>
        /// Last info lines copied from the node by updateInfo; ShortDescription picks its format
        /// from which of these are non-null.
        /// </summary>
        private string _info1;
        private string _info2;
        private ProgramRunGroup _runGroup;
        private ListViewItem _runGroupItem;
        private ElementDataReferenceList _refs;
        private ElementDataParamList _params;
        /// <summary>
        /// Set by runStart when the build lacks a target or application wrapper, by runAssign on
        /// wrapper overflow, and by runResolveLinks on unconnected pads; while set, runGenerate
        /// emits no tags.
        /// </summary>
        private bool _buildError;
        private ControlCommandGroup _commandGroup;
        /// <summary>
        /// Holds RESET, ENABLE and DISABLE in that order when all three labels exist; runAssign
        /// relies on the count being 3 and on that order.
        /// </summary>
        private List<ControlCommand> _commands;

        public BlockEventControlData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic, int option)
        {
            this._document = node.Graph.Document;
            this._node = node;
            this._option = option;
            this._nametopic = nametopic;
            this._labeltopic = labeltopic;
            // Orders this block among other blocks first by the block weight, then by the event
            // sub-weight, then by its name index.
            this._ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_EV, this._nametopic.Index, 0);
            this._refs = new ElementDataReferenceList();
            this._params = new ElementDataParamList();
            // These build slots are the same keys runStart resets to null at the start of each
            // build, so the two lists must stay in step.
            this._params.AddBuild("EV.CTRL.IDX", null);
            this._params.AddBuild("NTFY.GROUPS", null);
            // One condition-index slot per input pad position 0 to 3, written by runResolveLinks
            // from the node wired to that pad.
            this._params.AddBuild("EV.CTRL.CND.IDX", 0, null);
            this._params.AddBuild("EV.CTRL.CND.IDX", 1, null);
            this._params.AddBuild("EV.CTRL.CND.IDX", 2, null);
            this._params.AddBuild("EV.CTRL.CND.IDX", 3, null);
            this._params.AddBuild("EV.CTRL.FLG.SMS", null);
            this._params.AddBuild("EV.CTRL.FLG.EMAIL", null);
            this._params.AddBuild("EV.CTRL.FLG.AUDIO", null);
            this._params.AddBuild("EV.CTRL.FLG.HTTP", null);
            // Config slots keep user settings between builds; a null second argument registers the
            // key without a value.
            this._params.AddConfig("INFO1", null);
            this._params.AddConfig("INFO2", null);
            // Both branches give one input pad and no output pad; a positive option also enables
            // flag 0 and the master enable with "T", otherwise every enable starts as "F".
            if (option > 0)
            {
                this._params.AddConfig("IN.PADS", "1");
                this._params.AddConfig("OUT.PADS", "0");
                this._params.AddConfig("EV.CTRL.FLG.0.ENABLE", "T");
                this._params.AddConfig("EV.CTRL.FLG.1.ENABLE", "F");
                this._params.AddConfig("EV.CTRL.FLG.2.ENABLE", "F");
                this._params.AddConfig("EV.CTRL.FLG.3.ENABLE", "F");
                this._params.AddConfig("EV.CTRL.FLG.ENABLE", "T");
            }
            else
            {
                this._params.AddConfig("IN.PADS", "1");
                this._params.AddConfig("OUT.PADS", "0");
                this._params.AddConfig("EV.CTRL.FLG.0.ENABLE", "F");
                this._params.AddConfig("EV.CTRL.FLG.1.ENABLE", "F");
                this._params.AddConfig("EV.CTRL.FLG.2.ENABLE", "F");
                this._params.AddConfig("EV.CTRL.FLG.3.ENABLE", "F");
                this._params.AddConfig("EV.CTRL.FLG.ENABLE", "F");
            }
            this._params.AddConfig("LOG.LEVEL", null);
            this._params.AddConfig("RUN.GROUP", null);
            this._params.AddConfig("EV.CTRL.FLG.ACK", null);
            this._params.AddConfig("EV.CTRL.FLG.PUB.STS", null);
            this._params.AddConfig("EV.CTRL.EASY", null);
            this._params.AddConfig("FLT", null);
            this._params.AddConfig("FUN", null);
            this._params.AddConfig("EV.CTRL.DIS.STATE", null);
            this._params.AddConfig("EV.CTRL.ALM.STATE", null);
            this._params.AddConfig("EV.CTRL.START.STATE", null);
            this._params.AddConfig("EV.CTRL.ENABLE.MSGID", null);
            this._params.AddConfig("EV.CTRL.ENABLE.ACTID", null);
            this._params.AddConfig("EV.CTRL.ENABLE.ACTION", null);
            this._params.AddConfig("EV.CTRL.DISABLE.MSGID", null);
            this._params.AddConfig("EV.CTRL.DISABLE.ACTID", null);
            this._params.AddConfig("EV.CTRL.DISABLE.ACTION", null);
            this._params.AddConfig("EV.CTRL.TIME", null);
            this._params.AddConfig("EV.CTRL.NTFY", null);
            this._params.AddConfig("EV.CTRL.FLG.INFO", "F");
            this._params.AddConfig("EV.CTRL.FLG.SD", "F");
            this._params.AddConfig("EV.CTRL.FLG.REC", "F");
            this._params.AddConfig("EV.CTRL.FLG.NTFY.ENABLE", "F");
            this._params.AddConfig("EV.CTRL.FLG.NTFY.DISABLE", "F");
            // The command group is keyed by class name, name and label from the topics, and is
            // released in Remove.
            this._commandGroup = node.Graph.Document.ApplicationSettings.CreateCommandGroup(this._nametopic.ClassName, this._nametopic.Name, this._labeltopic.Label);
            this._commands = new List<ControlCommand>();
            // n advances for every call, even when a label is null and no command is made, so
            // RESET always uses slot 0, ENABLE slot 1 and DISABLE slot 2.
            int n = 0;
            this.createDynamicCommand(n++, "RESET", Resources.LabelCommandReset);
            this.createDynamicCommand(n++, "ENABLE", Resources.LabelCommandEnable);
            this.createDynamicCommand(n++, "DISABLE", Resources.LabelCommandDisable);
            // Registers one set of operation slots per target event operation; with an
            // EVENT_OP_LENGTH of 4, indexes 0 to 3 get ACTION, NOTIFY, OUT.PAD and the flag, mask
            // and equality slots.
            for (int i = 0; i < this._node.Graph.Document.Target.EVENT_OP_LENGTH; i++)
            {
                this._params.AddBuild("EV.OP", i, "ACTION", null);
                this._params.AddBuild("EV.OP", i, "NOTIFY", null);
                this._params.AddConfig("EV.OP", i, "OUT.PAD", null);
                this._params.AddConfig("EV.OP", i, "FLT", null);
                this._params.AddConfig("EV.OP", i, "FUN", null);
                this._params.AddConfig("EV.OP", i, "FLG.ACK", null);
                this._params.AddConfig("EV.OP", i, "FLG.MAN", null);
                this._params.AddConfig("EV.OP", i, "FLG.TMR", null);
                this._params.AddConfig("EV.OP", i, "FLG.AUTO", null);
                this._params.AddConfig("EV.OP", i, "FLG.STATE", null);
                this._params.AddConfig("EV.OP", i, "FLG.NOTIFY", null);
                this._params.AddConfig("EV.OP", i, "FLG.ACTION", null);
                this._params.AddConfig("EV.OP", i, "FLG.ENABLE", null);
                this._params.AddConfig("EV.OP", i, "MSK", null);
                this._params.AddConfig("EV.OP", i, "EQU", null);
            }
        }

        /// <summary>
        /// A missing own order topic sorts this item after the other (returns 1), a missing topic
        /// on the other item sorts this one first (returns -1), and otherwise the order topics
        /// decide.
        /// </summary>
        public int CompareTo(IElementData data)
        {
            if (this._ordertopic == null)
            {
                return 1;
            }
            if (data.OrderTopic == null)
            {
                return -1;
            }
            return this._ordertopic.CompareTo(data.OrderTopic);
        }

        /// <summary>
        /// A null label skips the command entirely: no COMMAND slots are registered for n and
        /// nothing is added to _commands.
        /// </summary>
        private void createDynamicCommand(int n, string name, string label)
        {
            if (label != null)
            {
                this._params.AddConfig("COMMAND.FLGS", n, null);
                this._params.AddConfig("COMMAND.ALIAS", n, null);
                this._params.AddConfig("COMMAND.ACTION", n, null);
                // The allocated command gets this object, the three COMMAND key names and slot n,
                // which ties it to those parameter slots.
                ControlCommand item = this._node.Graph.Document.ApplicationSettings.AllocCommand(false, true, this._nametopic.Name, name, label, this, "COMMAND.FLGS", "COMMAND.ACTION", "COMMAND.ALIAS", n);
                this._commands.Add(item);
            }
        }

        /// <summary>
        /// runGenerate reads the error flag and wrapper left by runStart and runAssign, so a build
        /// must run Start and Assign1 before GenerateLevel3; levels 1 and 2, Abort and unlisted
        /// passes do nothing.
        /// </summary>
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Assign1:
                    this.runAssign(build);
                    break;

                case DataGeneratorPass.GenerateLevel3:
                    this.runGenerate(build);
                    break;

                case DataGeneratorPass.Relation3:
                    this.runResolveRelations(build);
                    break;

                case DataGeneratorPass.LinkLevel6:
                    this.runResolveLinks(build);
                    break;

                case DataGeneratorPass.GenerateLevel2:
                case DataGeneratorPass.GenerateLevel1:
                case DataGeneratorPass.Abort:
                    break;

                case DataGeneratorPass.Start:
                    this.runStart(build);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the list item once and returns the same instance afterwards; its Tag points back
        /// to this object, and Remove clears both text and Tag.
        /// </summary>
        public ListViewItem GetRunGroupListViewItem()
        {
            if (this._runGroupItem == null)
            {
                this._runGroupItem = new ListViewItem(this._labeltopic.Label);
                this._runGroupItem.ImageIndex = 0;
                this._runGroupItem.Tag = this;
            }
            return this._runGroupItem;
        }

        /// <summary>
        /// Reads stored parameter values, so it runs after they are loaded; when IN.PADS or
        /// OUT.PADS is absent the defaults 1 and 0 are written back before the node pads are
        /// enabled.
        /// </summary>
        public void Init()
        {
            int n = 1;
            int num2 = 0;
            // Subscribed here and unsubscribed in Remove, so a data object that is never removed
            // keeps reacting to link changes.
            this._node.LinkUpdateEvent += new GraphNodeUpdateEventHandler(this.links_UpdateEvent);
            this._node.Graph.Document.ApplicationSettings.AddAlarmGroupReference(this);
            if (this._commands != null)
            {
                // Each command reloads its fast parameters, becomes fast-visible and writes that
                // back into its parameter slots.
                foreach (ControlCommand command in this._commands)
                {
                    command.ReadFastParam();
                    command.IsFastVisible = true;
                    command.WriteFastParam();
                }
            }
            // RUN.GROUP stores a group number; an unknown number leaves _runGroup null and the
            // block in no group.
            if (this._params.ContainsValue("RUN.GROUP"))
            {
                int num3 = this._params.GetValueS32("RUN.GROUP");
                this._runGroup = this._node.Graph.Document.ApplicationSettings.GetRunGroup(num3);
                if (this._runGroup != null)
                {
                    this._runGroup.AddData(this);
                }
            }
            // A node option of -1 means the node has none, so the constructor option decides the
            // form.
            if (this._node.Option == -1)
            {
                this._formOption = this._option;
            }
            else
            {
                this._formOption = this._node.Option;
            }
            if (this._params.ContainsValue("IN.PADS"))
            {
                n = this._params.GetValueS32("IN.PADS");
            }
            else
            {
                this._params.SetValueS32("IN.PADS", n);
            }
            if (this._params.ContainsValue("OUT.PADS"))
            {
                num2 = this._params.GetValueS32("OUT.PADS");
            }
            else
            {
                this._params.SetValueS32("OUT.PADS", num2);
            }
            if (this._params.ContainsValue("INFO1"))
            {
                this._node.InfoLine1 = this._params.GetValue("INFO1");
            }
            if (this._params.ContainsValue("INFO2"))
            {
                this._node.InfoLine2 = this._params.GetValue("INFO2");
            }
            // Syncs the cached info lines and resets the descriptions before the pads are enabled.
            this.updateInfo();
            this._node.EnablePads(n, num2);
        }

        /// <summary>
        /// On a link change, opens the edit form for the simple or alarm forms (positive form
        /// option) while EV.CTRL.EASY holds no value.
        /// </summary>
        private void links_UpdateEvent(object sender, EventArgs e)
        {
            if ((this._formOption > 0) && !this._params.ContainsValue("EV.CTRL.EASY"))
            {
                this.ShowEditForm();
            }
        }

        /// <summary>
        /// Only changes the form choice; the node option and the parameters stay as they are.
        /// </summary>
        public void ChangeFormOption(int option)
        {
            if (option != this._formOption)
            {
                this._formOption = option;
            }
        }

        /// <summary>
        /// Releases shared registrations first, and only when application settings exist, then
        /// detaches from run group and node; afterwards node, topics, wrapper and document are
        /// null.
        /// </summary>
        public void Remove()
        {
            if (this._document.ApplicationSettings != null)
            {
                this._node.Graph.Document.ApplicationSettings.RemoveAlarmGroupReference(this);
                if (this._commands != null)
                {
                    foreach (ControlCommand command in this._commands)
                    {
                        this._document.ApplicationSettings.RemoveCommand(command);
                    }
                    this._commands.Clear();
                    this._commands = null;
                }
                if (this._commandGroup != null)
                {
                    this._document.ApplicationSettings.RemoveCommandGroup(this._commandGroup);
                    this._commandGroup.Remove();
                    this._commandGroup = null;
                }
            }
            // Clearing text and Tag keeps a list still holding the item from reaching this object.
            if (this._runGroupItem != null)
            {
                this._runGroupItem.Text = null;
                this._runGroupItem.Tag = null;
                this._runGroupItem = null;
            }
            if (this._runGroup != null)
            {
                this._runGroup.RemoveData(this);
                this._runGroup = null;
            }
            if (this._node != null)
            {
                // Unsubscribes before the node reference is dropped; after this line the node can
                // no longer be reached.
                this._node.LinkUpdateEvent -= new GraphNodeUpdateEventHandler(this.links_UpdateEvent);
                this._node = null;
            }
            if (this._nametopic != null)
            {
                this._nametopic.Remove();
                this._nametopic = null;
            }
            if (this._labeltopic != null)
            {
                this._labeltopic.Remove();
                this._labeltopic = null;
            }
            this._shortDescription = null;
            this._longDescription = null;
            this._info1 = null;
            this._info2 = null;
            if (this._refs != null)
            {
                this._refs.Remove();
            }
            if (this._params != null)
            {
                this._params.Remove();
            }
            this._wrapper = null;
            this._document = null;
        }

        /// <summary>
        /// Empties references and parameters but keeps node, topics, commands and group
        /// registrations.
        /// </summary>
        public void Clear()
        {
            if (this._refs != null)
            {
                this._refs.Clear();
            }
            if (this._params != null)
            {
                this._params.Clear();
            }
        }

        private void updateInfo()
        {
            if ((this._node.InfoLine1 != this._info1) || (this._node.InfoLine2 != this._info2))
            {
                if (this._node.InfoLine1 != this._info1)
                {
                    this._info1 = this._node.InfoLine1;
                }
                if (this._node.InfoLine2 != this._info2)
                {
                    this._info2 = this._node.InfoLine2;
                }
                this._shortDescription = null;
                this._longDescription = null;
            }
        }

        /// <summary>
        /// Null or empty label and info lines are ignored so existing values stay; the option goes
        /// to the node, not to _formOption, which Init picks up again.
        /// </summary>
        public void SetViewerControl(int option, int inpads, int outpads, string label, string line1, string line2)
        {
            this._node.Option = option;
            if (((label != null) && (label != string.Empty)) && (label != this._labeltopic.Label))
            {
                // A label that parses as an index updates the label topic index; anything else
                // becomes a custom label.
                if (!this._labeltopic.ParseIndex(label))
                {
                    this._labeltopic.CustomLabel = label;
                }
                this._shortDescription = null;
                this._longDescription = null;
            }
            if ((line1 != null) && (line1 != string.Empty))
            {
                this._node.InfoLine1 = line1;
            }
            if ((line2 != null) && (line2 != string.Empty))
            {
                this._node.InfoLine2 = line2;
            }
            this.updateInfo();
            this._node.EnablePads(inpads, outpads);
            this._node.UpdateViewerControl();
        }

        /// <summary>
        /// Does nothing while an edit form is locked; form option 1 opens the simple form, 2 the
        /// alarm form, and 0, -1 or any other value the general form.
        /// </summary>
        public void ShowEditForm()
        {
            if (!WorkspaceManager.Windows.IsLockedEditForm())
            {
                if (this._formOption == 1)
                {
                    EventSimpleDataForm dialog = new EventSimpleDataForm(this._node.Graph.Document, this);
                    WorkspaceManager.Windows.ShowDialogEditForm(dialog, false);
                }
                else if (this._formOption == 2)
                {
                    EventAlarmDataForm form2 = new EventAlarmDataForm(this._node.Graph.Document, this);
                    WorkspaceManager.Windows.ShowDialogEditForm(form2, false);
                }
                else
                {
                    EventDataForm form3 = new EventDataForm(this._node.Graph.Document, this);
                    WorkspaceManager.Windows.ShowDialogEditForm(form3, false);
                }
            }
        }

        /// <summary>
        /// Claims the next free "EV" wrapper; when none is left the block is marked as a build
        /// error and its command codes are set to zero.
        /// </summary>
        private void runAssign(ProjectBuild build)
        {
            if (this._node != null)
            {
                this._wrapper = (CtrlEventWrapper) build.GetUnassignedElementWrapper("EV");
                if (this._wrapper != null)
                {
                    if (build.DebugAnalytics != null)
                    {
                        build.DebugAnalytics.CountOfEVC++;
                    }
                    // Command codes are set only when all three commands exist, matched by
                    // position to RESET, ENABLE and DISABLE.
                    if ((this._commands != null) && (this._commands.Count == 3))
                    {
                        this._commands[0].SetCode(this._wrapper.GetActionCode("RESET"));
                        this._commands[1].SetCode(this._wrapper.GetActionCode("ENABLE"));
                        this._commands[2].SetCode(this._wrapper.GetActionCode("DISABLE"));
                    }
                    // Event logging applies only to a wrapper version above 0 with
                    // EV.CTRL.FLG.INFO on, and the shared LOG toolbar item must be above version 1
                    // with logging and event logging enabled.
                    if ((this._wrapper.Version > 0u) && this._params.GetValueBoolean("EV.CTRL.FLG.INFO"))
                    {
                        ShelfLogData toolbarItemData = (ShelfLogData) this._document.Toolbar.GetItemData("LOG");
                        if ((toolbarItemData != null) && ((toolbarItemData.Rtu.Version > 1u) && (toolbarItemData.Params.GetValueBoolean("LOG.FLG.ENABLE") && toolbarItemData.Params.GetValueBoolean("LOG.FLG.EVENT.ENABLE"))))
                        {
                            // EV.CTRL.NTFY is a bit mask: 1 SMS, 2 email, 0x10 post, 0x20 publish;
                            // for example 0x12 turns on email and post logging. Flags are only
                            // ever set true here, so each event block adds to the shared log
                            // settings.
                            if (this._params.ContainsValue("EV.CTRL.NTFY"))
                            {
                                uint valueU = this._params.GetValueU32("EV.CTRL.NTFY");
                                if ((valueU & 1) != 0)
                                {
                                    toolbarItemData.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.SMS", true);
                                }
                                if ((valueU & 2) != 0)
                                {
                                    toolbarItemData.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.EMAIL", true);
                                }
                                if ((valueU & 0x10) != 0)
                                {
                                    toolbarItemData.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.POST", true);
                                }
                                if ((valueU & 0x20) != 0)
                                {
                                    toolbarItemData.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.PUBLISH", true);
                                }
                            }
                            else
                            {
                                // Without the EV.CTRL.NTFY mask, the separate boolean flags select
                                // which log channels to turn on.
                                if (this._params.GetValueBoolean("EV.CTRL.FLG.SMS"))
                                {
                                    toolbarItemData.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.SMS", true);
                                }
                                if (this._params.GetValueBoolean("EV.CTRL.FLG.EMAIL"))
                                {
                                    toolbarItemData.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.EMAIL", true);
                                }
                                if (this._params.GetValueBoolean("EV.CTRL.FLG.HTTP"))
                                {
                                    toolbarItemData.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.POST", true);
                                }
                                if (this._params.GetValueBoolean("EV.CTRL.FLG.PUBLISH"))
                                {
                                    toolbarItemData.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.PUBLISH", true);
                                }
                            }
                            if (this._params.GetValueBoolean("EV.CTRL.FLG.SD"))
                            {
                                toolbarItemData.Params.SetValueBoolean("LOG.FLG.EVENT.REPORT.SD", true);
                            }
                        }
                        else
                        {
                            // When event logging is not available, the info flag is turned off and
                            // the SD flag is turned on instead.
                            this._params.SetValueBoolean("EV.CTRL.FLG.INFO", false);
                            this._params.SetValueBoolean("EV.CTRL.FLG.SD", true);
                        }
                    }
                    // Marks the notify messages named by the enable and disable message ids as
                    // assigned; ids outside 0 to Count-1 are skipped, so with 5 messages an id of
                    // 5 marks nothing.
                    if (this._document.Target.OPTION_EC_ALM && ((this._document.ApplicationSettings != null) && (this._document.ApplicationSettings.NotifyMessages != null)))
                    {
                        if (this._params.ContainsValue("EV.CTRL.ENABLE.MSGID"))
                        {
                            int index = this._params.GetValueS32("EV.CTRL.ENABLE.MSGID");
                            if ((index >= 0) && (index < this._document.ApplicationSettings.NotifyMessages.Count))
                            {
                                this._document.ApplicationSettings.NotifyMessages[index].IsAssigned = true;
                            }
                        }
                        if (this._params.ContainsValue("EV.CTRL.DISABLE.MSGID"))
                        {
                            int num3 = this._params.GetValueS32("EV.CTRL.DISABLE.MSGID");
                            if ((num3 >= 0) && (num3 < this._document.ApplicationSettings.NotifyMessages.Count))
                            {
                                this._document.ApplicationSettings.NotifyMessages[num3].IsAssigned = true;
                            }
                        }
                    }
                }
                else
                {
                    // No free wrapper is left: the error names the node, and zero codes leave the
                    // commands with no action.
                    this._buildError = true;
                    build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, this._node.Label), this._node.Name);
                    if ((this._commands != null) && (this._commands.Count == 3))
                    {
                        this._commands[0].SetCode(0u);
                        this._commands[1].SetCode(0u);
                        this._commands[2].SetCode(0u);
                    }
                }
            }
        }

        /// <summary>
        /// Tags are emitted only without a build error, with the control publish option on, and
        /// with a claimed wrapper.
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            if ((!this._buildError && build.Settings.PublishOption.OPT_CTRL) && (this._wrapper != null))
            {
                this._wrapper.GenerateTags(build, this);
            }
        }

        /// <summary>
        /// Fills condition indexes from input pads and operation actions and notifications from
        /// output pads, counting pad positions in order.
        /// </summary>
        private void runResolveLinks(ProjectBuild build)
        {
            if (this._node != null)
            {
                if ((this._node.InputPads != null) && (this._node.InputPads.Count > 0))
                {
                    int cpt = 0;
                    foreach (GraphNodePad pad in this._node.InputPads)
                    {
                        // "0xFF" is written for a null or disabled pad and for a source node with
                        // no CND.IDX value for the pad's reference id.
                        string valueString = "0xFF";
                        if ((pad != null) && pad.IsEnabled)
                        {
                            GraphNode inputReferenceNode = pad.InputReferenceNode;
                            if ((inputReferenceNode != null) && (inputReferenceNode.Data != null))
                            {
                                if (inputReferenceNode.Data.Params.ContainsValue("CND.IDX", pad.InputReferenceId))
                                {
                                    valueString = inputReferenceNode.Data.Params.GetValue("CND.IDX", pad.InputReferenceId);
                                }
                            }
                            else
                            {
                                // An enabled input pad with no source node is an error for every
                                // form option, unlike output pads.
                                build.AddErrorMessage(string.Format(Resources.FormatBuildPadNotConnected, this._node.Description, pad.Description), this._node.Name);
                                this._buildError = true;
                            }
                        }
                        // cpt counts every pad, enabled or not, so slot index always equals pad
                        // position.
                        this._params.SetValue("EV.CTRL.CND.IDX", cpt, valueString);
                        cpt++;
                    }
                }
                if ((this._node.OutputPads != null) && (this._node.OutputPads.Count > 0))
                {
                    int num2 = 0;
                    // num2 is the output pad position, advanced for every pad so it matches the
                    // OUT.PAD numbers stored in the operations.
                    foreach (GraphNodePad pad2 in this._node.OutputPads)
                    {
                        if ((pad2 != null) && pad2.IsEnabled)
                        {
                            GraphNode outputReferenceNode = pad2.OutputReferenceNode;
                            if ((outputReferenceNode != null) && (outputReferenceNode.Data != null))
                            {
                                // Every operation whose OUT.PAD equals this pad position takes its
                                // values from the node on that pad; for example, an operation with
                                // OUT.PAD 1 is fed by the second output pad.
                                for (int i = 0; i < this._node.Graph.Document.Target.EVENT_OP_LENGTH; i++)
                                {
                                    if (this._params.ContainsValue("EV.OP", i, "OUT.PAD") && (this._params.GetValueS32("EV.OP", i, "OUT.PAD") == num2))
                                    {
                                        // The action is looked up by the pad's reference id;
                                        // without one, the operation's action flag is cleared.
                                        if (outputReferenceNode.Data.Params.ContainsValue("ACTION", pad2.OutputReferenceId))
                                        {
                                            this._params.SetValueBoolean("EV.OP", i, "FLG.ACTION", true);
                                            this._params.SetValue("EV.OP", i, "ACTION", outputReferenceNode.Data.Params.GetValue("ACTION", pad2.OutputReferenceId));
                                        }
                                        else
                                        {
                                            this._params.SetValueBoolean("EV.OP", i, "FLG.ACTION", false);
                                        }
                                        // The message index is read without a reference id, so it
                                        // is one value for the whole target node.
                                        if (outputReferenceNode.Data.Params.ContainsValue("MSG.IDX"))
                                        {
                                            this._params.SetValueBoolean("EV.OP", i, "FLG.NOTIFY", true);
                                            this._params.SetValue("EV.OP", i, "NOTIFY", outputReferenceNode.Data.Params.GetValue("MSG.IDX"));
                                        }
                                        else
                                        {
                                            this._params.SetValueBoolean("EV.OP", i, "FLG.NOTIFY", false);
                                        }
                                    }
                                }
                            }
                            else if (this._formOption == 0)
                            {
                                build.AddErrorMessage(string.Format(Resources.FormatBuildPadNotConnected, this._node.Description, pad2.Description), this._node.Name);
                                this._buildError = true;
                            }
                        }
                        num2++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the profile's notify group flags as hex into NTFY.GROUPS; with no profile
        /// reference or no data source the value stays null from runStart.
        /// </summary>
        private void runResolveRelations(ProjectBuild build)
        {
            if (this._refs.ContainsRefId("XREF_PROFILE"))
            {
                ReferenceUserProfileData refIdDataSource = (ReferenceUserProfileData) this._refs.GetRefIdDataSource("XREF_PROFILE");
                if (refIdDataSource != null)
                {
                    this._params.SetValue("NTFY.GROUPS", DataHelper.ParamU32Hex(refIdDataSource.BuildNotifyGroupFlags));
                }
            }
        }

        /// <summary>
        /// Clears build state before any other pass: parameters are cleaned, build slots reset to
        /// null, the wrapper dropped, and the error flag set only when the build lacks a target or
        /// application wrapper.
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            this._params.Clean();
            this._params.SetValue("EV.CTRL.IDX", null);
            this._params.SetValue("NTFY.GROUPS", null);
            this._params.SetValue("EV.CTRL.CND.IDX", 0, null);
            this._params.SetValue("EV.CTRL.CND.IDX", 1, null);
            this._params.SetValue("EV.CTRL.CND.IDX", 2, null);
            this._params.SetValue("EV.CTRL.CND.IDX", 3, null);
            this._params.SetValue("EV.CTRL.FLG.SMS", null);
            this._params.SetValue("EV.CTRL.FLG.EMAIL", null);
            this._params.SetValue("EV.CTRL.FLG.AUDIO", null);
            this._params.SetValue("EV.CTRL.FLG.HTTP", null);
            this._wrapper = null;
            if ((build.Target == null) || (build.ApplicationWrapper == null))
            {
                this._buildError = true;
            }
            else
            {
                this._buildError = false;
                if (build.DebugAnalytics != null)
                {
                    build.DebugAnalytics.CountOfNodes++;
                }
            }
        }

        public GraphNode Node
        {
            get
            {
                return this._node;
            }
        }

        public string Interface
        {
            get
            {
                return this._nametopic.ClassName;
            }
        }

        /// <summary>
        /// Built once from ShortDescription and cached until updateInfo or SetViewerControl resets
        /// it.
        /// </summary>
        public string LongDescription
        {
            get
            {
                if (this._longDescription == null)
                {
                    this._longDescription = string.Format(Resources.FormatEventControlBlockLongDescription, this.ShortDescription);
                }
                return this._longDescription;
            }
        }

        public string Name
        {
            get
            {
                return this._nametopic.Name;
            }
        }

        public DataOrderTopic OrderTopic
        {
            get
            {
                return this._ordertopic;
            }
        }

        public ElementDataParamList Params
        {
            get
            {
                return this._params;
            }
        }

        public ElementDataReferenceList References
        {
            get
            {
                return this._refs;
            }
        }

        /// <summary>
        /// The setter only stores the group; it does not add this object to the new group or remove
        /// it from the old one.
        /// </summary>
        public ProgramRunGroup RunGroup
        {
            get
            {
                return this._runGroup;
            }
            set
            {
                this._runGroup = value;
            }
        }

        public string Label
        {
            get
            {
                return this._labeltopic.Label;
            }
        }

        /// <summary>
        /// Uses the three-part format when both info lines exist, the two-part format with
        /// whichever one exists, else the label alone.
        /// </summary>
        public string ShortDescription
        {
            get
            {
                if (this._shortDescription == null)
                {
                    if ((this._info1 != null) && (this._info2 != null))
                    {
                        this._shortDescription = string.Format(Resources.FormatEventControlBlockShort3Description, this._labeltopic.Label, this._info1, this._info2);
                    }
                    else if (this._info1 != null)
                    {
                        this._shortDescription = string.Format(Resources.FormatEventControlBlockShort2Description, this._labeltopic.Label, this._info1);
                    }
                    else if (this._info2 != null)
                    {
                        this._shortDescription = string.Format(Resources.FormatEventControlBlockShort2Description, this._labeltopic.Label, this._info2);
                    }
                    else
                    {
                        this._shortDescription = string.Format(Resources.FormatEventControlBlockShort1Description, this._labeltopic.Label);
                    }
                }
                return this._shortDescription;
            }
        }

        /// <summary>
        /// Returns one bit for the claimed wrapper index, for example index 3 gives 0x8; without a
        /// wrapper or with a negative index the mask is 0.
        /// </summary>
        public uint AssignedAlarmMask
        {
            get
            {
                if ((this._wrapper != null) && (this._wrapper.Index >= 0))
                {
                    return (uint) (1 << this._wrapper.Index);
                }
                return 0;
            }
        }

        /// <summary>
        /// Null after Remove; otherwise the commands made in the constructor.
        /// </summary>
        public List<ControlCommand> Commands
        {
            get
            {
                return this._commands;
            }
        }
    }
}
