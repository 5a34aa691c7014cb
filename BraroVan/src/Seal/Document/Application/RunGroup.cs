/*
 * Keeps the runnable elements of one run group and mirrors them into a WinForms ListView group.
 * Each group takes a sequential id from a static counter. AssignRunGroupsIds copies that id into
 * each member's RUN.GROUP parameter. CancelRunGroups moves members whose parameter names another
 * id to the group the model returns for that id. Adding or removing members updates each element's
 * RunGroup back-reference and asks the model to refresh its list view.
 */
using Seal.Elements;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Seal.Document.Application
{
    public class RunGroup
    {
        /// <summary>
        /// Shared by all instances, so ids run 0, 1, 2 in creation order since the last ResetIndex.
        /// </summary>
        private static int _nextId = 0;

        private ApplicationModel _mngr;
        private List<IElementDataRunnable> _data;
        private int _id = 0;
        private string _name;
        private string _label;

        public int Index
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Label
        {
            get { return _label; }
        }

        private ListViewGroup _listViewGroup;

        private ListViewItem _listViewNoneItem;

        /// <summary>
        /// Takes the current counter value and then increments it; for example, after ResetIndex
        /// the third group built has Index 2.
        /// </summary>
        public RunGroup(ApplicationModel mngr, string name, string label)
        {
            _mngr = mngr;
            _id = _nextId++;
            _name = name;
            _label = label;
            _data = new List<IElementDataRunnable>();
        }

        public static void ResetIndex()
        {
            _nextId = 0;
        }

        /// <summary>
        /// Creates the ListViewGroup once, reuses it on later calls, and tags it with this object.
        /// An empty group gets one blank placeholder item so it still shows a row, and elements
        /// returning a null item are skipped. After Remove, _data is null and nothing is added.
        /// </summary>
        public void PopulateRunGroupListView(ListView ctrl)
        {
            if (_data != null)
            {
                if (_listViewGroup == null)
                {
                    _listViewGroup = new ListViewGroup(_label);
                    _listViewGroup.Tag = this;
                }

                ctrl.Groups.Add(_listViewGroup);

                if (_data.Count > 0)
                {
                    foreach (IElementDataRunnable elem in _data)
                    {
                        ListViewItem eleLvItem = elem.GetRunGroupListViewItem();

                        if (eleLvItem != null)
                        {
                            eleLvItem.Group = _listViewGroup;
                            ctrl.Items.Add(eleLvItem);
                        }
                    }
                }
                else
                {
                    if (_listViewNoneItem == null)
                    {
                        _listViewNoneItem = new ListViewItem();
                    }

                    _listViewNoneItem.Group = _listViewGroup;
                    ctrl.Items.Add(_listViewNoneItem);
                }
            }
        }

        /// <summary>
        /// Writes this group's id into RUN.GROUP for each member, skipping ones already equal. For
        /// example, a member holding 0 in the group with Index 2 is set to 2.
        /// </summary>
        public void AssignRunGroupsIds()
        {
            if (_data != null && _data.Count > 0)
            {
                foreach (IElementDataRunnable elem in _data)
                {
                    int newGroupId = _id;

                    if (elem.Params.GetValueS32("RUN.GROUP") != newGroupId)
                    {
                        elem.Params.SetValueS32("RUN.GROUP", newGroupId);
                    }
                }
            }
        }

        /// <summary>
        /// Iterates a copy because members are removed from _data inside the loop, and changing a
        /// List during foreach over it throws. For example, a member in group 1 whose RUN.GROUP
        /// reads 3 leaves this list and is added to the group the model returns for 3. That add
        /// also resets its RunGroup back-reference.
        /// </summary>
        public void CancelRunGroups()
        {
            if (_data != null && _data.Count > 0)
            {
                IElementDataRunnable[] copyData = new IElementDataRunnable[_data.Count];
                _data.CopyTo(copyData, 0);

                foreach (IElementDataRunnable elem in copyData)
                {
                    int elemGroupId = elem.Params.GetValueS32("RUN.GROUP");

                    if (elemGroupId != _id)
                    {
                        _data.Remove(elem);

                        _mngr.GetRunGroup(elemGroupId).AddRunData(elem);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores null and members already present. Each successful add triggers a list-view
        /// refresh through the model.
        /// </summary>
        public void AddRunData(IElementDataRunnable data)
        {
            if (data != null && _data != null && !_data.Contains(data))
            {
                data.RunGroup = this;

                _data.Add(data);

                _mngr.UpdateRunGroupsListView();
            }
        }

        public void RemoveRunData(IElementDataRunnable data)
        {
            if (data != null && _data != null && _data.Contains(data))
            {
                data.RunGroup = null;

                _data.Remove(data);

                _mngr.UpdateRunGroupsListView();
            }
        }

        /// <summary>
        /// Empties the group but keeps the list so it can be refilled. Remove instead sets the list
        /// to null, after which the methods here that check it do nothing.
        /// </summary>
        public void ResetDefaults()
        {
            if (_data != null)
            {
                foreach (IElementDataRunnable elem in _data)
                {
                    elem.RunGroup = null;
                }

                _data.Clear();

                _mngr.UpdateRunGroupsListView();
            }
        }

        public void Remove()
        {
            if(_data != null)
            {
                foreach(IElementDataRunnable elem in _data)
                {
                    elem.RunGroup = null;
                }

                _data.Clear();
                _data = null;
            }

            if(_listViewNoneItem != null)
            {
                _listViewNoneItem.Group = null;
                _listViewNoneItem = null;
            }
            
            if(_listViewGroup != null)
            {
                _listViewGroup.Items.Clear();
                _listViewGroup.Tag = null;
                _listViewGroup = null;
            }

            _mngr = null;
            _name = null;
            _label = null;
        }

        /// <summary>
        /// The label is the display text.
        /// </summary>
        public override string ToString()
        {
            return _label;
        }
    }
}
