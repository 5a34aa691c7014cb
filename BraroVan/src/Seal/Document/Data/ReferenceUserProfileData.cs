/*
 * Wraps an admin UserProfile as element data so the profile takes its place in the build order and
 * supplies its group and notify flags. Name, label, descriptions and interface are read straight
 * from the profile, while the reference and parameter lists are owned here and start empty. The
 * item has no editor and generates nothing in any build pass.
 */
using System;
using System.Collections.Generic;
using Seal.Document.Admin;
using Seal.Elements;

namespace Seal.Document.Data
{
    public class ReferenceUserProfileData : IElementData, IBuildProfileGroup, IComparable<IElementData>
    {
        UserProfile _profile;

        DataOrderTopic _ordertopic;

        ElementDataReferenceList _refs;
        ElementDataParamList _params;

        public ReferenceUserProfileData(UserProfile profile)
        {
            // The constructor reads profile.Index for the order topic, so a null profile throws
            // here.
            _profile = profile;

            // Profiles sort among the admin items by their own index.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_ADM, ProjectBuild.SUB_WEIGHT_ADM_PRF, profile.Index, 0);

            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
        }

        public UserProfile Profile { get { return _profile; } }

        public uint BuildGroupFlags
        {
            // Both flag properties fall back to AdminModel.DefaultFlags when there is no profile.
            get { return _profile != null ? _profile.Flags : AdminModel.DefaultFlags; }
        }

        public uint BuildNotifyGroupFlags
        {
            get { return _profile != null ? _profile.NotifyFlags : AdminModel.DefaultFlags; }
        }

        public string Interface
        {
            get { return _profile.TypeName; }
        }

        public DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        public string Name
        {
            get { return _profile.Name; }
        }

        public string Label
        {
            get { return _profile.Label; }
        }

        public string ShortDescription
        {
            get
            {
                return _profile.ShortDescription;
            }
        }

        public string LongDescription
        {
            get
            {
                return _profile.LongDescription;
            }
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

        public void ShowEditForm()
        {
        }

        #region IComparable Members
        public int CompareTo(IElementData data)
        {
            if (_ordertopic == null) return 1;
            else if (data.OrderTopic == null) return -1;
            else return _ordertopic.CompareTo(data.OrderTopic);
        }
        #endregion


        #region Build management

        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
        }

        public void Clear()
        {
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        public void Remove()
        {
            // Only the lists are released; the profile reference is kept.
            if (_refs != null) { _refs.Remove(); _refs = null; }
            if (_params != null) { _params.Remove(); _params = null; }
        }
        #endregion
    }
}
