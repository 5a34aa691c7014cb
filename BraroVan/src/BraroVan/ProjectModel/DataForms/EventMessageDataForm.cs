/*
 * EventMessageDataForm is a dialog that edits the "MESSAGE" parameter of a
 * GraphNodeEventMessageData. The constructor fills in the label, the title and the current
 * message. Apply marks the project as modified and calls DoCommand before it writes the new text,
 * both through SetMessage and into Params. Cancel drops the references and closes without changing
 * anything. When the message box loses focus, its text is passed through DataHelper.SafeXMLString.
 * The text box accepts at most 31 characters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Blocks;
using BraroVan.ProjectModel.Data;
using BraroVan.Properties;

namespace BraroVan.ProjectModel.DataForms
{
	public class EventMessageDataForm : Form
	{
		private ProjectManager _project = null;
		private GraphNodeEventMessageData _data = null;

		private IContainer components = null;
		private TextBox textBoxMessage;
		private Button buttonCancel;
		private Button buttonApply;
		private GroupBox groupBoxMessage;
		private TextBox textBoxLabel;
		private Button buttonShowHelp;

		public EventMessageDataForm(ProjectManager project, GraphNodeEventMessageData data)
		{
			InitializeComponent();
			_project = project;
			_data = data;
			if (_data != null)
			{
				textBoxLabel.Text = _data.Label;
				this.Text = _data.Label + " " + _data.ShortDescription;
				textBoxMessage.Text = _data.Params.GetValue("MESSAGE");
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			_data = null;
			_project = null;
			this.Close();
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			if (_data != null && _project != null)
			{
            	//
                // Manage Project Modification
            	//
            	_project.IsModified = true;
            	// DoCommand is called before the message is changed, so it runs while the data
            	// still holds the old value.
            	_project.DoCommand(Resources.EditConfiguration + " " + _data.Label);
            
				_data.SetMessage(textBoxMessage.Text);
				_data.Params.SetValue("MESSAGE",textBoxMessage.Text);
				// The references are cleared after writing, so the form keeps no link to the
				// project or the data once it closes.
				_data = null;
				_project = null;
			}
			this.Close();
		}

		private void textBoxMessage_Leave(object sender, EventArgs e)
		{
			TextBox box = (TextBox)sender;
			box.Text = DataHelper.SafeXMLString(box.Text);
		}

		private void buttonShowHelp_Click(object sender, EventArgs e)
		{
			if (_project.HelpFilePath != null)
				Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1301");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.textBoxMessage = new TextBox();
			this.buttonCancel = new Button();
			this.buttonApply = new Button();
			this.groupBoxMessage = new GroupBox();
			this.textBoxLabel = new TextBox();
			this.buttonShowHelp = new Button();
			this.groupBoxMessage.SuspendLayout();
			this.SuspendLayout();
			//
			// textBoxMessage
			//
			this.textBoxMessage.Location = new Point(6, 23);
			this.textBoxMessage.MaxLength = 31;
			this.textBoxMessage.Name = "textBoxMessage";
			this.textBoxMessage.Size = new Size(248, 20);
			this.textBoxMessage.TabIndex = 0;
			this.textBoxMessage.Leave += new EventHandler(this.textBoxMessage_Leave);
			//
			// buttonCancel
			//
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Location = new Point(197, 119);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			//
			// buttonApply
			//
			this.buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonApply.Location = new Point(116, 119);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new Size(75, 23);
			this.buttonApply.TabIndex = 4;
			this.buttonApply.Text = "APPLY";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new EventHandler(this.buttonApply_Click);
			//
			// groupBoxMessage
			//
			this.groupBoxMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBoxMessage.Controls.Add(this.textBoxMessage);
			this.groupBoxMessage.Location = new Point(12, 53);
			this.groupBoxMessage.Name = "groupBoxMessage";
			this.groupBoxMessage.Size = new Size(260, 57);
			this.groupBoxMessage.TabIndex = 180;
			this.groupBoxMessage.TabStop = false;
			this.groupBoxMessage.Text = "Event Notify Message (Max 31 chars)";
			//
			// textBoxLabel
			//
			this.textBoxLabel.BackColor = SystemColors.Control;
			this.textBoxLabel.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textBoxLabel.Location = new Point(17, 12);
			this.textBoxLabel.MaxLength = 7;
			this.textBoxLabel.Name = "textBoxLabel";
			this.textBoxLabel.ReadOnly = true;
			this.textBoxLabel.Size = new Size(108, 31);
			this.textBoxLabel.TabIndex = 181;
			this.textBoxLabel.Text = "MSG";
			//
			// buttonShowHelp
			//
			this.buttonShowHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonShowHelp.Image = Resources.ButtonHelpIcon;
			this.buttonShowHelp.Location = new Point(12, 119);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new Size(32, 23);
			this.buttonShowHelp.TabIndex = 182;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new EventHandler(this.buttonShowHelp_Click);
			//
			// EventMessageDataForm
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 154);
			this.Controls.Add(this.buttonShowHelp);
			this.Controls.Add(this.textBoxLabel);
			this.Controls.Add(this.groupBoxMessage);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EventMessageDataForm";
			this.Text = "EventMessageDataForm";
			this.groupBoxMessage.ResumeLayout(false);
			this.groupBoxMessage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
