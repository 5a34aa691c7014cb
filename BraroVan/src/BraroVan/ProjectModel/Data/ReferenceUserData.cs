/*
 * Project data that turns a user's profile flags, phone number and email address into build
 * parameters, and then into generated configuration tags. The Start pass clears the error flag.
 * The Assign pass takes a phone ID and an email ID from the build and stores them with the values.
 * GenerateLevel1 then writes sms and email tags for those IDs. The label and both descriptions
 * come straight from the wrapped user.
 */
namespace BraroVan.ProjectModel.Data
{
    using BraroVan.ProjectModel.Admins;
    using System;

    public class ReferenceUserData : IProjectData
    {
        private User _user;
        private string _typename;
        private string _name;
        private ProjectDataReferenceList _refs;
        private ProjectDataParamList _params;
        /// <summary>
        /// Set when the build has no phone or email ID left. It stops all tag generation for this
        /// user until the next Start pass.
        /// </summary>
        private bool _buildError;

        public ReferenceUserData(User user, string name)
        {
            this._user = user;
            this._typename = "USR";
            this._name = name;
            this._refs = new ProjectDataReferenceList();
            this._params = new ProjectDataParamList();
            // Five build parameters start without values; runAssign fills or clears them.
            this._params.AddBuild("USER.GROUPS.FLAGS", null);
            this._params.AddBuild("USER.PHONE.ID", null);
            this._params.AddBuild("USER.PHONE", null);
            this._params.AddBuild("USER.EMAIL.ID", null);
            this._params.AddBuild("USER.EMAIL", null);
        }

        /// <summary>
        /// A user with no profile has the flags value cleared, and that alone keeps runGenerate
        /// from writing anything for that user.
        /// </summary>
        private void runAssign(ProjectBuild build)
        {
            if (this._user != null)
            {
                if (this._user.Profile != null)
                {
                    this._params.SetValueU32Hex("USER.GROUPS.FLAGS", this._user.Profile.Flags);
                }
                else
                {
                    this._params.SetValue("USER.GROUPS.FLAGS", null);
                }
                if ((this._user.PhoneNumber != null) && (this._user.PhoneNumber != string.Empty))
                {
                    int phoneID = build.GetPhoneID();
                    // A -1 from GetPhoneID means no ID was given. The ID is then cleared and an
                    // overflow error naming the user is reported, while USER.PHONE keeps whatever
                    // it held. runGenerate needs both values, and the error flag blocks generation
                    // in any case.
                    if (phoneID != -1)
                    {
                        this._params.SetValue("USER.PHONE.ID", phoneID.ToString());
                        this._params.SetValue("USER.PHONE", this._user.PhoneNumber);
                    }
                    else
                    {
                        this._buildError = true;
                        this._params.SetValue("USER.PHONE.ID", null);
                        build.AddErrorMessage(this._user.Label + " Phone Number Assign Overflow", null);
                    }
                }
                else
                {
                    this._params.SetValue("USER.PHONE.ID", null);
                    this._params.SetValue("USER.PHONE", null);
                }
                // Email follows the same steps as phone, with its IDs coming from GetEmailID.
                if ((this._user.EmailAddress != null) && (this._user.EmailAddress != string.Empty))
                {
                    int emailID = build.GetEmailID();
                    if (emailID != -1)
                    {
                        this._params.SetValue("USER.EMAIL.ID", emailID.ToString());
                        this._params.SetValue("USER.EMAIL", this._user.EmailAddress);
                    }
                    else
                    {
                        this._buildError = true;
                        this._params.SetValue("USER.EMAIL.ID", null);
                        build.AddErrorMessage(this._user.Label + " Email Address Assign Overflow", null);
                    }
                }
                else
                {
                    this._params.SetValue("USER.EMAIL.ID", null);
                    this._params.SetValue("USER.EMAIL", null);
                }
            }
        }

        public void Clean()
        {
            if (this._refs != null)
            {
                this._refs.Clean();
            }
            if (this._params != null)
            {
                this._params.Clean();
            }
        }

        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    this.runStart(build);
                    break;

                case ProjectDataGeneratorPass.Assign:
                    this.runAssign(build);
                    break;

                case ProjectDataGeneratorPass.GenerateLevel1:
                    this.runGenerate(build);
                    break;
            }
        }

        public void Init()
        {
        }

        /// <summary>
        /// Runs only when there is no build error, the OPT_USERS publish option is on and a flags
        /// value is present, and each contact also needs both its ID and its value. Example: phone
        /// ID 2 gives two tags under "cfg.users.sms" at index 2, one with suffix ".group" holding
        /// the flags and one with ".pn" holding the number. Email uses "cfg.users.email" with
        /// ".group" and ".addr".
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            if ((!this._buildError && build.Settings.PublishOption.OPT_USERS) && this._params.ContainsValue("USER.GROUPS.FLAGS"))
            {
                int num2;
                if (this._params.ContainsValue("USER.PHONE.ID") && this._params.ContainsValue("USER.PHONE"))
                {
                    num2 = this._params.GetValueS32("USER.PHONE.ID");
                    build.GenerateTag(this, "cfg.users.sms", num2, ".group", this._params.GetValue("USER.GROUPS.FLAGS"));
                    build.GenerateTag(this, "cfg.users.sms", num2, ".pn", this._params.GetValue("USER.PHONE"));
                }
                if (this._params.ContainsValue("USER.EMAIL.ID") && this._params.ContainsValue("USER.EMAIL"))
                {
                    num2 = this._params.GetValueS32("USER.EMAIL.ID");
                    build.GenerateTag(this, "cfg.users.email", num2, ".group", this._params.GetValue("USER.GROUPS.FLAGS"));
                    build.GenerateTag(this, "cfg.users.email", num2, ".addr", this._params.GetValue("USER.EMAIL"));
                }
            }
        }

        /// <summary>
        /// Clears the error, so a failure in one build does not block later builds.
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            this._buildError = false;
            this._params.CleanDebugTags();
        }

        public void Remove()
        {
            if (this._refs != null)
            {
                this._refs.Remove();
            }
            if (this._params != null)
            {
                this._params.Remove();
            }
        }

        public void ShowEditForm()
        {
        }

        public string TypeName
        {
            get
            {
                return this._typename;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
        }

        /// <summary>
        /// The label and both descriptions are read from the wrapped user, so they need _user to be
        /// set.
        /// </summary>
        public string Label
        {
            get
            {
                return this._user.Label;
            }
        }

        public string ShortDescription
        {
            get
            {
                return this._user.ShortDescription;
            }
        }

        public string LongDescription
        {
            get
            {
                return this._user.LongDescription;
            }
        }

        public ProjectDataReferenceList References
        {
            get
            {
                return this._refs;
            }
        }

        public ProjectDataParamList Params
        {
            get
            {
                return this._params;
            }
        }
    }
}
