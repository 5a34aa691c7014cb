using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BraroVan.Easy.Tabs {
    public partial class delta : TModule {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (delta));
            panel1 = new Panel();
            TabDelta = new TabControl();
            tabPage1 = new TabPage();
            buttonModifyParams1 = new Button();
            labelUnit1 = new Label();
            labelSample1 = new Label();
            comboIncrement1 = new ComboBox();
            label1 = new Label();
            Threshold1 = new NumericUpDown();
            EnabledIncrement1 = new CheckBox();
            alarmIncrement1 = new AlarmRearm();
            tabPage2 = new TabPage();
            buttonModifyParams2 = new Button();
            labelUnit2 = new Label();
            labelSample2 = new Label();
            comboIncrement2 = new ComboBox();
            label2 = new Label();
            Threshold2 = new NumericUpDown();
            EnabledIncrement2 = new CheckBox();
            alarmIncrement2 = new AlarmRearm();
            tabPage3 = new TabPage();
            buttonModifyParams3 = new Button();
            labelUnit3 = new Label();
            labelSample3 = new Label();
            comboIncrement3 = new ComboBox();
            label3 = new Label();
            Threshold3 = new NumericUpDown();
            EnabledIncrement3 = new CheckBox();
            alarmIncrement3 = new AlarmRearm();
            tabPage4 = new TabPage();
            buttonModifyParams4 = new Button();
            labelUnit4 = new Label();
            labelSample4 = new Label();
            comboIncrement4 = new ComboBox();
            label4 = new Label();
            Threshold4 = new NumericUpDown();
            EnabledIncrement4 = new CheckBox();
            alarmIncrement4 = new AlarmRearm();
            sectionTitle = new Label();
            panel1.SuspendLayout();
            TabDelta.SuspendLayout();
            tabPage1.SuspendLayout();
            ((ISupportInitialize) (Threshold1)).BeginInit();
            tabPage2.SuspendLayout();
            ((ISupportInitialize) (Threshold2)).BeginInit();
            tabPage3.SuspendLayout();
            ((ISupportInitialize) (Threshold3)).BeginInit();
            tabPage4.SuspendLayout();
            ((ISupportInitialize) (Threshold4)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(TabDelta);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 32);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(10);
            panel1.Size = new Size(1005, 562);
            panel1.TabIndex = 12;
            // 
            // TabDelta
            // 
            TabDelta.Controls.Add(tabPage1);
            TabDelta.Controls.Add(tabPage2);
            TabDelta.Controls.Add(tabPage3);
            TabDelta.Controls.Add(tabPage4);
            TabDelta.Dock = DockStyle.Fill;
            TabDelta.Location = new Point(10, 10);
            TabDelta.Name = "TabDelta";
            TabDelta.Padding = new Point(3, 3);
            TabDelta.SelectedIndex = 0;
            TabDelta.Size = new Size(985, 542);
            TabDelta.TabIndex = 1;
            // 
            // tabPage1
            // 
            tabPage1.AutoScroll = true;
            tabPage1.BackColor = SystemColors.Control;
            tabPage1.Controls.Add(buttonModifyParams1);
            tabPage1.Controls.Add(labelUnit1);
            tabPage1.Controls.Add(labelSample1);
            tabPage1.Controls.Add(comboIncrement1);
            tabPage1.Controls.Add(label1);
            tabPage1.Controls.Add(Threshold1);
            tabPage1.Controls.Add(EnabledIncrement1);
            tabPage1.Controls.Add(alarmIncrement1);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(10);
            tabPage1.Size = new Size(977, 516);
            tabPage1.TabIndex = 0;
            tabPage1.Text = @"Increment 1";
            // 
            // buttonModifyParams1
            // 
            buttonModifyParams1.Image = ((Image) (resources.GetObject("buttonModifyParams1.Image")));
            buttonModifyParams1.ImageAlign = ContentAlignment.MiddleLeft;
            buttonModifyParams1.Location = new Point(120, 10);
            buttonModifyParams1.Name = "buttonModifyParams1";
            buttonModifyParams1.Size = new Size(120, 23);
            buttonModifyParams1.TabIndex = 235;
            buttonModifyParams1.Text = @"Edit parameters";
            buttonModifyParams1.UseVisualStyleBackColor = true;
            buttonModifyParams1.Click += buttonModifyParams1_Click;
            // 
            // labelUnit1
            // 
            labelUnit1.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            labelUnit1.AutoSize = true;
            labelUnit1.ForeColor = SystemColors.Highlight;
            labelUnit1.Location = new Point(925, 18);
            labelUnit1.Name = "labelUnit1";
            labelUnit1.Size = new Size(10, 13);
            labelUnit1.TabIndex = 234;
            labelUnit1.Text = @"-";
            // 
            // labelSample1
            // 
            labelSample1.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            labelSample1.ForeColor = SystemColors.Highlight;
            labelSample1.Location = new Point(656, 49);
            labelSample1.Name = "labelSample1";
            labelSample1.Size = new Size(263, 13);
            labelSample1.TabIndex = 232;
            labelSample1.Text = @"in 10 min";
            labelSample1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboIncrement1
            // 
            comboIncrement1.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            comboIncrement1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboIncrement1.FlatStyle = FlatStyle.Flat;
            comboIncrement1.FormattingEnabled = true;
            comboIncrement1.Items.AddRange(new object[] {@"<", @">"});
            comboIncrement1.Location = new Point(768, 14);
            comboIncrement1.Name = "comboIncrement1";
            comboIncrement1.Size = new Size(55, 21);
            comboIncrement1.TabIndex = 231;
            // 
            // label1
            // 
            label1.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            label1.AutoSize = true;
            label1.Location = new Point(708, 18);
            label1.Name = "label1";
            label1.Size = new Size(54, 13);
            label1.TabIndex = 230;
            label1.Text = @"Threshold";
            // 
            // Threshold1
            // 
            Threshold1.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            Threshold1.Location = new Point(829, 14);
            Threshold1.Maximum = new decimal(new int[] {999999999, 0, 0, 0});
            Threshold1.Name = "Threshold1";
            Threshold1.Size = new Size(90, 20);
            Threshold1.TabIndex = 229;
            Threshold1.TextAlign = HorizontalAlignment.Right;
            Threshold1.Value = new decimal(new int[] {1000, 0, 0, 0});
            // 
            // EnabledIncrement1
            // 
            EnabledIncrement1.AutoSize = true;
            EnabledIncrement1.Location = new Point(16, 14);
            EnabledIncrement1.Name = "EnabledIncrement1";
            EnabledIncrement1.Size = new Size(88, 17);
            EnabledIncrement1.TabIndex = 228;
            EnabledIncrement1.Text = @"Enable Alarm";
            EnabledIncrement1.UseVisualStyleBackColor = true;
            EnabledIncrement1.Click += EnabledTot1_CheckedChanged;
            // 
            // alarmIncrement1
            // 
            alarmIncrement1.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Left)
                                                        | AnchorStyles.Right))));
            alarmIncrement1.Location = new Point(13, 47);
            alarmIncrement1.Name = "alarmIncrement1";
            alarmIncrement1.Size = new Size(954, 411);
            alarmIncrement1.TabIndex = 0;
            // 
            // tabPage2
            // 
            tabPage2.AutoScroll = true;
            tabPage2.BackColor = SystemColors.Control;
            tabPage2.Controls.Add(buttonModifyParams2);
            tabPage2.Controls.Add(labelUnit2);
            tabPage2.Controls.Add(labelSample2);
            tabPage2.Controls.Add(comboIncrement2);
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(Threshold2);
            tabPage2.Controls.Add(EnabledIncrement2);
            tabPage2.Controls.Add(alarmIncrement2);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(10);
            tabPage2.Size = new Size(977, 516);
            tabPage2.TabIndex = 1;
            tabPage2.Text = @"Increment 2";
            // 
            // buttonModifyParams2
            // 
            buttonModifyParams2.Image = ((Image) (resources.GetObject("buttonModifyParams2.Image")));
            buttonModifyParams2.ImageAlign = ContentAlignment.MiddleLeft;
            buttonModifyParams2.Location = new Point(120, 10);
            buttonModifyParams2.Name = "buttonModifyParams2";
            buttonModifyParams2.Size = new Size(120, 23);
            buttonModifyParams2.TabIndex = 239;
            buttonModifyParams2.Text = @"Edit parameters";
            buttonModifyParams2.UseVisualStyleBackColor = true;
            buttonModifyParams2.Click += buttonModifyParams2_Click;
            // 
            // labelUnit2
            // 
            labelUnit2.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            labelUnit2.AutoSize = true;
            labelUnit2.ForeColor = SystemColors.Highlight;
            labelUnit2.Location = new Point(925, 18);
            labelUnit2.Name = "labelUnit2";
            labelUnit2.Size = new Size(10, 13);
            labelUnit2.TabIndex = 238;
            labelUnit2.Text = @"-";
            // 
            // labelSample2
            // 
            labelSample2.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            labelSample2.ForeColor = SystemColors.Highlight;
            labelSample2.Location = new Point(656, 49);
            labelSample2.Name = "labelSample2";
            labelSample2.Size = new Size(263, 13);
            labelSample2.TabIndex = 236;
            labelSample2.Text = @"in 10 min";
            labelSample2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboIncrement2
            // 
            comboIncrement2.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            comboIncrement2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboIncrement2.FlatStyle = FlatStyle.Flat;
            comboIncrement2.FormattingEnabled = true;
            comboIncrement2.Items.AddRange(new object[] {@"<", @">"});
            comboIncrement2.Location = new Point(768, 14);
            comboIncrement2.Name = "comboIncrement2";
            comboIncrement2.Size = new Size(55, 21);
            comboIncrement2.TabIndex = 235;
            // 
            // label2
            // 
            label2.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            label2.AutoSize = true;
            label2.Location = new Point(708, 18);
            label2.Name = "label2";
            label2.Size = new Size(54, 13);
            label2.TabIndex = 234;
            label2.Text = @"Threshold";
            // 
            // Threshold2
            // 
            Threshold2.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            Threshold2.Location = new Point(829, 14);
            Threshold2.Maximum = new decimal(new int[] {999999999, 0, 0, 0});
            Threshold2.Name = "Threshold2";
            Threshold2.Size = new Size(90, 20);
            Threshold2.TabIndex = 233;
            Threshold2.TextAlign = HorizontalAlignment.Right;
            Threshold2.Value = new decimal(new int[] {1000, 0, 0, 0});
            // 
            // EnabledIncrement2
            // 
            EnabledIncrement2.AutoSize = true;
            EnabledIncrement2.Location = new Point(16, 14);
            EnabledIncrement2.Name = "EnabledIncrement2";
            EnabledIncrement2.Size = new Size(88, 17);
            EnabledIncrement2.TabIndex = 232;
            EnabledIncrement2.Text = @"Enable Alarm";
            EnabledIncrement2.UseVisualStyleBackColor = true;
            EnabledIncrement2.Click += EnabledTot1_CheckedChanged;
            // 
            // alarmIncrement2
            // 
            alarmIncrement2.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Left)
                                                        | AnchorStyles.Right))));
            alarmIncrement2.Location = new Point(13, 47);
            alarmIncrement2.Name = "alarmIncrement2";
            alarmIncrement2.Size = new Size(954, 411);
            alarmIncrement2.TabIndex = 231;
            // 
            // tabPage3
            // 
            tabPage3.AutoScroll = true;
            tabPage3.BackColor = SystemColors.Control;
            tabPage3.Controls.Add(buttonModifyParams3);
            tabPage3.Controls.Add(labelUnit3);
            tabPage3.Controls.Add(labelSample3);
            tabPage3.Controls.Add(comboIncrement3);
            tabPage3.Controls.Add(label3);
            tabPage3.Controls.Add(Threshold3);
            tabPage3.Controls.Add(EnabledIncrement3);
            tabPage3.Controls.Add(alarmIncrement3);
            tabPage3.Location = new Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(10);
            tabPage3.Size = new Size(977, 516);
            tabPage3.TabIndex = 2;
            tabPage3.Text = @"Increment 3";
            // 
            // buttonModifyParams3
            // 
            buttonModifyParams3.Image = ((Image) (resources.GetObject("buttonModifyParams3.Image")));
            buttonModifyParams3.ImageAlign = ContentAlignment.MiddleLeft;
            buttonModifyParams3.Location = new Point(120, 10);
            buttonModifyParams3.Name = "buttonModifyParams3";
            buttonModifyParams3.Size = new Size(120, 23);
            buttonModifyParams3.TabIndex = 242;
            buttonModifyParams3.Text = @"Edit parameters";
            buttonModifyParams3.UseVisualStyleBackColor = true;
            buttonModifyParams3.Click += buttonModifyParams3_Click;
            // 
            // labelUnit3
            // 
            labelUnit3.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            labelUnit3.AutoSize = true;
            labelUnit3.ForeColor = SystemColors.Highlight;
            labelUnit3.Location = new Point(925, 18);
            labelUnit3.Name = "labelUnit3";
            labelUnit3.Size = new Size(10, 13);
            labelUnit3.TabIndex = 241;
            labelUnit3.Text = @"-";
            // 
            // labelSample3
            // 
            labelSample3.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            labelSample3.ForeColor = SystemColors.Highlight;
            labelSample3.Location = new Point(713, 47);
            labelSample3.Name = "labelSample3";
            labelSample3.Size = new Size(206, 16);
            labelSample3.TabIndex = 239;
            labelSample3.Text = @"in 10 min";
            labelSample3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboIncrement3
            // 
            comboIncrement3.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            comboIncrement3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboIncrement3.FlatStyle = FlatStyle.Flat;
            comboIncrement3.FormattingEnabled = true;
            comboIncrement3.Items.AddRange(new object[] {@"<", @">"});
            comboIncrement3.Location = new Point(768, 14);
            comboIncrement3.Name = "comboIncrement3";
            comboIncrement3.Size = new Size(55, 21);
            comboIncrement3.TabIndex = 238;
            // 
            // label3
            // 
            label3.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            label3.AutoSize = true;
            label3.Location = new Point(708, 18);
            label3.Name = "label3";
            label3.Size = new Size(54, 13);
            label3.TabIndex = 237;
            label3.Text = @"Threshold";
            // 
            // Threshold3
            // 
            Threshold3.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            Threshold3.Location = new Point(829, 14);
            Threshold3.Maximum = new decimal(new int[] {999999999, 0, 0, 0});
            Threshold3.Name = "Threshold3";
            Threshold3.Size = new Size(90, 20);
            Threshold3.TabIndex = 236;
            Threshold3.TextAlign = HorizontalAlignment.Right;
            Threshold3.Value = new decimal(new int[] {1000, 0, 0, 0});
            // 
            // EnabledIncrement3
            // 
            EnabledIncrement3.AutoSize = true;
            EnabledIncrement3.Location = new Point(16, 14);
            EnabledIncrement3.Name = "EnabledIncrement3";
            EnabledIncrement3.Size = new Size(88, 17);
            EnabledIncrement3.TabIndex = 235;
            EnabledIncrement3.Text = @"Enable Alarm";
            EnabledIncrement3.UseVisualStyleBackColor = true;
            EnabledIncrement3.Click += EnabledTot1_CheckedChanged;
            // 
            // alarmIncrement3
            // 
            alarmIncrement3.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Left)
                                                        | AnchorStyles.Right))));
            alarmIncrement3.Location = new Point(13, 47);
            alarmIncrement3.Name = "alarmIncrement3";
            alarmIncrement3.Size = new Size(954, 411);
            alarmIncrement3.TabIndex = 234;
            // 
            // tabPage4
            // 
            tabPage4.AutoScroll = true;
            tabPage4.BackColor = SystemColors.Control;
            tabPage4.Controls.Add(buttonModifyParams4);
            tabPage4.Controls.Add(labelUnit4);
            tabPage4.Controls.Add(labelSample4);
            tabPage4.Controls.Add(comboIncrement4);
            tabPage4.Controls.Add(label4);
            tabPage4.Controls.Add(Threshold4);
            tabPage4.Controls.Add(EnabledIncrement4);
            tabPage4.Controls.Add(alarmIncrement4);
            tabPage4.Location = new Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new Padding(10);
            tabPage4.Size = new Size(977, 516);
            tabPage4.TabIndex = 3;
            tabPage4.Text = @"Increment 4";
            // 
            // buttonModifyParams4
            // 
            buttonModifyParams4.Image = ((Image) (resources.GetObject("buttonModifyParams4.Image")));
            buttonModifyParams4.ImageAlign = ContentAlignment.MiddleLeft;
            buttonModifyParams4.Location = new Point(120, 10);
            buttonModifyParams4.Name = "buttonModifyParams4";
            buttonModifyParams4.Size = new Size(120, 23);
            buttonModifyParams4.TabIndex = 243;
            buttonModifyParams4.Text = @"Edit parameters";
            buttonModifyParams4.UseVisualStyleBackColor = true;
            buttonModifyParams4.Click += buttonModifyParams4_Click;
            // 
            // labelUnit4
            // 
            labelUnit4.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            labelUnit4.AutoSize = true;
            labelUnit4.ForeColor = SystemColors.Highlight;
            labelUnit4.Location = new Point(925, 18);
            labelUnit4.Name = "labelUnit4";
            labelUnit4.Size = new Size(10, 13);
            labelUnit4.TabIndex = 242;
            labelUnit4.Text = @"-";
            // 
            // labelSample4
            // 
            labelSample4.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            labelSample4.ForeColor = SystemColors.Highlight;
            labelSample4.Location = new Point(716, 47);
            labelSample4.Name = "labelSample4";
            labelSample4.Size = new Size(203, 16);
            labelSample4.TabIndex = 240;
            labelSample4.Text = @"in 10 min";
            labelSample4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboIncrement4
            // 
            comboIncrement4.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            comboIncrement4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboIncrement4.FlatStyle = FlatStyle.Flat;
            comboIncrement4.FormattingEnabled = true;
            comboIncrement4.Items.AddRange(new object[] {@"<", @">"});
            comboIncrement4.Location = new Point(768, 14);
            comboIncrement4.Name = "comboIncrement4";
            comboIncrement4.Size = new Size(55, 21);
            comboIncrement4.TabIndex = 239;
            // 
            // label4
            // 
            label4.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            label4.AutoSize = true;
            label4.Location = new Point(708, 18);
            label4.Name = "label4";
            label4.Size = new Size(54, 13);
            label4.TabIndex = 237;
            label4.Text = @"Threshold";
            // 
            // Threshold4
            // 
            Threshold4.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            Threshold4.Location = new Point(829, 14);
            Threshold4.Maximum = new decimal(new int[] {999999999, 0, 0, 0});
            Threshold4.Name = "Threshold4";
            Threshold4.Size = new Size(90, 20);
            Threshold4.TabIndex = 236;
            Threshold4.TextAlign = HorizontalAlignment.Right;
            Threshold4.Value = new decimal(new int[] {1000, 0, 0, 0});
            // 
            // EnabledIncrement4
            // 
            EnabledIncrement4.AutoSize = true;
            EnabledIncrement4.Location = new Point(16, 14);
            EnabledIncrement4.Name = "EnabledIncrement4";
            EnabledIncrement4.Size = new Size(88, 17);
            EnabledIncrement4.TabIndex = 235;
            EnabledIncrement4.Text = @"Enable Alarm";
            EnabledIncrement4.UseVisualStyleBackColor = true;
            EnabledIncrement4.Click += EnabledTot1_CheckedChanged;
            // 
            // alarmIncrement4
            // 
            alarmIncrement4.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Left)
                                                        | AnchorStyles.Right))));
            alarmIncrement4.Location = new Point(13, 47);
            alarmIncrement4.Name = "alarmIncrement4";
            alarmIncrement4.Size = new Size(954, 411);
            alarmIncrement4.TabIndex = 234;
            // 
            // sectionTitle
            // 
            sectionTitle.BackColor = SystemColors.ControlDarkDark;
            sectionTitle.Dock = DockStyle.Top;
            sectionTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (0)));
            sectionTitle.ForeColor = SystemColors.ControlLightLight;
            sectionTitle.Location = new Point(0, 0);
            sectionTitle.Name = "sectionTitle";
            sectionTitle.Size = new Size(1005, 32);
            sectionTitle.TabIndex = 11;
            sectionTitle.Text = @"Input Increment";
            sectionTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // delta
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel1);
            Controls.Add(sectionTitle);
            Name = "delta";
            Size = new Size(1005, 594);
            panel1.ResumeLayout(false);
            TabDelta.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((ISupportInitialize) (Threshold1)).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((ISupportInitialize) (Threshold2)).EndInit();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((ISupportInitialize) (Threshold3)).EndInit();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            ((ISupportInitialize) (Threshold4)).EndInit();
            ResumeLayout(false);
        }

        private TabPage tabPage4;
        private Label label4;
        private NumericUpDown Threshold4;
        private CheckBox EnabledIncrement4;
        private AlarmRearm alarmIncrement4;
        private Label label3;
        private NumericUpDown Threshold3;
        private Label label2;
        private NumericUpDown Threshold2;
        private CheckBox EnabledIncrement3;
        private AlarmRearm alarmIncrement3;
        private TabPage tabPage3;
        private TabPage tabPage1;
        private Label label1;
        private NumericUpDown Threshold1;
        private CheckBox EnabledIncrement1;
        private AlarmRearm alarmIncrement1;
        private AlarmRearm alarmIncrement2;
        private TabControl TabDelta;
        private TabPage tabPage2;
        private CheckBox EnabledIncrement2;
        private Panel panel1;
        private Label sectionTitle;
        private ComboBox comboIncrement1;
        private ComboBox comboIncrement2;
        private ComboBox comboIncrement3;
        private ComboBox comboIncrement4;
        private Label labelSample1;
        private Label labelSample2;
        private Label labelSample3;
        private Label labelSample4;
        private Label labelUnit1;
        private Label labelUnit2;
        private Label labelUnit3;
        private Label labelUnit4;
        private Button buttonModifyParams1;
        private Button buttonModifyParams2;
        private Button buttonModifyParams3;
        private Button buttonModifyParams4;
    }
}
