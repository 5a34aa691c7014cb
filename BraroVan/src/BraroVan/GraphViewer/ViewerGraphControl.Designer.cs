namespace BraroVan.GraphViewer
{
	partial class ViewerGraphControl
    {
        
        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Código gerado pelo Windows Forms Designer
		
		/// <summary> 
		/// Método necessário para suporte ao Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.contextMenuElement = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unlinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipControl = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuGraph = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuElement.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuControl
            // 
            this.contextMenuElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.editToolStripMenuItem,
                this.removeToolStripMenuItem,
                this.unlinkToolStripMenuItem});
            this.contextMenuElement.Name = "contextMenuControl";
            this.contextMenuElement.ShowImageMargin = false;
            this.contextMenuElement.ShowItemToolTips = false;
            this.contextMenuElement.Size = new System.Drawing.Size(93, 70);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // unlinkToolStripMenuItem
            // 
            this.unlinkToolStripMenuItem.Name = "unlinkToolStripMenuItem";
            this.unlinkToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.unlinkToolStripMenuItem.Text = "Unlink";
            this.unlinkToolStripMenuItem.Click += new System.EventHandler(this.unlinkToolStripMenuItem_Click);
            // 
            // contextMenuGraph
            // 
            this.contextMenuGraph.Name = "contextMenuGraph";
            this.contextMenuGraph.ShowImageMargin = false;
            this.contextMenuGraph.ShowItemToolTips = false;
            this.contextMenuGraph.Size = new System.Drawing.Size(36, 4);
            // 
            // ViewerGraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ViewerGraphControl";
            this.contextMenuElement.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTipControl;
        private System.Windows.Forms.ContextMenuStrip contextMenuGraph;
        private System.Windows.Forms.ContextMenuStrip contextMenuElement;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unlinkToolStripMenuItem;
        private System.ComponentModel.IContainer components;

    }
}
