/*
 * A tab section that edits the datalogger settings kept in the shared Document object. The
 * designer builds a title bar over a scrolling panel that holds the logData snippet editor and a
 * group of four one-character separator boxes. Init binds logData to its snippet, copies the
 * stored separators into the boxes and only then subscribes to logData changes. Each change, like
 * each focus, runs UpdateContent, which enables the separator group only while logData reports
 * logging as enabled. AppendChain during the SNIPPETS step and SaveShelf both write the snippet
 * and the separators back to the Document.
 */
namespace BraroVan.Easy.Tabs
{
    using BraroVan.Easy.Builder;
    using BraroVan.ProjectModel;
    using BraroVan.ProjectModel.DataForms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Datalogger section: the logging snippet under CFG.LOG plus four single character separators
    /// stored with CFG.APP.
    /// </summary>
    public class datalogger : TModule, IModule
    {
        private IContainer components;
        private System.Windows.Forms.Label sectionTitle;
        private System.Windows.Forms.GroupBox groupBoxSeparators;
        private Label labelCsvSeparator;
        private TextBox textBoxCsvSeparator;
        private TextBox textBoxDecimalSeparator;
        private TextBox textBoxTimeSeparator;
        private Label labelDecimalSeparator;
        private Label labelDateSeparator;
        private TextBox textBoxDateSeparator;
        private Panel panelDataloggerWrapper;
        /// <summary>
        /// Snippet editor for the log settings; its IsEnabled value decides whether the separator
        /// boxes can be edited.
        /// </summary>
        private LogDataTime logData;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelDataloggerWrapper = new System.Windows.Forms.Panel();
            this.groupBoxSeparators = new System.Windows.Forms.GroupBox();
            this.labelCsvSeparator = new System.Windows.Forms.Label();
            this.textBoxCsvSeparator = new System.Windows.Forms.TextBox();
            this.textBoxDecimalSeparator = new System.Windows.Forms.TextBox();
            this.textBoxTimeSeparator = new System.Windows.Forms.TextBox();
            this.labelDecimalSeparator = new System.Windows.Forms.Label();
            this.labelDateSeparator = new System.Windows.Forms.Label();
            this.textBoxDateSeparator = new System.Windows.Forms.TextBox();
            this.logData = new BraroVan.ProjectModel.DataForms.LogDataTime();
            this.sectionTitle = new System.Windows.Forms.Label();
            this.panelDataloggerWrapper.SuspendLayout();
            this.groupBoxSeparators.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataloggerWrapper
            // 
            this.panelDataloggerWrapper.AutoScroll = true;
            this.panelDataloggerWrapper.Controls.Add(this.groupBoxSeparators);
            this.panelDataloggerWrapper.Controls.Add(this.logData);
            this.panelDataloggerWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataloggerWrapper.Location = new System.Drawing.Point(0, 32);
            this.panelDataloggerWrapper.Name = "panelDataloggerWrapper";
            this.panelDataloggerWrapper.Padding = new System.Windows.Forms.Padding(5);
            this.panelDataloggerWrapper.Size = new System.Drawing.Size(792, 545);
            this.panelDataloggerWrapper.TabIndex = 198;
            // 
            // groupBoxSeparators
            // 
            this.groupBoxSeparators.Controls.Add(this.labelCsvSeparator);
            this.groupBoxSeparators.Controls.Add(this.textBoxCsvSeparator);
            this.groupBoxSeparators.Controls.Add(this.textBoxDecimalSeparator);
            this.groupBoxSeparators.Controls.Add(this.textBoxTimeSeparator);
            this.groupBoxSeparators.Controls.Add(this.labelDecimalSeparator);
            this.groupBoxSeparators.Controls.Add(this.labelDateSeparator);
            this.groupBoxSeparators.Controls.Add(this.textBoxDateSeparator);
            this.groupBoxSeparators.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSeparators.Location = new System.Drawing.Point(5, 453);
            this.groupBoxSeparators.Name = "groupBoxSeparators";
            this.groupBoxSeparators.Size = new System.Drawing.Size(782, 76);
            this.groupBoxSeparators.TabIndex = 196;
            this.groupBoxSeparators.TabStop = false;
            this.groupBoxSeparators.Text = "Separators";
            // 
            // labelCsvSeparator
            // 
            this.labelCsvSeparator.AutoSize = true;
            this.labelCsvSeparator.Location = new System.Drawing.Point(18, 33);
            this.labelCsvSeparator.Name = "labelCsvSeparator";
            this.labelCsvSeparator.Size = new System.Drawing.Size(28, 13);
            this.labelCsvSeparator.TabIndex = 185;
            this.labelCsvSeparator.Text = "CSV";
            // 
            // textBoxCsvSeparator
            // 
            this.textBoxCsvSeparator.Location = new System.Drawing.Point(52, 30);
            this.textBoxCsvSeparator.MaxLength = 1;
            this.textBoxCsvSeparator.Name = "textBoxCsvSeparator";
            this.textBoxCsvSeparator.Size = new System.Drawing.Size(18, 20);
            this.textBoxCsvSeparator.TabIndex = 186;
            this.textBoxCsvSeparator.Text = ";";
            this.textBoxCsvSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxDecimalSeparator
            // 
            this.textBoxDecimalSeparator.Location = new System.Drawing.Point(137, 30);
            this.textBoxDecimalSeparator.MaxLength = 1;
            this.textBoxDecimalSeparator.Name = "textBoxDecimalSeparator";
            this.textBoxDecimalSeparator.Size = new System.Drawing.Size(18, 20);
            this.textBoxDecimalSeparator.TabIndex = 188;
            this.textBoxDecimalSeparator.Text = ",";
            this.textBoxDecimalSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxTimeSeparator
            // 
            this.textBoxTimeSeparator.Location = new System.Drawing.Point(235, 30);
            this.textBoxTimeSeparator.MaxLength = 1;
            this.textBoxTimeSeparator.Name = "textBoxTimeSeparator";
            this.textBoxTimeSeparator.Size = new System.Drawing.Size(18, 20);
            this.textBoxTimeSeparator.TabIndex = 191;
            this.textBoxTimeSeparator.Text = ":";
            this.textBoxTimeSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDecimalSeparator
            // 
            this.labelDecimalSeparator.AutoSize = true;
            this.labelDecimalSeparator.Location = new System.Drawing.Point(86, 33);
            this.labelDecimalSeparator.Name = "labelDecimalSeparator";
            this.labelDecimalSeparator.Size = new System.Drawing.Size(45, 13);
            this.labelDecimalSeparator.TabIndex = 187;
            this.labelDecimalSeparator.Text = "Decimal";
            // 
            // labelDateSeparator
            // 
            this.labelDateSeparator.AutoSize = true;
            this.labelDateSeparator.Location = new System.Drawing.Point(175, 33);
            this.labelDateSeparator.Name = "labelDateSeparator";
            this.labelDateSeparator.Size = new System.Drawing.Size(30, 13);
            this.labelDateSeparator.TabIndex = 189;
            this.labelDateSeparator.Text = "Date";
            // 
            // textBoxDateSeparator
            // 
            this.textBoxDateSeparator.Location = new System.Drawing.Point(211, 30);
            this.textBoxDateSeparator.MaxLength = 1;
            this.textBoxDateSeparator.Name = "textBoxDateSeparator";
            this.textBoxDateSeparator.Size = new System.Drawing.Size(18, 20);
            this.textBoxDateSeparator.TabIndex = 190;
            this.textBoxDateSeparator.Text = "/";
            this.textBoxDateSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // logData
            // 
            this.logData.Dock = System.Windows.Forms.DockStyle.Top;
            this.logData.IsEnabled = false;
            this.logData.Location = new System.Drawing.Point(5, 5);
            this.logData.Name = "logData";
            this.logData.Size = new System.Drawing.Size(782, 448);
            this.logData.TabIndex = 198;
            // 
            // sectionTitle
            // 
            this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.sectionTitle.Location = new System.Drawing.Point(0, 0);
            this.sectionTitle.Name = "sectionTitle";
            this.sectionTitle.Size = new System.Drawing.Size(792, 32);
            this.sectionTitle.TabIndex = 13;
            this.sectionTitle.Text = "Datalogger";
            this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // datalogger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDataloggerWrapper);
            this.Controls.Add(this.sectionTitle);
            this.Name = "datalogger";
            this.Size = new System.Drawing.Size(792, 577);
            this.panelDataloggerWrapper.ResumeLayout(false);
            this.groupBoxSeparators.ResumeLayout(false);
            this.groupBoxSeparators.PerformLayout();
            this.ResumeLayout(false);

        }

        public datalogger()
        {
            // Until Init runs, the boxes show the designer defaults ";" "," "/" ":".
            this.InitializeComponent();
        }

        /// <summary>
        /// Separators are read by position: CSV, decimal, date, time; SetSeparators writes them
        /// back in the same order, so both places must stay aligned.
        /// </summary>
        public void Init()
        {
            // logData is bound to its snippet before anything is read from it or refreshed.
            Document.SnippetInit(logData, "CFG.LOG");
#region Update Datalogger Separators fields

            string[] Separators = Document.Datalogger.GetSeparators("CFG.APP");
            // GetSeparators must return at least four entries, or the indexing below throws
            // IndexOutOfRangeException.
            this.textBoxCsvSeparator.Text = Separators[0];
            this.textBoxDecimalSeparator.Text = Separators[1];
            this.textBoxDateSeparator.Text = Separators[2];
            this.textBoxTimeSeparator.Text = Separators[3];

#endregion

            // The handler is attached after the fields are filled, so loading does not trigger an
            // update.
            this.logData.OnChange += new EventHandler(this.OnChangeAction);
        }

        public void UpdateContent()
        {
            Document.SnippetRead(this.logData);
            // Separators can be edited only while logging is enabled in the snippet.
            this.groupBoxSeparators.Enabled = this.logData.IsEnabled;
        }

        /// <summary>
        /// Reports no memory use for this section.
        /// </summary>
        public int MemoryUsed()
        {
            return 0;
        }


        public void onFocus()
        {
            // Focusing the tab runs the same refresh as an edit in logData.
            UpdateContent();
        }


        public bool searchText(String searchedText)
        {
            // The search covers every control of this section, including the separator boxes.
            return findText(searchedText, this.Controls);
        }

        public void AppendChain(EASYBuilderStep Step)
        {
            switch (Step)
            {
                // Only the snippets step writes anything; all other build steps leave this section
                // untouched.
                case EASYBuilderStep.SNIPPETS:
                    {
                        Document.SnippetWrite(this.logData);

#region Save Datalogger Separators

                        // Each box takes at most one character (MaxLength 1) but may be left
                        // empty, so an empty string can reach SetSeparators for any position.
                        Document.Datalogger.SetSeparators("CFG.APP",
                                                          this.textBoxCsvSeparator.Text,
                                                          this.textBoxDecimalSeparator.Text,
                                                          this.textBoxDateSeparator.Text,
                                                          this.textBoxTimeSeparator.Text);

#endregion

                        // The return leaves the switch at once; any other step matches no case and
                        // does nothing.
                        return;
                    }
            }
        }

        public void LoadFromXML(XmlNode Element)
        {
        }


        /// <summary>
        /// Does the same writes as the snippets build step, so the two must change together.
        /// </summary>
        public void SaveShelf()
        {
            Document.SnippetWrite(this.logData);

#region Save Datalogger Separators

            Document.Datalogger.SetSeparators("CFG.APP",
                                              this.textBoxCsvSeparator.Text,
                                              this.textBoxDecimalSeparator.Text,
                                              this.textBoxDateSeparator.Text,
                                              this.textBoxTimeSeparator.Text);

#endregion

        }

        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            return null;
        }

        private void OnChangeAction(object sender, EventArgs e)
        {
            // Raised by logData, so turning logging on or off enables or disables the separator
            // group right away.
            this.UpdateContent();
        }
    }
}
