using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Seal.Document.Application
{
    /// <summary>
    /// Group of data using the same run group index
    /// </summary>
    public class ProgramRunGroup
    {
        private ApplicationModel _mngr;
        private List<Seal.Elements.IElementDataRunnable> _data;
        private int _id;
        private string _name;
        private string _label;
        private ListViewGroup _listViewGroup;
        private ListViewItem _listViewNoneItem;

        /// <summary>
        /// Run group global index in the model
        /// </summary>
        public int Index
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Run group name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Run group label
        /// </summary>
        public string Label
        {
            get
            {
                return _label;
            }
        }

        /// <summary>
        /// Create a new instance of the class ProgramRunGroup
        /// </summary>
        /// <param name="mngr">Application model</param>
        /// <param name="name">Name of the Run group</param>
        /// <param name="label">Label of the Run group</param>
        public ProgramRunGroup(ApplicationModel mngr, string name, string label)
        {
            _mngr = mngr;
            // The id is taken from the model counter and the counter is advanced, so each group
            // created on the same model gets a distinct index; it is never reused after Remove.
            _id = mngr.ProgramRunGroupNextId++;
            _name = name;
            _label = label;

            _data = new List<Elements.IElementDataRunnable>();
        }

        /// <summary>
        /// Populate a list view control with the content of the group
        /// </summary>
        /// <param name="ctrl">List view control</param>
        public void PopulateRunGroupListView(ListView ctrl)
        {
        	//Check if populated
        	if (_data != null)
        	{
	        	// The list view group is created once and reused, so repopulating the control
	        	// after a clear keeps the same group object and its Tag back to this run group.
	        	if (_listViewGroup == null)
	        	{
	        		_listViewGroup = new ListViewGroup(_label);
		            _listViewGroup.Tag = this;
		        }
	            // The group is added to the control even when it holds no data, so an empty run
	            // group still shows a header.
	            ctrl.Groups.Add(_listViewGroup);
	            if (_data.Count > 0)
	            {
	            	foreach (Elements.IElementDataRunnable d in _data)
	            	{
	        			// Data returning no item is skipped, so the group may show fewer rows than
	        			// it holds.
	        			ListViewItem item = d.GetRunGroupListViewItem();
	        			if (item != null)
	        			{
        					item.Group = _listViewGroup;
	            			ctrl.Items.Add(item);
	            		}
	            	}
	            }
	            else
	            {
		        	//Add empty item
		        	if (_listViewNoneItem == null)
		        	{
		        		// An empty group shows a single blank placeholder row, reused across
		        		// repopulations so only one exists per group.
		        		_listViewNoneItem = new ListViewItem();
		        	}
	            	_listViewNoneItem.Group = _listViewGroup;
	            	ctrl.Items.Add(_listViewNoneItem);
	        	}
	        }
        }

        /// <summary>
        /// Set the RUN.GROUP if not already set
        /// </summary>
        public void AssignIds()
        {
            // Only writes RUN.GROUP where it differs, so data already carrying this index is left
            // untouched.
            if (_data != null && _data.Count > 0)
            {
                foreach (Elements.IElementDataRunnable d in _data)
                {
                    if (d.Params.GetValueS32("RUN.GROUP") != this._id)
                    {
                        d.Params.SetValueS32("RUN.GROUP", this._id);
                    }
                }
            }
        }

        /// <summary>
        /// Undo changes on the drag and drop
        /// </summary>
        public void UndoChanges()
        {
            if (_data != null && _data.Count > 0)
            {
                // The list is copied first because the loop removes entries from _data; iterating
                // _data directly would throw once it changes.
                Elements.IElementDataRunnable[] data = new Elements.IElementDataRunnable[_data.Count];
                _data.CopyTo(data, 0);
                foreach (Elements.IElementDataRunnable d in data)
                {
                    // RUN.GROUP holds the group the data belonged to before the drag, so any entry
                    // whose value differs is sent back to that group.
                    int idx = d.Params.GetValueS32("RUN.GROUP");
                    if (idx != this._id)
                    {
                        _data.Remove(d);
                        // GetRunGroup must return a group for every stored index; AddData there
                        // also sets the data's RunGroup back.
                        _mngr.GetRunGroup(idx).AddData(d);
                    }
                }
            }
        }

        /// <summary>
        /// Add a data to the run group
        /// </summary>
        public void AddData(Seal.Elements.IElementDataRunnable data)
        {
            // Duplicates are ignored, so adding the same data twice leaves one entry and no extra
            // list view refresh.
            if (data != null && _data != null && !_data.Contains(data))
            {
                // The back reference is set before the list view refresh so the rebuilt view sees
                // the data in its new group.
                data.RunGroup = this;
                _data.Add(data);
                _mngr.UpdateRunGroupsListView();
            }
        }

        /// <summary>
        /// Remove a data from the run group
        /// </summary>
        public void RemoveData(Seal.Elements.IElementDataRunnable data)
        {
            if (data != null && _data != null && _data.Contains(data))
            {
                data.RunGroup = null;
                _data.Remove(data);
                _mngr.UpdateRunGroupsListView();
            }
        }
        
        /// <summary>
        /// Reset to default the data in the list
        /// </summary>
        public void ResetDefaults()
        {
        	// After Remove _data is null, so a removed group ignores this call.
        	if (_data != null)
        	{
        		foreach (Elements.IElementDataRunnable data in _data)
	            {
	                // Clears each back reference before emptying the list so no data still points
	                // at this group.
	                data.RunGroup = null;
	            }
	            _data.Clear();
	            _mngr.UpdateRunGroupsListView();
	        }
        }

        /// <summary>
        /// Remove the run group and all data assigned
        /// </summary>
        public void Remove()
        {
        	if (_data != null)
        	{
	            foreach (Elements.IElementDataRunnable data in _data)
	            {
	                data.RunGroup = null;
	            }
	            _data.Clear();
	            // Setting _data to null marks the group as removed; PopulateRunGroupListView,
	            // AddData and RemoveData then do nothing.
	            _data = null;
	        }
        	if (_listViewNoneItem != null) 
        	{
        		_listViewNoneItem.Group = null;
        		_listViewNoneItem = null;
        	}
        	if (_listViewGroup != null) 
        	{
        		_listViewGroup.Items.Clear();
        		_listViewGroup.Tag = null;
        		_listViewGroup = null;
        	}
            // Unlike ResetDefaults, no list view refresh happens here, because the manager
            // reference is dropped.
            _mngr = null;
            _name = null;
            _label = null;
        }

        /// <summary>
        /// Label of the Program run group
        /// </summary>
        public override string ToString()
        {
            return _label;
        }
    }
}
