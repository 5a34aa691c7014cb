/*
 * Carries one administrative user into the project build, exposing the user's names and
 * descriptions and assigning phone and email slots. Generate handles three passes. Start resets
 * both slot indices to -1 and clears the error flag. Assign1 asks the user's Rtu for free indices.
 * GenerateLevel1 registers tags only if assignment succeeded and user publishing is enabled.
 */
using System.Collections.Generic;
using System.Linq;

using Seal.Elements;
using Seal.Windows;
using Seal.Workspace;
using Seal.GraphModel;
using Seal.Document;
using Seal.Document.RtuWrappers;
using Seal.Windows.Edit;
using Seal.Elements.Shelf;
using Seal.Document.Admin;
using Seal.Document.Data;

namespace Seal.Document.Data
{
	public class ReferenceUserData : IElementData, IBuildUserIndex
	{
		private User _user = null;

		private DataOrderTopic _ordertopic = null;

		private ElementDataReferenceList _refs = null;

		private ElementDataParamList _params = null;

		/// <summary>
		/// A value of -1 means no phone slot; it stays -1 for users without a phone number or when
		/// the Rtu has no index left.
		/// </summary>
		private int _buildAssignedPhoneIndex = -1;

		public int BuildAssignedPhoneIndex
		{
			get
			{
				return _buildAssignedPhoneIndex;
			}
		}

		private int _buildAssignedEmailIndex = -1;

		public int BuildAssignedEmailIndex
		{
			get
			{
				return _buildAssignedEmailIndex;
			}
		}

		private bool _buildError = false;

		public ReferenceUserData(User user)
		{
			_user = user;
			// Ordered under the admin weight and user sub-weight by the user's index.
			_ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_ADM, ProjectBuild.SUB_WEIGHT_ADM_USR, user.Index, 0);
			_refs = new ElementDataReferenceList();
			_params = new ElementDataParamList();
		}

		public User Model
		{
			get { return _user; }
		}

		#region IElementData Members

		public string Interface
		{
			get { return _user.TypeName; }
		}

		public DataOrderTopic OrderTopic
		{
			get { return _ordertopic; }
		}

		public string Name
		{
			get { return _user.Name; }
		}

		public string Label
		{
			get { return _user.Label; }
		}

		public string ShortDescription
		{
			get { return _user.ShortDescription; }
		}

		public string LongDescription
		{
			get { return _user.LongDescription; }
		}

		public ElementDataReferenceList References
		{
			get { return _refs; }
		}

		public ElementDataParamList Params
		{
			get { return _params; }
		}

		public void Init()
		{

		}

		/// <summary>
		/// Users open no edit form from here.
		/// </summary>
		public void ShowEditForm()
		{

		}

		#endregion

		public int CompareTo(IElementData data)
		{
			if (_ordertopic == null)
				return 1;
			else if (data.OrderTopic == null)
				return -1;
			else
				return _ordertopic.CompareTo(data.OrderTopic);
		}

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

		public void Clear()
		{
			if (_refs != null) _refs.Clear();
			if (_params != null) _params.Clear();
		}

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
			_user = null;
		}

		private void runStart(ProjectBuild build)
		{
			_params.Clean();
			_buildError = false;
			_buildAssignedPhoneIndex = -1;
			_buildAssignedEmailIndex = -1;
		}

		private void runAssign(ProjectBuild build)
		{
			if (_user != null)
			{
				// Null and empty numbers are both skipped, which leaves the index at -1.
				if (_user.PhoneNumber != null && _user.PhoneNumber != string.Empty)
				{
					//assign index
					_buildAssignedPhoneIndex = _user.Rtu.GetAssignedPhoneIndex();
					// A returned -1 means the Rtu ran out of phone indices; the error then stops
					// tag generation for this user as a whole, email included.
					if (_buildAssignedPhoneIndex == -1)
					{
						_buildError = true;
						build.AddErrorMessage(_user.Label + " Phone Number Assign Overflow", _user.Name);
					}
					else if (build.DebugAnalytics != null)
						build.DebugAnalytics.CountOfPhoneNumber++;
				}
				// Email follows the same rule, with its own index call and its own overflow
				// message.
				if (_user.EmailAddress != null && _user.EmailAddress != string.Empty)
				{
					//assign index
					_buildAssignedEmailIndex = _user.Rtu.GetAssignedEmailIndex();
					if (_buildAssignedEmailIndex == -1)
					{
						_buildError = true;
						build.AddErrorMessage(_user.Label + " Email Address Assign Overflow", _user.Name);
					}
					else if (build.DebugAnalytics != null)
						build.DebugAnalytics.CountOfEmailAddress++;
				}
			}
		}

		/// <summary>
		/// Passes this object, whose assigned indices are exposed through the IBuildUserIndex
		/// properties; nothing is generated after an assign error or when OPT_USERS is off.
		/// </summary>
		private void runGenerate(ProjectBuild build)
		{
			//register tags
			if (!_buildError && build.Settings.PublishOption.OPT_USERS)
				_user.Rtu.GenerateTags(build, this);
		}
	}
}
