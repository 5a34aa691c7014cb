/*
 * Main form of the editor, built from a project manager and a window manager: it fills the
 * navigation tree with sections and routes each top-bar button click to a project or main-form
 * action. Order matters in setup: InitializeComponent creates the controls, deviceStatus and
 * navTree then receive their environment, tabs load, a fixed asset list loads, and the tree's
 * sections are stored on the easy project. The test, read and send buttons follow the connection
 * state. They are refreshed by setStatus from the comm link and by the deviceStatus OnConnect
 * event.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BraroVan.Easy.Builder;
using BraroVan.Easy;
using BraroVan.Easy.Menu;
using BraroVan.Easy.Tabs;
using BraroVan.ProjectModel;
using BraroVan.RtuModel;
using BraroVan.Easy.helper;


namespace BraroVan.Easy
{
    public partial class EasyMain : Form
    {
        private ProjectManager _projectMngr;

        /// <summary>
        /// Kept as a field, while the other tooltips made in Init are locals; all of them add text
        /// to buttons that also get resource tooltips through toolTipManager.
        /// </summary>
        private ToolTip btnNavScenariToolTip = new ToolTip();


        public ProjectManager ProjectManager
        {
            get { return this._projectMngr; }
        }

        private WindowManager _wndMngr;

        public WindowManager WindowManager
        {
            get { return _wndMngr; }
        }



        public DeviceStatus DeviceStatus
        {
            get { return deviceStatus; }
        }

        public Tree Tree
        {
            get { return navTree; }
        }



        public bool CanClose
        {
            get;
            set;
        }

        /// <summary>
        /// deviceStatus.setEnv and Init both use designer controls, so they must run after
        /// InitializeComponent.
        /// </summary>
        public EasyMain(ProjectManager Project, WindowManager WindowManager)
        {
            this._projectMngr = Project;
            this._wndMngr = WindowManager;
            
            SelectorThread.UdpateStatusText("Init Wizard...");

            InitializeComponent();

            SelectorThread.UdpateStatusText("Loading sections...");

            this.deviceStatus.setEnv(Project);

            Init();
        }


        /// <summary>
        /// Asset is a comma-separated name list handed whole to navTree.loadAsset; with newFile
        /// true the main form also starts a new file after loading.
        /// </summary>
        public void LoadScenario(string Asset, bool newFile = false)
        {
            this.navTree.loadAsset(Asset);

            if (newFile)
            {
                this._wndMngr.MainForm.fileNew();
            }

        }
     

        public void UpdateContent()
        {
            navTree.UpdateContent();
        }

        /// <summary>
        /// Imposta il segnale di connessione e aggiorna i pulsanti di connessione
        /// </summary>
        public void setStatus(int status)
        {
            deviceStatus.setStatus(status);
            // Button state comes from RtuModel.Comm.IsConnected, not from the value just passed to
            // deviceStatus.
            UpdateConnection();
        }

        /// <summary>
        /// Each of the three device buttons is enabled only while the comm link reports connected,
        /// and disabled otherwise.
        /// </summary>
        public void UpdateConnection()
        {
            btnNavTest.Enabled = _projectMngr.RtuModel.Comm.IsConnected;
            btnNavLeggiM.Enabled = _projectMngr.RtuModel.Comm.IsConnected;
            btnNavSalvaM.Enabled = _projectMngr.RtuModel.Comm.IsConnected;
        }


        private void Init()
        {
            this.navTree.setEnv(this);

            // Calls deviceStatus directly without UpdateConnection, so the device buttons keep
            // their designer state until setStatus or OnConnect runs.
            this.deviceStatus.setStatus(0);

            this.navTree.loadTabs();

            SelectorThread.UdpateStatusText("Sections done.");

            // Default asset list; newFile false, so no new file is started at construction.
            this.LoadScenario("app,gsm,phoneemail,dusksunrise,din,analogs,worktime,totalizers,counters,delta,timers,modbus,blackout,fastcommands,datalogger", false);

            // Read after loadAsset so the project's Sections reflect the loaded assets.
            this._projectMngr.EasyProject.Sections = this.navTree.sections();

            this.deviceStatus.OnConnect += new EventHandler(DeviceConnected);

            btnNavScenariToolTip.SetToolTip(this.btnNavScenari, "New Project");

            ToolTip btnNavLeggiFileToolTip = new ToolTip();
            btnNavLeggiFileToolTip.SetToolTip(this.btnNavLeggiFile, "Open Project");

            ToolTip btnNavSalvaToolTip = new ToolTip();
            btnNavSalvaToolTip.SetToolTip(this.btnNavSalva, "Save Project");

            ToolTip btnNavTestToolTip = new ToolTip();
            btnNavTestToolTip.SetToolTip(this.btnNavTest, "Open Test Panel");

            ToolTip btnNavLeggiMToolTip = new ToolTip();
            btnNavLeggiMToolTip.SetToolTip(this.btnNavLeggiM, "Read Project from RTU");

            ToolTip btnNavSalvaMToolTip = new ToolTip();
            btnNavSalvaMToolTip.SetToolTip(this.btnNavSalvaM, "Send Project to RTU");

            // The restore button appears only in test mode; it undoes the maximize done in
            // EasyMain_Shown.
            buttonMinimizer.Visible = ProjectManager.IsTestMode();

            // Constructing the form also displays it.
            Show();
        }




        /// <summary>
        /// Uses deviceStatus.Connected, unlike UpdateConnection, which asks the comm link.
        /// </summary>
        private void DeviceConnected(object sender, EventArgs e)
        {
            this.btnNavTest.Enabled = deviceStatus.Connected;
            this.btnNavLeggiM.Enabled = deviceStatus.Connected;
            this.btnNavSalvaM.Enabled = deviceStatus.Connected;
        }

        private void esciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tabContainer_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnNavScenari_Click(object sender, EventArgs e)
        {
            this._projectMngr.NewProject();
        }

        private void btnNavLeggiFile_Click(object sender, EventArgs e)
        {
            this._wndMngr.MainForm.fileLoad();
        }

        private void btnNavSalva_Click(object sender, EventArgs e)
        {
            this._wndMngr.MainForm.fileSave();
        }

        private void buttonSealCOnvert_Click(object sender, EventArgs e)
        {
            this.ProjectManager.EasyProject.ConvertToSeal();

        }

        private void buttonBuild_Click(object sender, EventArgs e)
        {
            this.ProjectManager.WindowManager.MainForm.Play();
        }

        private void btnNavTest_Click(object sender, EventArgs e)
        {
            this.ProjectManager.WindowManager.ShowTestForm(this.ProjectManager);
        }

        private void EasyMain_Shown(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            
        }

        private void btnNavLeggiM_Click(object sender, EventArgs e)
        {
            _projectMngr.WindowManager.MainForm.OpenFromRTU();

        }

        private void btnNavSalvaM_Click(object sender, EventArgs e)
        {
            _projectMngr.WindowManager.MainForm.BuildAndSendRTU();
        }

        /// <summary>
        /// Empties the tree and reloads tabs only; no assets load and EasyProject.Sections is not
        /// reassigned, unlike Init.
        /// </summary>
        public void Clear()
        {
            this.navTree.Clear();
            this.navTree.loadTabs();
        }


        public void GoToTab(string Name)
        {
            this.navTree.ShowTab(Name);
        }

        private void EasyMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonMinimizer_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Sends RESET_COUNTER with both arguments 0 through a helper bound to the current
        /// RtuModel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            RtuActionHelper h = new RtuActionHelper(_projectMngr.RtuModel);
            h.GetInAction(RtuActionInFunction.RESET_COUNTER, 0, 0);
        }
    }
}
