/*
 * Edits the 32-bit debug flag mask stored as "DEBUG.FLAGS" in the project's "CFG.APP" item data.
 * The constructor builds the controls, fills the preset combo, then loads the stored mask into a
 * checkbox list. Picking a preset changes the checks. Apply ORs the checked rows' Tag values back
 * into the parameter, and Cancel closes without writing.
 */
using System;
using System.Windows.Forms;
using BraroVan.Easy.helper;
using BraroVan.Properties;
using BraroVan.ProjectModel.Data;

namespace BraroVan.Easy.Panels
{
	public class DebugApp : Form
	{
		private ProjectManager _project;
		private ShelfConfigApplicationData _data;
		
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		
		#region Application_col 
		#region FormDeclaration 
		private System.ComponentModel.IContainer components;
		private Label labelDebugMessages;
		private ListView listViewDebug;
		private ColumnHeader columnHeader4;
		private Button buttonCancel;
		private Button buttonApply;
		private ComboBox comboPreset;	
		
		private void InitializeComponent()
		{
			this.labelDebugMessages = new System.Windows.Forms.Label();
			this.listViewDebug = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.comboPreset = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelDebugMessages
			// 
			this.labelDebugMessages.AutoSize = true;
			this.labelDebugMessages.Location = new System.Drawing.Point(9, 22);
			this.labelDebugMessages.Name = "labelDebugMessages";
			this.labelDebugMessages.Size = new System.Drawing.Size(126, 13);
			this.labelDebugMessages.TabIndex = 249;
			this.labelDebugMessages.Text = "Enable Debug Messages";
			// 
			// listViewDebug
			// 
			this.listViewDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewDebug.CheckBoxes = true;
			this.listViewDebug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
			this.listViewDebug.FullRowSelect = true;
			this.listViewDebug.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewDebug.LabelWrap = false;
			this.listViewDebug.Location = new System.Drawing.Point(12, 38);
			this.listViewDebug.MultiSelect = false;
			this.listViewDebug.Name = "listViewDebug";
			this.listViewDebug.Size = new System.Drawing.Size(369, 382);
			this.listViewDebug.TabIndex = 250;
			this.listViewDebug.UseCompatibleStateImageBehavior = false;
			this.listViewDebug.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Width = 150;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(281, 430);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 252;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(175, 430);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 251;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// comboPreset
			// 
			this.comboPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPreset.FormattingEnabled = true;
			this.comboPreset.Location = new System.Drawing.Point(14, 430);
			this.comboPreset.Name = "comboPreset";
			this.comboPreset.Size = new System.Drawing.Size(145, 21);
			this.comboPreset.TabIndex = 253;
			this.comboPreset.SelectedIndexChanged += new System.EventHandler(this.comboPreset_SelectedIndexChanged);
			// 
			// DebugApp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(393, 461);
			this.ControlBox = false;
			this.Controls.Add(this.comboPreset);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.labelDebugMessages);
			this.Controls.Add(this.listViewDebug);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "DebugApp";
			this.Text = "Debug";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion 
		#region FormCode 
		// CTor
		public DebugApp(ProjectManager Project)
		{	
			InitializeComponent();
			_project = Project;
			DebugPresets.Presets(comboPreset);
			ReadData();
		}
		#endregion 
		#region FormControlHandlers 
		void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
		
		void buttonApply_Click(object sender, EventArgs e)
        {
			WriteData();

            this.Close();
        }
		#endregion 
		#region Helpers 
		void ReadData()
		{
			// The cast throws if "CFG.APP" holds another data type; WriteData later writes through
			// this same reference.
			_data = (ShelfConfigApplicationData)_project.ConfigShelfModel.GetItemData("CFG.APP");

			_project.RtuModel.PopulateDebugFlagsListView(listViewDebug, _data.Params.GetValueU32("DEBUG.FLAGS"));
		}
			
		void WriteData()
		{
			_data.Params.SetValueU32Hex("DEBUG.FLAGS", getCustomStatusFlags(listViewDebug));
		}
		
		uint getCustomStatusFlags(ListView ctrl)
		{
			uint flags;

			// Checked rows tagged 0x1 and 0x4 give 0x5; rows with a null Tag are skipped, and a
			// null control yields 0.
			flags = 0;
			if (ctrl != null) {
				foreach (ListViewItem item in ctrl.Items) {
					if ((item.Tag != null) && item.Checked) {
						// Unboxing requires each Tag to be a boxed UInt32; any other boxed type
						// throws here.
						var baseFlags = (UInt32)item.Tag;
						flags |= baseFlags;
					}
				}
			}
			return flags;
		}
		
		#endregion 
		#endregion 
		
		void comboPreset_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This only changes the checkboxes; nothing is stored until Apply.
			DebugPresets.Apply(comboPreset, listViewDebug);
		}
	}
}
