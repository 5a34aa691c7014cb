#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;
using BraroVan.Easy.helper;

#endregion

namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// Picks the groups of a user (or of a notification) and renames groups. The group table is
	/// edited in place: a renamed group keeps its ID and gets the new name in UserGroups.
	/// </summary>
	public partial class EditGroups : Form
	{
		Dictionary<int, VirtualUserGroup> _UserGroups;
		VirtualUser _User;

		/// <summary>
		/// A null user starts with every box unchecked; otherwise the user's groups are checked.
		/// The user itself is not changed: the caller reads SelectedGroups after OK.
		/// </summary>
		public EditGroups(Dictionary<int, VirtualUserGroup> UserGroups, VirtualUser User, EasyDocument Document)
		{
			InitializeComponent();
			_UserGroups = UserGroups;
			_User = User;

			foreach (VirtualUserGroup Group in _UserGroups.Values)
			{
				checkedListGroups.Items.Add(new GroupItem(Group), _User != null && _User.Groups.Contains(Group.ID));
			}
		}

		Dictionary<int, VirtualUserGroup> _SelectedGroups = new Dictionary<int, VirtualUserGroup>();
		string _GroupsLabel = "";
		bool _LabelChanged = false;

		/// <summary>
		/// The checked groups by ID, filled on OK.
		/// </summary>
		public Dictionary<int, VirtualUserGroup> SelectedGroups
		{
			get { return _SelectedGroups; }
		}

		/// <summary>
		/// The checked group names joined with ", ", e.g. "Group1, Group3"; empty when none.
		/// </summary>
		public string GroupsLabel
		{
			get { return _GroupsLabel; }
		}

		/// <summary>
		/// True when a group was renamed, so labels shown elsewhere must be refreshed.
		/// </summary>
		public bool LabelChanged
		{
			get { return _LabelChanged; }
		}

		public Dictionary<int, VirtualUserGroup> UserGroups
		{
			get { return _UserGroups; }
		}

		void buttonRename_Click(object sender, EventArgs e)
		{
			GroupItem Item = checkedListGroups.SelectedItem as GroupItem;
			if (Item == null) return;

			string Name = InputBox.ShowDialog(Item.Group.Name, "Group name", Text);
			if (Name != "" && Name != Item.Group.Name)
			{
				Item.Group.Name = Name;
				_LabelChanged = true;
				// Redraws the entry with its new name; replacing it may drop its check.
				int Index = checkedListGroups.SelectedIndex;
				bool Checked = checkedListGroups.GetItemChecked(Index);
				checkedListGroups.Items[Index] = Item;
				checkedListGroups.SetItemChecked(Index, Checked);
			}
		}

		void buttonExit_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		void buttonOK_Click(object sender, EventArgs e)
		{
			_SelectedGroups.Clear();
			_GroupsLabel = "";
			foreach (GroupItem Item in checkedListGroups.CheckedItems)
			{
				_SelectedGroups.Add(Item.Group.ID, Item.Group);
				_GroupsLabel += (_GroupsLabel != "" ? ", " : "") + Item.Group.Name;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// List entry showing the group's current name.
		/// </summary>
		class GroupItem
		{
			public VirtualUserGroup Group;
			public GroupItem(VirtualUserGroup Group) { this.Group = Group; }
			public override string ToString() { return Group.Name; }
		}
	}
}
