/*
 * Keeps one run group: a numbered, labelled set of runnable project data items that the owning
 * manager creates and queries by id. Items join through AddRunData and leave through
 * RemoveRunData, ResetDefaults or Remove, and each change keeps the item's RunGroup back-reference
 * in step, with the manager's list view refreshed on add, remove and reset. AssignRunGroupsIds
 * writes the group's id into each item's RUN.GROUP parameter. CancelRunGroups goes the other way,
 * moving any item whose stored id names another group into that group. PopulateRunGroupListView
 * shows the group as a ListView group holding its items, or a single placeholder item when it has
 * none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.Application
{
    /*
     * Application Run Group Data Container Class
     */
    public class ApplicationRunGroup
    {
        /*
         * Static data
         */
        private static int _nextId;

        /*
         * Instance data
         */
        private ApplicationModelManager  _mngr;          // Owner manager
        /// <summary>
        /// Becomes null only in Remove; every method that uses it checks for null first, so a
        /// removed group silently ignores further calls.
        /// </summary>
        private List<IProjectDataRunnable> _data;          // Assigned run-group data
        private int                       _id;            // Identifier
        private string                    _name;          // Reference name
        private string                    _label;         // Display label
        private ListViewGroup             _listViewGroup; // List view group for the Applications tab override list (lazy init)
        /// <summary>
        /// Placeholder shown in the group while it has no items; it is created once, reused on
        /// later calls and detached from the group in Remove.
        /// </summary>
        private ListViewItem              _listViewNoneItem;
        /*
         * Properties
         */
        public int    Id    { get { return _id;    } }
        public string Name  { get { return _name;  } }
        public string Label { get { return _label; } }
        
        /*
         * Constructor
         */
        public ApplicationRunGroup(ApplicationModelManager mngr, string name, string label)
        {
            _mngr  = mngr;
            // Ids come from one static counter shared by all instances and are not reused: the
            // first group built gets 0, the next 1, and so on. This is the value that
            // CancelRunGroups later compares against RUN.GROUP and passes to GetRunGroup.
            _id    = _nextId++;
            _name  = name;
            _label = label;
            _data  = new List<IProjectDataRunnable>();
        }

        /*
         * Configuration management
         */
        public void PopulateRunGroupListView(ListView ctrl)
        {
            // Verify
            if (_data != null)
            {
                    // Add and assign list view group
                if (_listViewGroup == null)
                {
                    // The group is created once and kept, with Tag pointing back to this run group
                    // so code holding the ListViewGroup can reach it; the same object is added to
                    // whichever ListView is passed in on each call.
                    _listViewGroup = new ListViewGroup(_label);
                    _listViewGroup.Tag = this;
                }
                ctrl.Groups.Add(_listViewGroup);

                    // Create list view item for each assigned data
                if (_data.Count > 0)
                {
                    ListViewItem item;
                    foreach (var data in _data)
                    {
                        // Items that return null are left out, so a group whose members all return
                        // null shows neither items nor the placeholder.
                        item = data.GetRunGroupListViewItem();
                        if (item != null)
                        {
                            item.Group = _listViewGroup;
                            ctrl.Items.Add(item);
                        }
                    }
                }
                else
                {
                        // Add "None" item
                    if (_listViewNoneItem == null)
                    {
                        _listViewNoneItem = new ListViewItem();
                    }
                    _listViewNoneItem.Group = _listViewGroup;
                    ctrl.Items.Add(_listViewNoneItem);
                }
            }
        }
        public void AssignRunGroupsIds()
        {
                // Validate
            if (_data != null && _data.Count > 0)
            {
                // Stamps every member with this group's id so membership is stored as a parameter;
                // CancelRunGroups compares against the same RUN.GROUP value, so right after this
                // call it moves nothing.
                foreach (var data in _data)
                {
                    int current = data.Params.GetValueS32("RUN.GROUP");
                    if (current != _id)
                    {
                        data.Params.SetValueS32("RUN.GROUP", _id);
                    }
                }
            }
        }
        public void CancelRunGroups()
        {
            if (_data != null && _data.Count > 0)
            {
                // Iterates a snapshot because members are removed from _data inside the loop;
                // enumerating the list itself while removing would make foreach throw
                // InvalidOperationException.
                var copy = new IProjectDataRunnable[_data.Count];
                _data.CopyTo(copy);

                foreach (var data in copy)
                {
                    int cur = data.Params.GetValueS32("RUN.GROUP");
                    if (cur != _id)
                    {
                        _data.Remove(data);
                        // Example: an item held here in group 2 whose RUN.GROUP still reads 1 is
                        // dropped from this list and handed to group 1, whose AddRunData sets its
                        // RunGroup and refreshes the manager's list view once per moved item.
                        var grp = _mngr.GetRunGroup(cur);
                        grp.AddRunData(data);
                    }
                }
            }
        }
        
        public void AddRunData(IProjectDataRunnable data)
        {
            if (data != null && _data != null && !_data.Contains(data))
            {
                // Only this list is changed; CancelRunGroups, for one, takes the item out of its
                // old group before calling here. Null items and items already present are ignored.
                data.RunGroup = this;
                _data.Add(data);
                _mngr.UpdateRunGroupsListView();
            }
        }
        public void RemoveRunData(IProjectDataRunnable data)
        {
            if (data != null && _data != null && _data.Contains(data))
            {
                // Items not in this list are ignored and keep their back-reference; items that are
                // removed are left with no group.
                data.RunGroup = null;
                _data.Remove(data);
                _mngr.UpdateRunGroupsListView();
            }
        }
        public void ResetDefaults()
        {
            if (_data != null)
            {
                // Unlike Remove, the group stays usable afterwards with an empty list, and the
                // manager's list view is refreshed.
                foreach (var d in _data)
                {
                    d.RunGroup = null;
                }
                _data.Clear();
                _mngr.UpdateRunGroupsListView();
            }
        }
        public void Remove()
        {
                // Remove instance data
            if (_data != null)
            {
                foreach (var d in _data)
                {
                    d.RunGroup = null;
                }
                _data.Clear();
                // Nulling _data after clearing turns every later call on this group into a no-op;
                // unlike ResetDefaults, no list view refresh is requested.
                _data = null;
            }

            if (_listViewNoneItem != null)
            {
                _listViewNoneItem.Group = null;
                _listViewNoneItem = null;
            }

                // Remove list view group
            if (_listViewGroup != null)
            {
                _listViewGroup.Items.Clear();
                _listViewGroup.Tag  = null;
                _listViewGroup = null;
            }

            _mngr  = null;
            _name  = null;
            _label = null;
        }

        /*
         * Utility
         */
        public override string ToString()
        {
            // Controls that show an object through ToString display the group's label.
            return _label;
        }
    }
}
