/*
 * Ties a cloud settings model to its admin wrapper as one build element: identity, label and
 * descriptions come from the wrapper, and the build checks read the model. The build drives it
 * through Generate in two passes. Start cleans the params, checks that both references exist,
 * warns about flagged client options and records a failure flag. GenerateLevel1 reads that flag
 * and, when the cloud publish option is on, has the wrapper emit tags for this element, so Start
 * must come first in each build. Remove detaches everything and ends the element's use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Seal.Elements;
using Seal.Document.Admin;
using Seal.Windows.Edit;
using Seal.Workspace;
using Seal.Document.RtuWrappers;
using Seal.Document.Protocol.Internal;
using Seal.Document.Protocol.Cloud;

namespace Seal.Document.Data
{
    /// <summary>
    /// Define Cloud configuration for a RTU
    /// </summary>
    public class ReferenceCloudData : IElementData, IComparable<IElementData>
    {
        /// <summary>
        /// Cloud settings whose option-error flags are checked during the build and whose manager
        /// supplies the document for the edit form; Remove nulls it.
        /// </summary>
        private CloudSettings _model;
        public CloudSettings Model { get { return _model; } }

        private AdminCloudWrapper _staticWrapper;
        public AdminCloudWrapper Rtu { get { return _staticWrapper; } }

        /// <summary>
        /// Sort key built once in the constructor and left untouched by Remove.
        /// </summary>
        DataOrderTopic _ordertopic;
        string _shortdescription;
        string _longdescription;
        ElementDataReferenceList _refs;
        ElementDataParamList _params;

        /// <summary>
        /// Set by the Start pass and read by GenerateLevel1; it starts false, so a GenerateLevel1
        /// with no Start before it would call the wrapper unchecked.
        /// </summary>
        bool _buildError;

        #region Constructors

        public ReferenceCloudData(CloudSettings model, AdminCloudWrapper wrapper)
        {
            _model = model;
            _staticWrapper = wrapper;
            // Shares the admin weight with the other reference classes here and uses zeros for the
            // last two values, so only the cloud sub-weight sets it apart.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_ADM, ProjectBuild.SUB_WEIGHT_ADM_CLOUD, 0, 0);
            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
        }

        #endregion

        #region IReferenceData implementation

        public string Interface { get { return _staticWrapper.TypeName; } }
        public DataOrderTopic OrderTopic { get { return _ordertopic; } }
        public string Name { get { return _staticWrapper.Name; } }
        public string Label { get { return _staticWrapper.Label; } }

        public string ShortDescription
        {
            get
            {
                // Formatted on first read and cached, so later changes to the wrapper's
                // description are not picked up.
                if (_shortdescription == null)
                {
                    _shortdescription = string.Format(Properties.Resources.FormatCloudShortDescription, _staticWrapper.Description);
                }
                return _shortdescription;
            }
        }

        public string LongDescription
        {
            get
            {
                if (_longdescription == null)
                {
                    _longdescription = string.Format(Properties.Resources.FormatCloudLongDescription, _staticWrapper.Label, _staticWrapper.Description);
                }
                return _longdescription;
            }
        }

        public ElementDataReferenceList References { get { return _refs; } }

        public ElementDataParamList Params { get { return _params; } }

        public void Init() 
        {
            
        }

        public void ShowEditForm()
        {
            // Does nothing while another edit form holds the lock.
            if (WorkspaceManager.Windows.IsLockedEditForm()) return;

            CloudDataForm form = new CloudDataForm(_model.Manager.Document);
            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
        }

        public int CompareTo(IElementData data)
        {
            // An element without an order topic sorts after the other one, and an element compared
            // against one without a topic sorts before it; the constructor always sets this field.
            if (_ordertopic == null) return 1;
            if (data.OrderTopic == null) return -1;
            return _ordertopic.CompareTo(data.OrderTopic);
        }
        #endregion

        #region Data Generation

        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            // Only Start and GenerateLevel1 do work; any other pass is ignored.
            switch (pass)
            {
                case DataGeneratorPass.Start: runStart(build); break;
                case DataGeneratorPass.GenerateLevel1: runGenerate(build); break;
            }
        }

        public void Clear()
        {
            // Empties the lists but keeps them, so the element can still be generated; Remove
            // instead discards them.
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        public void Remove()
        {
            // Tears down both lists and drops every reference, after which the properties that
            // read the wrapper would hit null, so the element must not be used again.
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
            _model = null;
            _staticWrapper = null;
            _shortdescription = null;
            _longdescription = null;
        }

        private void runStart(ProjectBuild build)
        {
            // _params is used without a null check, so Start must not run after Remove.
            _params.Clean();

            if (_staticWrapper != null && _model != null)
            {
                // Each flagged option adds a warning tagged with this element's name; warnings
                // leave the error flag false, so tags are still generated.
                if (_model.IsErrorFTPClientOptionMobile) build.AddWarningMessage(Properties.Resources.ErrorFTPClientOptionMobile, Name);
                if (_model.IsErrorFTPClientOptionRemote) build.AddWarningMessage(Properties.Resources.ErrorFTPClientOptionRemote, Name);
                if (_model.IsErrorSMTPClientOptionMobile) build.AddWarningMessage(Properties.Resources.ErrorSMTPClientOptionMobile, Name);
                if (_model.IsErrorSMTPClientOptionRemote) build.AddWarningMessage(Properties.Resources.ErrorSMTPClientOptionRemote, Name);
                if (_model.IsErrorHTTPClientOptionMobile) build.AddWarningMessage(Properties.Resources.ErrorHTTPClientOptionMobile, Name);
                if (_model.IsErrorHTTPClientOptionRemote) build.AddWarningMessage(Properties.Resources.ErrorHTTPClientOptionRemote, Name);
                if (_model.IsErrorMQTTClientOptionMobile) build.AddWarningMessage(Properties.Resources.ErrorMQTTClientOptionMobile, Name);

                _buildError = false;
            }
            else
            {
                _buildError = true;
            }
        }

        private void runGenerate(ProjectBuild build)
        {
            // Emits tags only when Start found both references and the project's cloud publish
            // option is enabled; otherwise the pass is a no-op.
            if (!_buildError && build.Settings.PublishOption.OPT_CLOUD) _staticWrapper.GenerateTags(build, this);
        }
        #endregion
    }

   

}
