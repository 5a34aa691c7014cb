using System;
using System.Windows.Forms;
using BraroVan.Easy.Project;

namespace BraroVan.Easy.elements
{
    /// <summary>
    /// Chooses the channels (SMS, email, HTTP post) a notification goes out on. A channel the
    /// unit cannot use (SMS without GSM, email without GPRS or Ethernet, HTTP without a data link)
    /// cannot be changed; the choices are read from SMS, EMAIL and HTTP after OK.
    /// </summary>
    public partial class NotificationsMessageType : Form
    {
        public NotificationsMessageType(EasyDocument Document, bool SMS, bool EMAIL, bool HTTP)
        {
            InitializeComponent();

            checkBoxSMS.Checked = SMS;
            checkBoxEMAIL.Checked = EMAIL;
            checkBoxHTTP.Checked = HTTP;

            checkBoxSMS.Enabled = Document.GSM.Enabled;
            checkBoxEMAIL.Enabled = Document.GSM.HasGPRS || Document.ETH.Enabled;
            checkBoxHTTP.Enabled = Document.HTTPSend.Enabled;
        }

        public bool SMS
        {
            get { return checkBoxSMS.Checked; }
        }

        public bool EMAIL
        {
            get { return checkBoxEMAIL.Checked; }
        }

        public bool HTTP
        {
            get { return checkBoxHTTP.Checked; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
