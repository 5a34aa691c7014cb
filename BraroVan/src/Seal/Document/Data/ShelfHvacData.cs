/*
 * Holds the build data for one HVAC shelf element: it wraps the element's IoHvacWrapper, registers
 * the flash build and config parameters the HVAC uses, and allocates a set of control commands in
 * the document's application settings. A build drives it through Generate: the Start pass cleans
 * the parameters and copies each point's logged state (and, with the MQTT option, its published
 * state) into flag parameters. The GenerateLevel1 pass then asks the wrapper to emit tags when the
 * controller publish option is on. Init, run at the end of a build step, shows or hides the
 * wrapper from the NTC and radio flags and marks every command fast-visible.
 */
using System;
using System.Collections.Generic;
using Seal.Document.Application;
using Seal.Document.RtuWrappers;
using Seal.Elements;
using Seal.Elements.Shelf;
using Seal.Model;
using Seal.Resources;
using Seal.Workspace;
using Seal.Windows.Edit;
using SealLogger;

namespace Seal.Document.Data
{
    /// <summary>
    /// Defines data shelf ctrl for a HVAC 
    /// </summary>
    public class ShelfHvacData : IElementData
    {
        /// <summary>
        /// The shelf element this data was built for; its Model.Document supplies the application
        /// settings used to allocate commands and the document handed to the edit form.
        /// </summary>
        private ShelfElement _item;
        /// <summary>
        /// The same object as _item.Wrapper, cast once in the constructor; the cast throws
        /// InvalidCastException if the element's wrapper is not an IoHvacWrapper.
        /// </summary>
        private IoHvacWrapper _staticWrapper;

        /// <summary>
        /// A fixed shelf/HVAC weight with zero indices, so every HVAC data sorts at the same
        /// position relative to other data in CompareTo.
        /// </summary>
        private DataOrderTopic _ordertopic;
        /// <summary>
        /// Both descriptions are formatted once in the constructor and are not rebuilt if the
        /// wrapper's label or description changes later.
        /// </summary>
        private string _shortDescription;
        private string _longDescription;
        private bool _buildError;

        private ElementDataReferenceList _refs;
        private ElementDataParamList _params;

        /// <summary>
        /// Commands created by createStaticCommand, one for each action the wrapper resolves; Init
        /// walks this list to set fast visibility.
        /// </summary>
        private List<ControlCommand> _commands;

        /// <summary>
        /// Tracks whether the wrapper is meant to be shown; it is set by Init from the parameters
        /// and by the IsEnabled setter.
        /// </summary>
        private bool _isEnabled;

        /// <summary>
        /// Defines if the hvac is line
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set 
            {
                _isEnabled = value;
                // Show or Hide is called only when the wrapper's visibility differs from the
                // requested value, so setting the same value twice does nothing more.
                if (value)
                {
                    if (!_staticWrapper.IsVisible) _staticWrapper.Show();
                }
                else
                {
                    if (_staticWrapper.IsVisible) _staticWrapper.Hide();
                }
            }
        }

        /// <summary>
        /// The runtime wrapper
        /// </summary>
        public IoHvacWrapper Rtu
        {
            get { return _staticWrapper; }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ShelfHvacData"/> class.
        /// </summary>
        public ShelfHvacData(ShelfElement item)
        {
            _item = item;
            _staticWrapper = (IoHvacWrapper)item.Wrapper;

            _ordertopic = new DataOrderTopic(
                ProjectBuild.WEIGHT_SHELF,
                ProjectBuild.SUB_WEIGHT_SHELF_HVAC,
                0,
                0);

            _shortDescription = string.Format(Seal.Properties.Resources.FormatAinShortDescription, _staticWrapper.Description);
            _longDescription = string.Format(Seal.Properties.Resources.FormatAinLongDescription, _staticWrapper.Label, _staticWrapper.Description);

            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();

            // Static references to set in flash
            _params.AddBuild("HVAC.FLG.LOG.VAL", null);
            _params.AddBuild("HVAC.FLG.LOG.AVG", null);
            _params.AddBuild("HVAC.FLG.LOG.MIN", null);
            _params.AddBuild("HVAC.FLG.LOG.MAX", null);

            // MQTT
            if (_staticWrapper.OPTION_MQTT)
            {
                // Publish flags are registered only when the MQTT option is on, and runStart fills
                // them under the same condition, so both places must stay in step.
                _params.AddBuild("HVAC.FLG.PUB.VAL", null);
                _params.AddBuild("HVAC.FLG.PUB.AVG", null);
                _params.AddBuild("HVAC.FLG.PUB.MIN", null);
                _params.AddBuild("HVAC.FLG.PUB.MAX", null);
            }

            // Config params
            _params.AddConfig("INFO", null);
            _params.AddConfig("NTC.FLG.FILTER", null);
            _params.AddConfig("NTC.VALUE.OFFSET", null);
            _params.AddConfig("HVAC.FLG.NTC", null);
            _params.AddConfig("HVAC.FLG.RADIO", null);
            _params.AddConfig("HVAC.FLG.HEAT", null);
            _params.AddConfig("HVAC.FLG.COOL", null);
            _params.AddConfig("HVAC.FLG.AUTO", null);
            _params.AddConfig("HVAC.FLG.ECONOMY", null);
            _params.AddConfig("HVAC.CONDITION", null);

            _params.AddConfig("HVAC.FORMAT.DIGITS", null);
            _params.AddConfig("HVAC.FORMAT.ENABLE", null);
            _params.AddConfig("HVAC.ALARM.ON.DELAY", null);
            _params.AddConfig("HVAC.ALARM.OFF.DELAY", null);

            _params.AddConfig("HVAC.VALUE.MAX", null);
            _params.AddConfig("HVAC.COOL.COMFORT", null);
            _params.AddConfig("HVAC.COOL.ECONOMY", null);
            _params.AddConfig("HVAC.HEAT.COMFORT", null);
            _params.AddConfig("HVAC.HEAT.ECONOMY", null);
            _params.AddConfig("HVAC.VALUE.MIN", null);

            _params.AddConfig("HVAC.ALARM.ON.DELAY", null);
            _params.AddConfig("HVAC.VALUE.DELTA", null);

            // Static commands
            _commands = new List<ControlCommand>();
            // i gives each command its slot index n and increments even when createStaticCommand
            // skips a missing action, so slots keep fixed positions: if HVAC.MAN.HC resolves to
            // null, slot 1 stays empty and HVAC.MAN.HE still uses slot 2.
            int i = 0;
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.MAN.OFF"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.MAN.HC"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.MAN.HE"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.MAN.CC"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.MAN.CE"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.EXIT.MAN"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.PRG.OFF"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.PRG.HC"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.PRG.HE"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.PRG.CC"));
            createStaticCommand(i++, _staticWrapper.GetGlobalActionWrapper("HVAC.PRG.CE"));
        }

        #region IElementData Members

        /// <summary>
        /// Static interface name
        /// </summary>
        public string Interface
        {
            get { return _staticWrapper.TypeName; }
        }

        /// <summary>
        /// Order topic used to generate data
        /// </summary>
        public DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        /// <summary>
        /// Reference name
        /// </summary>
        public string Name
        {
            get { return _staticWrapper.Name; }
        }

        /// <summary>
        /// Reference label
        /// </summary>
        public string Label
        {
            get { return _staticWrapper.Label; }
        }

        /// <summary>
        /// Reference short description
        /// </summary>
        public string ShortDescription
        {
            get { return _shortDescription; }
        }

        /// <summary>
        /// Reference long description
        /// </summary>
        public string LongDescription
        {
            get { return _longDescription; }
        }

        /// <summary>
        /// Associated references data
        /// </summary>
        public ElementDataReferenceList References
        {
            get { return _refs; }
        }

        /// <summary>
        /// Associated parameter datas
        /// </summary>
        public ElementDataParamList Params
        {
            get { return _params; }
        }

        /// <summary>
        /// Initialize the data at the end of build step (to update UI for example)
        /// </summary>
        public void Init()
        {
            // Either flag enables the HVAC: with NTC true and radio false the wrapper is shown;
            // with both false it is hidden. Unlike the setter, Show or Hide is called here without
            // checking the current visibility.
            if (_params.GetValueBoolean("HVAC.FLG.NTC") || _params.GetValueBoolean("HVAC.FLG.RADIO"))
            {
                _isEnabled = true;
                _staticWrapper.Show();
            }
            else
            {
                _isEnabled = false;
                _staticWrapper.Hide();
            }

            if (_commands != null)
            {
                foreach (ControlCommand c in _commands)
                {
                    // Each command reads its fast parameters, forces IsFastVisible on, then writes
                    // them back; the read comes first so the write starts from the values just
                    // read.
                    c.ReadFastParam();
                    c.IsFastVisible = true;
                    c.WriteFastParam();
                }
            }
        }

        /// <summary>
        /// Show UI to edit the data if available
        /// </summary>
        public void ShowEditForm()
        {
            // Returns without opening anything while another edit form holds the lock.
            if (WorkspaceManager.Windows.IsLockedEditForm()) return;
            HvacDataForm form = new HvacDataForm(_item.Model.Document, this, HvacDataFormIndex.General);
            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
        }

        /// <summary>
        /// Order data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int CompareTo(IElementData data)
        {
            // A null own topic sorts after the other data and a null other topic sorts before it;
            // here _ordertopic is set in the constructor, so only the second check can apply.
            if (_ordertopic == null) return 1;
            if (data.OrderTopic == null) return -1;

            return _ordertopic.CompareTo(data.OrderTopic);
        }

        /// <summary>
        /// Generate tags
        /// </summary>
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            // Only Start and GenerateLevel1 do work, and other passes are ignored. Start must run
            // first because it sets _buildError, which runGenerate checks.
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
        /// Clear cached datas
        /// </summary>
        public void Clear()
        {
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        /// <summary>
        /// Remove cached datas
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

            // After Remove the wrapper and element are null, so members that read them, such as
            // Name, IsEnabled or ShowEditForm, must not be called on this instance again.
            _staticWrapper = null;
            _item = null;

            _shortDescription = null;
            _longDescription = null;
        }

        #endregion

        //----------------------------------------------------------------
        //				Internal processing       
        //----------------------------------------------------------------
        #region Internal processing

        private void createStaticCommand(int n, BaseActionWrapper action)
        {
            // A null action leaves its slot with no parameters and no command.
            if (action==null) return;
            // The parameters are indexed by n so each command's flags, alias and action get their
            // own slot; AllocCommand receives the same names and n to bind the command to that
            // slot.
            _params.AddConfig("COMMAND.FLGS", n, null);
            _params.AddConfig("COMMAND.ALIAS", n, null);
            _params.AddBuild("COMMAND.ACTION", n, null);
            ControlCommand cmd = _item.Model.Document.ApplicationSettings.AllocCommand(action, true, this, "COMMAND.FLGS", "COMMAND.ACTION", "COMMAND.ALIAS", n);
            _commands.Add(cmd);
        }

        /// <summary>
        /// Clear data
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            // Clean runs first, then the flags below are rewritten from each point's current
            // logged and published state.
            _params.Clean();

            if (_staticWrapper != null)
            {
                _buildError = false;
                // Each flag mirrors whether the wrapper's VAL, AVG, MIN or MAX point is logged.
                build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("VAL"), _params, "HVAC.FLG.LOG.VAL");
                build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("AVG"), _params, "HVAC.FLG.LOG.AVG");
                build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("MIN"), _params, "HVAC.FLG.LOG.MIN");
                build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("MAX"), _params, "HVAC.FLG.LOG.MAX");
                if (_staticWrapper.OPTION_MQTT)
                {
                    build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("VAL"), _params, "HVAC.FLG.PUB.VAL");
                    build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("AVG"), _params, "HVAC.FLG.PUB.AVG");
                    build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("MIN"), _params, "HVAC.FLG.PUB.MIN");
                    build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("MAX"), _params, "HVAC.FLG.PUB.MAX");
                }
            }
            else
            {
                // Without a wrapper, the GenerateLevel1 pass skips tag generation for this build.
                _buildError = true;
            }
        }

        /// <summary>
        /// Run generation
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            // Generates nothing when Start failed or when the publish settings turn off controller
            // output.
            if (_buildError) return;
            if (!build.Settings.PublishOption.OPT_CTRL) return;
            _staticWrapper.GenerateTags(build, this);
        }

        #endregion
    }
}
