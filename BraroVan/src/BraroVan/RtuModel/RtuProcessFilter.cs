/*
 * Describes one RTU process filter by its id, a pure flag, a name, label and description, and a
 * reference to the RTU model manager. ToString returns the label, so lists that display the object
 * show its label.
 */
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Data;

namespace BraroVan.RtuModel
{
    /// <summary>
    /// RTU process filter element.
    /// </summary>
    public class RtuProcessFilter
    {
        private RtuModelManager _mngr;

        /// <summary>
        /// Element unique name.
        /// </summary>
        public string Name
        {
            get { return this._name; }
        }
        private string _name;

        /// <summary>
        /// Element user defined label.
        /// </summary>
        public string Label
        {
            get { return this._label; }
        }
        private string _label;

        /// <summary>
        /// Element user defined description.
        /// </summary>
        public string Description
        {
            get { return this._description; }
        }
        private string _description;

        public RtuProcessFilterId Id;
        /// <summary>
        /// The default of true is always replaced by the constructor's pure argument; Id and IsPure
        /// are public fields that callers can still change.
        /// </summary>
        public bool IsPure = true;

        public RtuProcessFilter(RtuModelManager mngr, RtuProcessFilterId id, bool pure,
            string name, string label, string description)
        {
            this.Id = id;
            this.IsPure = pure;
            this._mngr = mngr;
            this._name = name;
            this._label = label;
            this._description = description;
        }

        /// <summary>
        /// Returns null when no label was given.
        /// </summary>
        public override string ToString()
        {
            return _label;
        }
    }
}
