/*
 * Ties GSM settings to their admin wrapper as one build element: the wrapper supplies identity,
 * label and descriptions, and the model supplies the document for the edit form. Generate runs two
 * passes. Start cleans the params and records whether either reference is missing. GenerateLevel1
 * then has the wrapper emit tags when nothing was missing and the GSM publish option is on. Unlike
 * the cloud element, Start raises no warnings.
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

namespace Seal.Document.Data
{
    /// <summary>
    /// Define Gsm configuration for a RTU
    /// </summary>
    public class ReferenceGsmData : IElementData, IComparable<IElementData>
    {
        /// <summary>
        /// GSM settings; used to reach the document for the edit form and checked for null in
        /// Start.
        /// </summary>
        private GsmSettings _model;
        public GsmSettings Model { get { return _model; } }

        private AdminGsmWrapper _staticWrapper;
        public AdminGsmWrapper Rtu { get { return _staticWrapper; } }

        DataOrderTopic _ordertopic;
        string _shortdescription;
        string _longdescription;
        ElementDataReferenceList _refs;
        ElementDataParamList _params;

        /// <summary>
        /// Starts false and is set only by Start, so Start must precede GenerateLevel1 for the null
        /// check to protect the wrapper call.
        /// </summary>
        bool _buildError;

        #region Constructors

        public ReferenceGsmData(GsmSettings model, AdminGsmWrapper wrapper)
        {
            _model = model;
            _staticWrapper = wrapper;
            // Same admin weight as the sibling reference classes; the GSM sub-weight alone decides
            // its place among them.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_ADM, ProjectBuild.SUB_WEIGHT_ADM_GSM, 0, 0);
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
                // Cached after the first read; Remove resets the cache together with the wrapper.
                if (_shortdescription == null)
                {
                    _shortdescription = string.Format(Properties.Resources.FormatGsmShortDescription, _staticWrapper.Description);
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
                    _longdescription = string.Format(Properties.Resources.FormatGsmLongDescription, _staticWrapper.Label, _staticWrapper.Description);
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
            if (WorkspaceManager.Windows.IsLockedEditForm()) return;

            // The dialog opens at the General index of the GSM form.
            GsmDataForm form = new GsmDataForm(_model.Manager.Document, GsmDataFormIndex.General);
            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
        }

        public int CompareTo(IElementData data)
        {
            // A missing own topic sorts this element last, and a missing topic on the other
            // element sorts this one first.
            if (_ordertopic == null) return 1;
            if (data.OrderTopic == null) return -1;
            return _ordertopic.CompareTo(data.OrderTopic);
        }
        #endregion

        #region Data Generation

        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            // Passes other than Start and GenerateLevel1 fall through with no effect.
            switch (pass)
            {
                case DataGeneratorPass.Start: runStart(build); break;
                case DataGeneratorPass.GenerateLevel1: runGenerate(build); break;
            }
        }

        public void Clear()
        {
            // Empties the lists in place so the element stays usable.
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        public void Remove()
        {
            // Final teardown: the lists are removed and every reference dropped, so later reads of
            // Name, Label or Interface would dereference null.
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
            // Not null-guarded, so calling Start after Remove throws.
            _params.Clean();

            // True when either the wrapper or the model is missing, which makes the next pass skip
            // tag generation.
            _buildError = _staticWrapper == null || _model == null;
        }

        private void runGenerate(ProjectBuild build)
        {
            // Requires both a clean Start and the GSM publish option; either one failing leaves
            // the build without GSM tags.
            if (!_buildError && build.Settings.PublishOption.OPT_GSM) _staticWrapper.GenerateTags(build, this);
        }
        #endregion
    }

   

}
