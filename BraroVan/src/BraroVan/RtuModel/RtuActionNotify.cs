/*
 * Source, destination, upload source and download source identifiers used by notify actions.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;

namespace BraroVan.RtuModel
{
    public enum RtuActionNotifySource { UNDEF, ACK, STATUS, ALERT, ERROR, WARN, NOTE, EVENT, INFO, LOG, CREDIT, FORWARD, RESPONSE, UPLOAD, DOWNLOAD }
    public enum RtuActionNotifyDestination { DEFAULT, EMAIL_MSG, EMAIL_FILE, FTP_FILE }
    /// <summary>
    /// TRANS and TEST are pinned at 254 and 255, while SYSLOG, LOGDUMP and SETUP take 0 to 2.
    /// </summary>
    public enum RtuActionNotifyUploadSourceId { SYSLOG, LOGDUMP, SETUP, TRANS = 254, TEST = 255 }
    public enum RtuActionNotifyDownloadSourceId { FW, SETUP, DATA, FWUP }
}
