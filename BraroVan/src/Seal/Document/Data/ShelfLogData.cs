/*
 * Adapts a log shelf element for the document's data layer, exposing its parameters, descriptions,
 * ordering and commands through IElementData. The constructor reads the element's control log
 * wrapper and registers a parameter set chosen by the wrapper's version, then creates one command
 * per available global log action. Init and Update tie every command's fast visibility to the
 * LOG.FLG.ENABLE parameter. During a build, the Start pass validates the wrapper and records a
 * failure flag, which the later GenerateLevel1 pass checks before generating tags. Remove releases
 * the lists and wrapper, so members that use them cannot be relied on afterwards.
 */
using System;
using System.Collections.Generic;
using Seal.Elements;
using Seal.Document.RtuWrappers;
using Seal.Document.Application;
using Seal.Elements.Shelf;
using Seal.Windows.Edit;

namespace Seal.Document.Data
{
    /// <summary>
    /// Element data for a shelf log whose parameters, edit form and generated output vary with the
    /// version reported by its control log wrapper.
    /// </summary>
    public class ShelfLogData : IElementData, IComparable<IElementData>
    {
        ShelfElement _item;
        /// <summary>
        /// Cast from the element's wrapper once in the constructor and used by nearly every member;
        /// nulled by Remove.
        /// </summary>
        CtrlLogWrapper _staticWrapper;
        DataOrderTopic _ordertopic;
        string _shortDescription;
        string _longDescription;
        /// <summary>
        /// Set in the Start build pass and read in the GenerateLevel1 pass, so Start must run first
        /// for the flag to reflect the current build.
        /// </summary>
        bool _buildError = false;

        ElementDataReferenceList _refs;
        ElementDataParamList _params;
        /// <summary>
        /// Holds only commands whose global action exists, so it can have fewer than the ten
        /// actions requested in the constructor.
        /// </summary>
        List<ControlCommand> _commands;

        public CtrlLogWrapper Rtu
        {
            get { return _staticWrapper; }
        }

        public ShelfLogData(ShelfElement item)
        {
            _item = item;
            // The cast throws InvalidCastException if the element's wrapper is not a
            // CtrlLogWrapper, so only log elements can be wrapped here.
            _staticWrapper = (CtrlLogWrapper)item.Wrapper;
            // Fixed shelf and log weights with zero sub-orders, so all log data items share one
            // position when sorted through CompareTo.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_SHELF, ProjectBuild.SUB_WEIGHT_SHELF_LOG, 0, 0);
            _shortDescription = string.Format(Seal.Properties.Resources.FormatLogShortDescription, _staticWrapper.Description);
            _longDescription = string.Format(Seal.Properties.Resources.FormatLogLongDescription, _staticWrapper.Label, _staticWrapper.Description);
            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();

            // Registered as a build parameter rather than a config parameter; runStart forces it
            // to false at the start of every build.
            _params.AddBuild("LOG.FLG.CTRL.ENABLE", null);
            // Version 1 and below use the older flag layout with TRG timer flags; every later
            // version uses separate EVENT and DATA flag sets with TLG timer flags.
            if (_staticWrapper.Version <= 1)
            {
                _params.AddConfig("LOG.FLG.INFO.LOG.SD", null);
                _params.AddConfig("LOG.FLG.INFO.LOG.POST", null);
                _params.AddConfig("LOG.FLG.DIAG.LOG.SMS", null);
                _params.AddConfig("LOG.FLG.DIAG.LOG.EMAIL", null);
                _params.AddConfig("LOG.FLG.DIAG.LOG.SD", null);
                _params.AddConfig("LOG.FLG.DIAG.LOG.POST", null);
                _params.AddConfig("LOG.FLG.DATA.LOG.SMS", null);
                _params.AddConfig("LOG.FLG.DATA.LOG.EMAIL", null);
                _params.AddConfig("LOG.FLG.DATA.LOG.POST", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.TOT", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.STOP", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.ASYNC", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.SMS", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.FTP", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.EMAIL", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.SD", null);
                _params.AddConfig("LOG.FLG.INFO.ENABLE", null);
                _params.AddConfig("LOG.FLG.DIAG.ENABLE", null);
                _params.AddConfig("LOG.FLG.EVENT.ENABLE", null);
                _params.AddConfig("LOG.FLG.DATA.ENABLE", null);
                _params.AddConfig("LOG.FLG.ENABLE", null);
                _params.AddConfig("TRG.FLG.DAY", null);
                _params.AddConfig("TRG.FLG.WDAY0", null);
                _params.AddConfig("TRG.FLG.WDAY1", null);
                _params.AddConfig("TRG.FLG.WDAY2", null);
                _params.AddConfig("TRG.FLG.WDAY3", null);
                _params.AddConfig("TRG.FLG.WDAY4", null);
                _params.AddConfig("TRG.FLG.WDAY5", null);
                _params.AddConfig("TRG.FLG.WDAY6", null);
                _params.AddConfig("TRG.FLG.MONTHLY", null);
                _params.AddConfig("TRG.FLG.YEARLY", null);
                // These two are the only parameters in this branch given non-null defaults, "F"
                // and "T"; all others pass null.
                _params.AddConfig("TRG.FLG.ACTION", "F");
                _params.AddConfig("TRG.FLG.LOG", "T");
                _params.AddConfig("TRG.FLG.ENABLE", null);
                _params.AddConfig("RUN.GROUP", null);
                _params.AddConfig("LOG.LEVEL", null);
                _params.AddConfig("TRG.SLOTS", null);
                _params.AddConfig("TRG.SUBSLOTS", null);
                _params.AddConfig("TRG.OFFSET", null);
                _params.AddConfig("TRG.SLOT.TIME", null);
                _params.AddConfig("SCHEDULE.START", null);
                _params.AddConfig("SCHEDULE.STOP", null);
            }
            else
            {
                //log
                _params.AddConfig("LOG.FLG.EVENT.LOG.SMS", null);
                _params.AddConfig("LOG.FLG.EVENT.LOG.EMAIL", null);
                _params.AddConfig("LOG.FLG.EVENT.LOG.POST", null);
                _params.AddConfig("LOG.FLG.EVENT.LOG.PUBLISH", null);
                _params.AddConfig("LOG.FLG.EVENT.REPORT.FTP", null);
                _params.AddConfig("LOG.FLG.EVENT.REPORT.EMAIL", null);
                _params.AddConfig("LOG.FLG.EVENT.REPORT.SD", null);
                _params.AddConfig("LOG.FLG.DATA.LOG.SMS", null);
                _params.AddConfig("LOG.FLG.DATA.LOG.EMAIL", null);
                _params.AddConfig("LOG.FLG.DATA.LOG.POST", null);
                _params.AddConfig("LOG.FLG.DATA.LOG.PUBLISH", null);
                // Only versions 4 and above get DATA.LOG.ASYNC; for example a version 3 wrapper
                // skips this but still gets the shutdown flags below.
                if (_staticWrapper.Version > 3)
                {
                    _params.AddConfig("LOG.FLG.DATA.LOG.ASYNC", null);
                }
                _params.AddConfig("LOG.FLG.DATA.REPORT.TOT", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.STOP", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.ASYNC", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.SMS", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.FTP", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.EMAIL", null);
                _params.AddConfig("LOG.FLG.DATA.REPORT.SD", null);
                // Versions 3 and above get the two shutdown flags; a version 2 wrapper gets
                // neither.
                if (_staticWrapper.Version > 2)
                {
                    _params.AddConfig("LOG.FLG.LOG.SHUTDOWN", null);
                    _params.AddConfig("LOG.FLG.REPORT.SHUTDOWN", null);
                }
                _params.AddConfig("LOG.FLG.INFO.ENABLE", null);
                _params.AddConfig("LOG.FLG.DIAG.ENABLE", null);
                _params.AddConfig("LOG.FLG.EVENT.ENABLE", null);
                _params.AddConfig("LOG.FLG.DATA.ENABLE", null);
                _params.AddConfig("LOG.FLG.ENABLE", null);
                _params.AddConfig("LOG.EVENT.ROTATE.COUNTER", null);
                _params.AddConfig("LOG.DATA.ROTATE.COUNTER", null);
                //timer
                _params.AddConfig("TLG.FLG.EVENT.DAY", null);
                _params.AddConfig("TLG.FLG.EVENT.WDAY0", null);
                _params.AddConfig("TLG.FLG.EVENT.WDAY1", null);
                _params.AddConfig("TLG.FLG.EVENT.WDAY2", null);
                _params.AddConfig("TLG.FLG.EVENT.WDAY3", null);
                _params.AddConfig("TLG.FLG.EVENT.WDAY4", null);
                _params.AddConfig("TLG.FLG.EVENT.WDAY5", null);
                _params.AddConfig("TLG.FLG.EVENT.WDAY6", null);
                _params.AddConfig("TLG.FLG.EVENT.MONTHLY", null);
                _params.AddConfig("TLG.FLG.EVENT.YEARLY", null);
                _params.AddConfig("TLG.FLG.EVENT.ENABLE", null);
                _params.AddConfig("TLG.FLG.DATA.DAY", null);
                _params.AddConfig("TLG.FLG.DATA.WDAY0", null);
                _params.AddConfig("TLG.FLG.DATA.WDAY1", null);
                _params.AddConfig("TLG.FLG.DATA.WDAY2", null);
                _params.AddConfig("TLG.FLG.DATA.WDAY3", null);
                _params.AddConfig("TLG.FLG.DATA.WDAY4", null);
                _params.AddConfig("TLG.FLG.DATA.WDAY5", null);
                _params.AddConfig("TLG.FLG.DATA.WDAY6", null);
                _params.AddConfig("TLG.FLG.DATA.MONTHLY", null);
                _params.AddConfig("TLG.FLG.DATA.YEARLY", null);
                _params.AddConfig("TLG.FLG.DATA.ENABLE", null);
                _params.AddConfig("TLG.DATA.OFFSET", null);
                _params.AddConfig("TLG.DATA.TRIGGER.TIME", null);
                _params.AddConfig("TLG.DATA.REPORT.TRIGGERS", null);
                _params.AddConfig("TLG.EVENT.OFFSET", null);
                _params.AddConfig("TLG.EVENT.REPORT.TIME", null);
            }



            // Added for every version after the branch, with indexes 0 and 1 plus the three group
            // and action parameters that follow.
            _params.AddConfig("RUN.GROUP", 0, null);
            _params.AddConfig("RUN.GROUP", 1, null);
            _params.AddConfig("LOG.EVENT.GROUP", null);
            _params.AddConfig("LOG.DATA.GROUP", null);
            _params.AddConfig("LOG.REPORT.ACTION", null);

            _commands = new List<ControlCommand>();

            // The counter increases on every call, even when the action is missing, so each action
            // keeps a fixed index: if LOG.TRGA is absent, LOG.TRGB still uses index 3 and index 2
            // has no command parameters.
            int i = 0;
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.START"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.STOP"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.TRGA"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.TRGB"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.TRGC"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.TRGD"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.TRGE"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.TRGF"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.TRGG"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("LOG.TRGH"));
        }

        /// <summary>
        /// Refreshes only visibility; unlike Init it does not re-read each command's fast
        /// parameter.
        /// </summary>
        public void Update()
        {
            if (_commands != null)
            {
                // A false or unset LOG.FLG.ENABLE hides every command button together.
                bool showButtons = _params.GetValueBoolean("LOG.FLG.ENABLE");
                foreach (ControlCommand command in _commands)
                {
                    command.IsFastVisible = showButtons;
                }
            }
        }

        public string Interface
        {
            get { return _staticWrapper.TypeName; }
        }

        public DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        public string Name
        {
            get { return _staticWrapper.Name; }
        }

        public string Label
        {
            get { return _staticWrapper.Label; }
        }

        public string ShortDescription
        {
            get { return _shortDescription; }
        }

        public string LongDescription
        {
            get { return _longDescription; }
        }

        public ElementDataReferenceList References
        {
            get { return _refs; }
        }

        public ElementDataParamList Params
        {
            get { return _params; }
        }

        /// <summary>
        /// Reads each command's fast parameter before applying visibility from LOG.FLG.ENABLE.
        /// </summary>
        public void Init()
        {
            if (_commands != null)
            {
                bool showButtons = _params.GetValueBoolean("LOG.FLG.ENABLE");
                foreach (ControlCommand command in _commands)
                {
                    command.ReadFastParam();
                    command.IsFastVisible = showButtons;
                }
            }
        }

        /// <summary>
        /// Does nothing while the edit form is locked; otherwise opens the form matching the
        /// version split used when the parameters were registered.
        /// </summary>
        public void ShowEditForm()
        {
            if (!Workspace.WorkspaceManager.Windows.IsLockedEditForm())
            {
                // Version 2 and above use the newer form, matching the constructor branch that
                // registers the EVENT and DATA parameters.
                if (_staticWrapper.Version > 1)
                {
                    Log2DataForm dlg = new Log2DataForm(_item.Model.Document, this);
                    Workspace.WorkspaceManager.Windows.ShowDialogEditForm(dlg, true);
                }
                else
                {
                    Log1DataForm dlg = new Log1DataForm(_item.Model.Document, this);
                    Workspace.WorkspaceManager.Windows.ShowDialogEditForm(dlg, true);
                }
            }
        }

        /// <summary>
        /// Orders by topic; an item without a topic sorts after one that has it, and when this item
        /// has none it returns 1 regardless of the other.
        /// </summary>
        public int CompareTo(IElementData data)
        {
            if (_ordertopic == null) return 1;
            if (data.OrderTopic == null) return -1;
            return _ordertopic.CompareTo(data.OrderTopic);
        }

        /// <summary>
        /// Build passes other than Start and GenerateLevel1 are ignored by this item.
        /// </summary>
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start:
                    runStart(build);
                    break;
                case DataGeneratorPass.GenerateLevel1:
                    runGenerate(build);
                    break;
            }
        }

        /// <summary>
        /// Empties the lists but keeps them and the wrapper, so the object stays usable; after
        /// Remove the null checks make this a no-op.
        /// </summary>
        public void Clear()
        {
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        /// <summary>
        /// Calls Remove on each list before dropping it, then clears the wrapper and descriptions;
        /// runStart treats a null wrapper as a build error.
        /// </summary>
        public void Remove()
        {
            if (_refs != null)
            {
                _refs.Remove();
                _refs = null;
            }

            if (_params != null)
            {
                _params.Remove();
                _params = null;
            }

            _staticWrapper = null;
            _item = null;
            _shortDescription = null;
            _longDescription = null;
        }

        /// <summary>
        /// A null action adds no parameters and no command, leaving a gap at index n.
        /// </summary>
        private void createStaticCommand(int n, BaseActionWrapper action)
        {
            if (action != null)
            {
                // These three indexed parameters must exist before AllocCommand, since the command
                // is given the same names and index n to bind to them.
                _params.AddConfig("COMMAND.FLGS", n, null);
                _params.AddConfig("COMMAND.ALIAS", n, null);
                _params.AddBuild("COMMAND.ACTION", n, null);
                ControlCommand command = _item.Model.Document.ApplicationSettings.AllocCommand(action, true, this, "COMMAND.FLGS", "COMMAND.ACTION", "COMMAND.ALIAS", n);
                _commands.Add(command);
            }
        }

        private void runStart(ProjectBuild build)
        {
            // Cleans the parameters before the checks below read and set values for this build.
            _params.Clean();

            // An error is recorded when the wrapper is missing or AssignTimerWrapper returns
            // false; runGenerate then skips this item.
            _buildError = _staticWrapper == null || !_staticWrapper.AssignTimerWrapper();
            if (!_buildError)
            {
                _params.SetValueBoolean("LOG.FLG.CTRL.ENABLE", false);

                // Only warns, without failing the build, when logging and data logging are both
                // enabled but no document variable is logged.
                if (_params.GetValueBoolean("LOG.FLG.ENABLE") && _params.GetValueBoolean("LOG.FLG.DATA.ENABLE") && !_item.Model.Document.Variables.IsAnyLogged())
                {
                    build.AddWarningMessage(Seal.Properties.Resources.WarningNoLogged, Name);
                }
            }
        }

        /// <summary>
        /// Produces nothing when runStart flagged an error, or when the build's publish settings
        /// leave OPT_CTRL off.
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            if (_buildError) return;

            //Publish if ctrl logic
            if (build.Settings.PublishOption.OPT_CTRL)
            {
                _staticWrapper.GenerateTags(build, this);
            }
        }
    }
}
