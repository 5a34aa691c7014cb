/*
 * Exposes the FTP upload settings held in the admin model's cloud section to the Easy editor as a
 * read-only Enabled flag, an edit-form launcher and a routine that fills two status labels. It
 * stores nothing of its own beyond what the base wrapper receives. Every value is read from
 * _ProjectManager.AdminModel.Cloud at the moment of the call, so results follow the latest cloud
 * settings.
 */
using System;
using System.Windows.Forms;
using BraroVan.Easy.Builder;
using BraroVan.ProjectModel.Points;

namespace BraroVan.Easy.Project.Data
{
    public class EasyDataFTPSend : EasyDataWrap
    {
        public EasyDataFTPSend(ProjectManager ProjectManager, EasyDocument EasyDocument) : base(ProjectManager, EasyDocument)
        {
        }

        public void Defaults()
        {
        }

        public void CleanFtpParams()
        {
            if (!Enabled) return;
        }

        public void ShowEdit()
        {
            _ProjectManager.AdminModel.Cloud.Data.ShowEditForm(2);
        }

        public Boolean Enabled
        {
            get
            {
                // Upload counts as enabled only when both the FTP client switch and its upload
                // switch are on; if either is off the result is false.
                return _ProjectManager.AdminModel.Cloud.IsFTPClientEnabled && _ProjectManager.AdminModel.Cloud.IsFTPClientUploadEnabled;
            }
        }

        public void Settings(Label labelFTPEnabled, Label labelFTPAdditional)
        {
            // The helper receives the client-or-download flag, not the upload flag used by
            // Enabled, and the direction text below is written only when the helper returns true.
            if(isServiceEnabled(labelFTPEnabled, _ProjectManager.AdminModel.Cloud.IsFTPClientEnabled || _ProjectManager.AdminModel.Cloud.IsFTPClientDownloadEnabled, labelFTPAdditional))
            {
                // The three tests exclude each other: client on and download off gives UPLOAD,
                // both on gives UPLOAD/DOWNLOAD. With both flags off none matches, and
                // labelFTPAdditional keeps whatever text it had.
                if (_ProjectManager.AdminModel.Cloud.IsFTPClientEnabled && !_ProjectManager.AdminModel.Cloud.IsFTPClientDownloadEnabled)
                    labelFTPAdditional.Text = "UPLOAD";
                if (!_ProjectManager.AdminModel.Cloud.IsFTPClientEnabled && _ProjectManager.AdminModel.Cloud.IsFTPClientDownloadEnabled)
                    labelFTPAdditional.Text = "DOWNLOAD";
                if (_ProjectManager.AdminModel.Cloud.IsFTPClientEnabled && _ProjectManager.AdminModel.Cloud.IsFTPClientDownloadEnabled)
                    labelFTPAdditional.Text = "UPLOAD/DOWNLOAD";
            }
             
        }

    }
}
