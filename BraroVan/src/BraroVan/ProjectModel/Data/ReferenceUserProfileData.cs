/*
 * Wraps a UserProfile as a project data item of type "USR.PRF" that takes part in the build
 * passes. Label and both descriptions are read straight from the wrapped profile. The parameter
 * list is created with two entries at construction, and only the Assign pass fills them, from the
 * profile's Flags and NotifyFlags. Start and Abort do nothing. Clean and Remove pass through to
 * the reference and parameter lists.
 */
using System;

using BraroVan.ProjectModel.Admins;

namespace BraroVan.ProjectModel.Data
{
    public class ReferenceUserProfileData: IProjectData
    {
        private UserProfile _profile;
        private string _typename;
        private string _name;
        private ProjectDataReferenceList _refs;
        private ProjectDataParamList _params;

        public ReferenceUserProfileData(UserProfile profile, string name)
        {
            _profile = profile;
            _typename = "USR.PRF";
            _name = name;
            _refs = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();
            // Both parameters are registered with a null value so that they exist before any build
            // runs. Generate later sets them by these exact names, so the strings must match the
            // ones used there.
            _params.AddBuild("USER.GROUPS.FLAGS", null);
            _params.AddBuild("USER.NOTIFY.FLAGS", null);
        }

        public UserProfile Profile { get { return _profile; } }
        public string TypeName
        {
            get
            {
                return _typename;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string Label
        {
            get
            {
                return _profile.Label;
            }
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
        public ProjectDataReferenceList References
        {
            get
            {
                return _refs;
            }
        }
        
        public ProjectDataParamList Params
        {
            get
            {
                return _params;
            }
        }

        public void Init()
        {

        }

        public void ShowEditForm()
        {

        }

        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            // Only Assign does any work. A pass value not listed here falls through the switch and
            // is ignored.
            switch (pass)
            {
                case ProjectDataGeneratorPass.Assign:
                    // With no profile attached, the two parameters keep whatever value they last
                    // had: null after construction, or the previous build's values.
                    if (_profile != null)
                    {
                        _params.SetValueU32Hex("USER.GROUPS.FLAGS", _profile.Flags);
                        _params.SetValueU32Hex("USER.NOTIFY.FLAGS", _profile.NotifyFlags);
                    }
                    break;

                case ProjectDataGeneratorPass.Start:
                    break;
                case ProjectDataGeneratorPass.Abort:
                    break;
            }
        }

        /// <summary>
        /// Clean only empties the lists. Remove passes Remove on to them, and the null checks let
        /// either method run safely on a list that is already gone.
        /// </summary>
        public void Clean()
        {
            if (_refs != null)
            {
                _refs.Clean();
            }
            if (_params != null)
            {
                _params.Clean();
            }
        }

        public void Remove()
        {
            if (_refs != null)
            {
                _refs.Remove();
            }
            if (_params != null)
            {
                _params.Remove();
            }
        }

    }
}
