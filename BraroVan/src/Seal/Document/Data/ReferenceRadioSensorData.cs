using System;
using System.Collections.Generic;
using Seal.Document.Application;
using Seal.Document.Radio;
using Seal.Document.RtuWrappers;
using Seal.Elements;
using Seal.Resources;
using SealLogger;

namespace Seal.Document.Data
{
    /// <summary>
    /// Defines data for virtual sensors datas
    /// </summary>
    public class ReferenceRadioSensorData : IElementData
    {
        /// <summary>
        /// The order topic, names and descriptions all come from the sensor. Once Remove has run,
        /// they return null.
        /// </summary>
        private ProjectDocument _document;
        private CtrlRadioSensorWrapper _staticWrapper;
        private RadioSensor _sensor;

        private ElementDataReferenceList _refs;
        private ElementDataParamList _params;
        private bool _buildError;

        private ControlCommandGroup _commandGroup;
        private List<ControlCommand> _commands;

        /// <summary>
        /// Creates a new instance of the <see cref="ReferenceRadioSensorData"/> class.
        /// </summary>
        public ReferenceRadioSensorData(RadioSensor sensor)
        {
            // The sensor must not be null here, because its Document and Rtu are read right away.
            _document = sensor.Document;
            _sensor = sensor;
            _staticWrapper = sensor.Rtu;

            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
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
            get
            {
                if (_sensor != null) return _sensor.OrderTopic;
                return null;
            }
        }

        /// <summary>
        /// Reference name
        /// </summary>
        public string Name
        {
            get
            {
                if (_sensor != null) return _sensor.Name;
                return null;
            }
        }

        /// <summary>
        /// Reference label
        /// </summary>
        public string Label
        {
            get
            {
                if (_sensor != null) return _sensor.Label;
                return null;
            }
        }

        /// <summary>
        /// Reference short description
        /// </summary>
        public string ShortDescription
        {
            // The setter writes through to the sensor. When no sensor is attached, the new value
            // is dropped without notice.
            get { if (_sensor != null) return _sensor.Description; return null; }
            set { if (_sensor != null) _sensor.Description = value; }
        }

        /// <summary>
        /// Reference long description
        /// </summary>
        public string LongDescription
        {
            get {if (_sensor != null) return _sensor.Description; return null;}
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
        }

        /// <summary>
        /// Show UI to edit the data if available
        /// </summary>
        public void ShowEditForm()
        {
        }

        /// <summary>
        /// Order data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int CompareTo(IElementData data)
        {
            // This uses the property instead of a field, because the order topic lives on the
            // sensor and becomes null after Remove.
            if (OrderTopic == null) return 1;
            if (data.OrderTopic == null) return -1;

            return OrderTopic.CompareTo(data.OrderTopic);
        }

        /// <summary>
        /// Generate tags
        /// </summary>
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start:
                    runStart(build);
                    break;
                case DataGeneratorPass.Assign1:
                    runAssign(build);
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
            // Commands and the command group are given back to the application settings before the
            // references are dropped, so no application entries are left behind.
            _staticWrapper = null;

            // Cleanup of commands only happens when application settings exist. Otherwise
            // _commands and _commandGroup keep their references.
            if (_document.ApplicationSettings != null)
            {
                // Clear application commands
                if (_commands != null)
                {
                    foreach (ControlCommand c in _commands)
                        _document.ApplicationSettings.RemoveCommand(c);
                    _commands.Clear();
                    _commands = null;
                }

                // Clear application command group
                if (_commandGroup != null)
                {
                    _document.ApplicationSettings.RemoveCommandGroup(_commandGroup);
                    _commandGroup.Remove();
                    _commandGroup = null;
                }
            }

            // Unlike the other data classes, the lists are removed here but not set to null.
            if (_refs != null) _refs.Remove();
            if (_params != null) _params.Remove();

            _sensor = null;
            _staticWrapper = null;
            _document = null;
        }

        #endregion

        //----------------------------------------------------------------
        //				Internal processing       
        //----------------------------------------------------------------
        #region Internal processing

        /// <summary>
        /// Clear data
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            _params.Clean();
            // A build with no target, or data whose sensor has been removed, is marked as an error
            // so that GenerateLevel1 does nothing.
            if (build.Target == null || _sensor == null) { _buildError = true; return; }
            _buildError = false;
        }

        /// <summary>
        /// Assign keys
        /// </summary>
        private void runAssign(ProjectBuild build)
        {
        }

        /// <summary>
        /// Run generation
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            if (_buildError) return;
            if (!build.Settings.PublishOption.OPT_CTRL) return;
            // The sensor is passed on, because a single static wrapper generates tags for the
            // sensor it is given.
            _staticWrapper.GenerateTags(build, this, _sensor);
        }

        #endregion
    }
}
