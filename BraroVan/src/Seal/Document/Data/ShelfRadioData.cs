using System;
using System.Collections.Generic;
using Seal.Document.Application;
using Seal.Document.Control;
using Seal.Document.Radio;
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
    /// Defines data shelf ctrl for a ctrl
    /// </summary>
    public class ShelfRadioData : IElementData
    {
        /// <summary>
        /// The shelf element's wrapper must be a CtrlRadioWrapper. Any other type makes the cast in
        /// the constructor throw.
        /// </summary>
        private ShelfElement _item;
        private CtrlRadioWrapper _staticWrapper;

        private DataOrderTopic _ordertopic;
        private string _shortDescription;
        private string _longDescription;
        private bool _buildError;

        private ElementDataReferenceList _refs;
        private ElementDataParamList _params;

        private RadioModel _mngr;

        /// <summary>
        /// Creates a new instance of the <see cref="ShelfRadioData"/> class.
        /// </summary>
        public ShelfRadioData(ShelfElement item, RadioModel mngr)
        {
            _item = item;
            _mngr = mngr;
            _staticWrapper = (CtrlRadioWrapper)item.Wrapper;

            // Radio data shares the shelf XVAR sub-weight, and its index is fixed at 0.
            _ordertopic = new DataOrderTopic(
                ProjectBuild.WEIGHT_SHELF,
                ProjectBuild.SUB_WEIGHT_SHELF_XVAR,
                0,
                0);

            // The descriptions are formatted once, at construction. Later changes to the wrapper
            // label or description are not shown.
            _shortDescription = string.Format(Seal.Properties.Resources.FormatRadioShortDescription, _staticWrapper.Description);
            _longDescription = string.Format(Seal.Properties.Resources.FormatRadioLongDescription, _staticWrapper.Label, _staticWrapper.Description);

            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
        }

        /// <summary>
        /// Update data
        /// </summary>
        public void Update()
        {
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
        }

        /// <summary>
        /// Show UI to edit the data if available
        /// </summary>
        public void ShowEditForm()
        {
            if (WorkspaceManager.Windows.IsLockedEditForm()) return;
            // The dialog gets this instance and is shown with true, unlike the GPS, GNSS and HVAC
            // forms, which pass false.
            RadioDataForm form = new RadioDataForm(_item.Model.Document, this);
            WorkspaceManager.Windows.ShowDialogEditForm(form, true);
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

            // After Remove, Name, Label and Interface throw, so this instance must not be used
            // again.
            _staticWrapper = null;
            _item = null;

            _shortDescription = null;
            _longDescription = null;

        }

        #endregion

        #region Internal procesing

        /// <summary>
        /// Clear data
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            _params.Clean();

            // Only the wrapper is checked. _mngr is passed to GenerateTags without a null check.
            if (_staticWrapper != null)
            {
                _buildError = false;
            }
            else
            {
                _buildError = true;
            }
        }

        /// <summary>
        /// Run generation
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            if (_buildError) return;
            if (!build.Settings.PublishOption.OPT_CTRL) return;

            // Generation is gated by the control publish option and passes the radio model as
            // well.
            _staticWrapper.GenerateTags(build, this, _mngr);
        }

        #endregion
    }
}
