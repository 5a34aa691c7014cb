using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace BraroVan.GraphViewer
{
    /// <summary>
    /// Double-buffered panel for the graph view. Scrolling is driven only by LookAt and MoveUpdate,
    /// not by focus changes.
    /// </summary>
    public class ViewerScollControl : System.Windows.Forms.Panel
    {
		#region NOT RESHARPER

        #region Generated
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion

        #region · Constructors ·

        /// <summary>
        /// Class constructor
        /// </summary>
        public ViewerScollControl()
            : base()
        {
            // Required designer support
            InitializeComponent();

            // B57 - include control double buffering
            this.DoubleBuffered = true;
        }
        #endregion

        #region · Methods & functions ·

        /// <summary>
        /// Look at this specific ViewerElementControl centering its position in the page window
        /// </summary>
        public void LookAt(ViewerElementControl ctrl)
        {
            // asign centered scroll
            int x, y;
            Point p = ctrl.Location;
            // Centre of the element minus half the usable width, with the vertical scrollbar
            // excluded. Example: X 1000, width 100, panel 617, bar 17 gives 1000 + 50 - 300 = 750.
            x = p.X + ctrl.Width / 2 - (Width - SystemInformation.VerticalScrollBarWidth) / 2;
            y = ctrl.Location.Y + ctrl.Height / 2 - (Height - SystemInformation.HorizontalScrollBarHeight) / 2;
            // Clamp to the scrollbar range so an element near an edge scrolls as far as possible
            // instead of being skipped.
            if (x < this.HorizontalScroll.Minimum) x = this.HorizontalScroll.Minimum;
            if (x > this.HorizontalScroll.Maximum) x = this.HorizontalScroll.Maximum;
            if (y < this.VerticalScroll.Minimum) y = this.VerticalScroll.Minimum;
            if (y > this.VerticalScroll.Maximum) y = this.VerticalScroll.Maximum;
            if (x != this.HorizontalScroll.Value && x >= this.HorizontalScroll.Minimum && x <= this.HorizontalScroll.Maximum)
                this.HorizontalScroll.Value = x;
            if (y != this.VerticalScroll.Value && y >= this.VerticalScroll.Minimum && y <= this.VerticalScroll.Maximum)
                this.VerticalScroll.Value = y;
        }
        
        /// <summary>
        /// Ensure that the specified coordinates are visible
        /// </summary>
        public void MoveUpdate(Point pos)
        {
            // Moves at most one unit per axis per call. Repeated calls, such as during a drag,
            // scroll step by step.
            int x = this.HorizontalScroll.Value;
            int y = this.VerticalScroll.Value;

            if (pos.X < this.HorizontalScroll.Value) x--;
            if (pos.X > this.HorizontalScroll.Value + this.Width - SystemInformation.VerticalScrollBarWidth) x++;
            if (pos.Y < this.VerticalScroll.Value) y--;
            if (pos.Y > this.VerticalScroll.Value + this.Height - SystemInformation.HorizontalScrollBarHeight) y++;

            // A step past Minimum or Maximum is dropped, so nothing moves at the edges.
            if (x != this.HorizontalScroll.Value && x >= this.HorizontalScroll.Minimum && x <= this.HorizontalScroll.Maximum)
                this.HorizontalScroll.Value = x;
            if (y != this.VerticalScroll.Value && y >= this.VerticalScroll.Minimum && y <= this.VerticalScroll.Maximum)
                this.VerticalScroll.Value = y;
        }
        
        /// <summary>
        /// Suppresses method which preserves current scroll panel position
        /// </summary>
        protected override System.Drawing.Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            // Returning the current display location stops the base Panel from jumping to a child
            // control when it is activated.
            return this.DisplayRectangle.Location;
        }

        #endregion

    }
}
