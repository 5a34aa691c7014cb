/*
 * A scrollable panel that centers a chosen element control in view and nudges its scroll position
 * when a point falls outside the visible area. LookAt computes the scroll values that put the
 * element's center at the center of the viewport, net of scroll bar size. MoveUpdate steps each
 * scroll bar by at most one unit per call. ScrollToControl is overridden so that focusing a child
 * never moves the view.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Seal.GraphViewer
{
    // ------------------------------------------------------------------
    // ViewerScollControl
    // Auto scroll the panel when the mouse moves out of the panel
    // ------------------------------------------------------------------
    public class ViewerScollControl : Panel
    {

        public ViewerScollControl()
        {
            InitializeComponent();
        }

        public void LookAt(ViewerElementControl ctrl)
        {
            // The target offset is the element's center minus half the visible width. For example,
            // X=500, Width=100, panel Width=417 and a scroll bar width of 17 give 500+50-200=350.
            int hValue = ctrl.Location.X + ctrl.Width / 2 - (Width - SystemInformation.VerticalScrollBarWidth) / 2;
            int vValue = ctrl.Location.Y + ctrl.Height / 2 - (Height - SystemInformation.HorizontalScrollBarHeight) / 2;

            // Clamping keeps elements near the edges from asking for offsets the scroll bars
            // cannot reach.
            if (hValue < HorizontalScroll.Minimum) hValue = HorizontalScroll.Minimum;
            if (hValue > HorizontalScroll.Maximum) hValue = HorizontalScroll.Maximum;
            if (vValue < VerticalScroll.Minimum) vValue = VerticalScroll.Minimum;
            if (vValue > VerticalScroll.Maximum) vValue = VerticalScroll.Maximum;

            // Assigning only on change skips a scroll when the view is already centered.
            if (hValue != HorizontalScroll.Value && hValue >= HorizontalScroll.Minimum && hValue <= HorizontalScroll.Maximum)
            {
                HorizontalScroll.Value = hValue;
            }
            if (vValue != VerticalScroll.Value && vValue >= VerticalScroll.Minimum && vValue <= VerticalScroll.Maximum)
            {
                VerticalScroll.Value = vValue;
            }
        }


        public void MoveUpdate(Point pos)
        {
            int hValue = this.HorizontalScroll.Value;
            int vValue = this.VerticalScroll.Value;

            // The point is compared against the scroll offsets, so it must be in scrolled content
            // coordinates; continuous scrolling needs repeated calls.
            if (pos.X < this.HorizontalScroll.Value) hValue--;
            if (pos.X > this.HorizontalScroll.Value + this.Width - SystemInformation.VerticalScrollBarWidth) hValue++;
            if (pos.Y < this.VerticalScroll.Value) vValue--;
            if (pos.Y > this.VerticalScroll.Value + this.Height - SystemInformation.HorizontalScrollBarHeight) vValue++;

            // The range check stops a step past either end from being assigned.
            if (hValue != HorizontalScroll.Value && hValue >= HorizontalScroll.Minimum && hValue <= HorizontalScroll.Maximum)
            {
                HorizontalScroll.Value = hValue;
            }
            if (vValue != VerticalScroll.Value && vValue >= VerticalScroll.Minimum && vValue <= VerticalScroll.Maximum)
            {
                VerticalScroll.Value = vValue;
            }
        }


        /// <summary>
        /// Returning the current display location keeps the base panel from scrolling a child into
        /// view when it gets focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.DisplayRectangle.Location;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
