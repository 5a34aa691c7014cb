using System;
using Seal.Document.Admin;
using Seal.Document.RtuWrappers;
using Seal.Elements;
using Seal.Resources;
using SealLogger;
using Seal.Windows.Edit;
using Seal.Workspace;

namespace Seal.Document.Data
{
    /// <summary>
    /// Defines a refenrece data for gps
    /// </summary>
    public class ReferenceGpsData : IElementData
    {
        /// <summary>
        /// This class wraps the GPS settings and their admin wrapper. Both are needed for a build,
        /// and runStart flags an error if either is missing.
        /// </summary>
        private GpsSettings _model;
        private AdminGpsWrapper _staticWrapper;
        private DataOrderTopic _ordertopic;
        private string _shortdescription;
        private string _longdescription;
        private ElementDataReferenceList _refs;
        private ElementDataParamList _params;
        private bool _buildError;

        /// <summary>
        /// Model of the gps
        /// </summary>
        public GpsSettings Model
        {
            get { return _model; }
        }

        /// <summary>
        /// The static wrapper
        /// </summary>
        public AdminGpsWrapper Rtu
        {
            get { return _staticWrapper; }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ReferenceGpsData"/> class.
        /// </summary>
        public ReferenceGpsData(GpsSettings model, AdminGpsWrapper wrapper)
        {
            _model = model;
            _staticWrapper = wrapper;

            // GPS data sorts in the admin band. It shares the GPS sub-weight and index 0 with the
            // GNSS data.
            _ordertopic = new DataOrderTopic(
                ProjectBuild.WEIGHT_ADM,
                ProjectBuild.SUB_WEIGHT_ADM_GPS,
                0, 
                0);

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
            get 
            {
                // The text is formatted once and cached until Remove clears it. Later changes to
                // the wrapper description are not seen.
                if (_shortdescription == null) _shortdescription = string.Format(Seal.Properties.Resources.FormatGpsShortDescription, _staticWrapper.Description);
                return _shortdescription; 
            }
        }

        /// <summary>
        /// Reference long description
        /// </summary>
        public string LongDescription
        {
            get 
            {
                if (_longdescription == null) _longdescription = string.Format(Seal.Properties.Resources.FormatGpsLongDescription, _staticWrapper.Label, _staticWrapper.Description);
                return _longdescription;
            }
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
            if (WorkspaceManager.Windows.IsLockedEditForm()) return;
            // The dialog opens on the general GPS page of the model's document. _model must not be
            // null, so this must not be called after Remove.
            GpsDataForm form = new GpsDataForm(_model.Manager.Document, GpsDataFormIndex.General);
            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
        }

        /// <summary>
        /// Order data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int CompareTo(IElementData data)
        {
            // An item with no order topic sorts after every item that has one.
            if (_ordertopic == null) return 1;
            if (data.OrderTopic == null) return -1;

            return _ordertopic.CompareTo(data.OrderTopic);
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

            // After Remove, the properties that read _staticWrapper throw, so this instance must
            // not be used again.
            _model = null;
            _staticWrapper = null;

            _shortdescription = null;
            _longdescription = null;
        }

        #endregion

        private void runStart(ProjectBuild build)
        {
            // Parameters are cleaned at each build start. The error flag is then set again from
            // whether the model and wrapper still exist.
            _params.Clean();
            if (_staticWrapper != null && _model != null)
            {
                _buildError = false;
            }
            else
            {
                _buildError = true;
            }
        }

        private void runGenerate(ProjectBuild build)
        {
            // A build error from Start skips generation. The GPS publish option controls whether
            // tags are produced.
            if (_buildError) return;
            if (!build.Settings.PublishOption.OPT_GPS) return;

            _staticWrapper.GenerateTags(build, this);
        }
    }
}
