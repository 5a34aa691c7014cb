using System;
using System.Reflection;
using System.Windows.Forms;

namespace BraroVan
{
    public partial class Select : Form
    {
        private string[] _args;
        private bool _selected;
        private bool _easy;
        private bool _closed;

        public Select(String[] args)
        {
            Assembly assemb = Assembly.GetExecutingAssembly();
            AssemblyName assembName = assemb.GetName();
            Version ver = assembName.Version;

            InitializeComponent();
            _args = args;

            if (ProjectManager.IsTestMode())
            {
                labelVerion.Text = string.Format("v.{0}.{1}.{2}.{3}", ver.Major, ver.Minor, ver.Build, ver.Revision);
            }
            else
            {
                // Only the first two arguments are used by this format, so release builds show
                // just major and minor; Build and Revision are ignored here.
                labelVerion.Text = string.Format("v.{0}.{1}", ver.Major, ver.Minor, ver.Build, ver.Revision);
            }

            Target.DisplayMember = "Name";
            foreach (BraroVan.Easy.Project.Data.TargetDevice target in BraroVan.Easy.SectionsConfig.Devices)
            {
                Target.Items.Add(target);
            }
            // This needs SectionsConfig.Devices to hold at least one device, or setting index 0
            // throws ArgumentOutOfRangeException. It also means SelectedItem is never null in the
            // click handlers.
            Target.SelectedIndex = 0;
        }

        /// <summary>
        /// Turns the chooser into a compact loading view. The selection controls are hidden, and
        /// the bar and status label move up so they fit the 130-pixel height.
        /// </summary>
        private void BootUI()
        {
            buttonSEAL.Visible = false;
            buttonEASY.Visible = false;
            buttonCreateSeal.Visible = false;
            buttonCreateEasy.Visible = false;
            Target.Visible = false;
            groupTarget.Visible = false;
            groupBoxSealStart.Visible = false;
            groupBoxEasyStart.Visible = false;

            loadBar.Top = 70;
            labelStatus.Top = 50;
            this.Height = 130;

            loadBar.Value = 100;
            loadBar.Visible = true;
            labelStatus.Visible = true;
        }

        private void buttonSEAL_Click(object sender, EventArgs e)
        {
            // The device is stored before the UI is torn down, while Target still holds the user's
            // choice.
            BraroVan.Easy.SectionsConfig.Device = (BraroVan.Easy.Project.Data.TargetDevice)Target.SelectedItem;
            BootUI();
            LouchSEAL();
        }

        private void buttonEASY_Click(object sender, EventArgs e)
        {
            BraroVan.Easy.SectionsConfig.Device   = (BraroVan.Easy.Project.Data.TargetDevice)Target.SelectedItem;
            BootUI();
            LouchEasy();
        }

        private void LouchEasy()
        {
            // The caller reads Selected and Easy through the properties below to decide which
            // editor to start.
            _selected = true;
            _easy = true;            
            sectionTitle.Text = "Loading SEAL Wizard";
        }

        private void LouchSEAL()
        {
            _selected = true;
            _easy = false;
            sectionTitle.Text = "Loading SEAL Graph";
        }

        #region SPLASH-THREAD

        // Delegate for cross thread call to close
        private delegate void SplashShowCloseDelegate();

        /// <summary>
        /// Close the splash screen.
        /// </summary>
        public void CloseSplashScreen()
        {
            // May be called from a worker thread. BeginInvoke queues the call on the UI thread and
            // returns without waiting for it.
            if (this.InvokeRequired)
            {
                // This is a worker thread so delegate the task.
                this.BeginInvoke(new SplashShowCloseDelegate(this.CloseSplashScreen));
            }
            else
            {
                // This is the UI thread so perform the task.
                this.Hide();
                // Close raises FormClosing, which sets Closed and cancels the close. The form
                // therefore ends up hidden, not disposed, which is why Hide comes first.
                this.Close();
            }
        }

        // Delegate for cross thread call to update the status text
        private delegate void StringParameterDelegate(string Text);
        // Delegate for cross thread call to update the status text with a message type
        private delegate void StringParameterWithStatusDelegate(string Text, BraroVan.Easy.helper.TypeOfMessage tom);

        /// <summary>
        /// aggiorna il testo dell'etichetta di stato dello splash screen
        /// </summary>
        /// <param name="Text"></param>
        public void UdpateStatusText(string Text)
        {
            // Same marshalling as CloseSplashScreen. Updates queued from a worker are applied
            // later, in call order.
            if (this.InvokeRequired)
            {
                // This is a worker thread so delegate the task.
                this.BeginInvoke(new StringParameterDelegate(this.UdpateStatusText), Text);
            }
            else
            {
                // This is the UI thread so perform the task.
                this.labelStatus.Text = Text;
            }
        }

        #endregion

        /// <summary>
        /// Every close is cancelled, including the user's. Closed only records that a close was
        /// requested.
        /// </summary>
        private void Select_FormClosing(object sender, FormClosingEventArgs e)
        {
            _closed = true;
            e.Cancel = true;
        }

        public bool Selected { get { return _selected; } }
        public bool Easy { get { return _easy; } }
        public bool Closed { get { return _closed; } }
    }
}
