/*
 * Draws one pad of a graph element as a square the size of one grid cell, using the pens and
 * brushes of the owning viewer. An output pad that is not yet linked starts a drag-and-drop of its
 * GraphNodePad once the pointer leaves it while the button is held. An input pad accepts that drop
 * and links the two pads if they are compatible. Selection, drag-link feedback and repainting go
 * through the shared ViewerGraphControl.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Seal.GraphModel;
using Seal.Elements;

namespace Seal.GraphViewer
{
    /// <summary>
    /// Control to display a Pad
    /// </summary>
    public class ViewerPadControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owning viewer: supplies grid size, pens, brushes, selection and drag-link feedback.
        /// Remove sets it to null, and renderControl then draws nothing.
        /// </summary>
        private ViewerGraphControl _viewer;
        private ViewerElementControl _parent;
        private GraphNodePad _pad;
        
        private bool _isSelected;
        /// <summary>
        /// True while a compatible pad is dragged over this input pad; the pad is then drawn with
        /// the linkable pen.
        /// </summary>
        private bool _isLinkable;
        private bool _isMouseDown;
        /// <summary>
        /// True only while the DoDragDrop started in OnMouseMove is running from this output pad.
        /// </summary>
        private bool _isLinking;
        private bool _isOutput;

        private bool _isEnabled = true;
        public bool IsEnabled { get { return _isEnabled; } }

        public ViewerElementControl Element { get { return _parent; } }

        public GraphNodePad Pad { get { return _pad; } }

        public ViewerPadControl(ViewerGraphControl viewer, ViewerElementControl parent, GraphNodePad pad, int x, int y)
        {
            _viewer = viewer;
            _parent = parent;
            _pad = pad;
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            Location = new Point(x, y);
            // The pad is square, one grid cell per side; a grid size of 10 gives a 10x10 control.
            Width = _viewer.GraphGridSize;
            Height = _viewer.GraphGridSize;

            // With a null pad, or a direction that is neither In nor Out, AllowDrop keeps its
            // default and _isOutput stays false.
            if (_pad != null)
            {
                if (_pad.Direction == Block.PadDirection.Out)
                {
                    AllowDrop = false;
                    _isOutput = true;
                }
                else if (_pad.Direction == Block.PadDirection.In)
                {
                    AllowDrop = true;
                    _isOutput = false;
                }
            }
        }

        /// <summary>
        /// Select the pad
        /// </summary>
        public void SetSelect(bool select)
        {
            // Acts only when the state changes, so repeated calls do not repaint again. The links
            // of a linked pad are selected or deselected with it, and the viewer is repainted to
            // show them.
            if (select)
            {
                if (!_isSelected)
                {
                    _isSelected = true;
                    Invalidate();
                    if (_pad.IsLinked)
                    {
                        _pad.SelectLinks();
                        _viewer.Invalidate();
                    }
                }
            }
            else
            {
                if (_isSelected)
                {
                    _isSelected = false;
                    Invalidate();
                    if (_pad.IsLinked)
                    {
                        _pad.DeselectLinks();
                        _viewer.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Set the pad enabled or disabled
        /// </summary>
        public void SetEnabled(bool enable)
        {
            if (enable)
            {
                if (!_isEnabled)
                {
                    _isEnabled = true;
                    Show();
                    Invalidate();
                }
            }
            else
            {
                // Disabling hides the pad and removes all of its links; enabling it again does not
                // restore them.
                if (_isEnabled)
                {
                    _isEnabled = false;
                    Hide();
                    _pad.RemoveAllLinks();
                    Invalidate();
                    _viewer.Invalidate();
                }
            }
        }

        /// <summary>
        /// Remove all the links to the pad.
        /// </summary>
        public void RemoveLinks()
        {
            _pad.RemoveAllLinks();
            // The viewer is told to drop its selection only if this pad is the selected one.
            if (_isSelected)
            {
                _viewer.DeselectPad();
            }
            _viewer.RedrawAll();
        }

        /// <summary>
        /// Flag pad to remove 
        /// </summary>
        public void Remove()
        {
            // Clears the references to the viewer and the pad and resets every flag; renderControl
            // checks _viewer, so later paints draw nothing.
            _viewer = null;
            _pad = null;
            _isSelected = false;
            _isLinkable = false;
            _isMouseDown = false;
            _isLinking = false;
            _isOutput = false;
            AllowDrop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            renderControl(e.Graphics);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Selection is requested from the viewer; _isMouseDown arms the link drag in
            // OnMouseMove.
            if (!_isSelected)
            {
                _viewer.SelectPad(this);
            }

            _isMouseDown = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // A link drag can start only from an enabled, unlinked output pad while the button is
            // down.
            if (_isEnabled && _isMouseDown && _isOutput && !_pad.IsLinked)
            {
                if (!Bounds.Contains(e.Location))
                {
                    Point controlPoint = new Point();
                    // Cursor.Position minus the client point e gives the screen position of the
                    // control's top-left corner; adding Width and Height/2 gives the middle of its
                    // right edge. Example: cursor (500,300), e (25,4), size 10 gives (485,301).
                    controlPoint.X = Cursor.Position.X - e.X + Width;
                    controlPoint.Y = Cursor.Position.Y - e.Y + Height / 2;
                    _viewer.StartDragLink(controlPoint);
                    _isLinking = true;

                    Invalidate();
                    Update();
                    // DoDragDrop blocks until the drop completes or is cancelled, so the cleanup
                    // below runs only after the drag ends.
                    DoDragDrop(_pad, DragDropEffects.Link);

                    _isLinking = false;
                    _isMouseDown = false;
                    _viewer.EndDragLink();
                    if (_isSelected)
                    {
                        _viewer.DeselectPad();
                    }
                    _viewer.RedrawAll();
                }
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _isMouseDown = false;
            // Ends the viewer's drag link if a drag from this pad was still marked as running.
            if (_isLinking)
            {
                _isLinking = false;
                _viewer.EndDragLink();
            }
        }
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            // Only an enabled input pad accepts a dragged GraphNodePad. Compatibility is checked
            // again here, and the link is created from the dragged pad to this one.
            if (_isEnabled && !_isOutput && e.Data != null && e.Data.GetDataPresent(typeof(GraphNodePad)))
            {
                GraphNodePad dragPad = (GraphNodePad)e.Data.GetData(typeof(GraphNodePad));
                if (_pad.IsLinkableWith(dragPad))
                {
                    e.Effect = DragDropEffects.Link;
                    dragPad.CreateLinkWith(_pad);
                    _viewer.Invalidate();
                    // Clears the linkable highlight set in OnDragEnter.
                    if (_isLinkable)
                    {
                        _isLinkable = false;
                        Invalidate();
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            Invalidate();
            Update();
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            // On an input pad, a compatible dragged pad is marked linkable, and the viewer is
            // given this pad only when the flag first turns on.
            if (!_isOutput && e.Data != null && e.Data.GetDataPresent(typeof(GraphNodePad)))
            {
                GraphNodePad dragPad = (GraphNodePad)e.Data.GetData(typeof(GraphNodePad));
                if (_pad.IsLinkableWith(dragPad))
                {
                    e.Effect = DragDropEffects.Link;
                    if (!_isLinkable)
                    {
                        _isLinkable = true;
                        _viewer.UpdateDragLinkPosition(Cursor.Position, this);
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            // Undoes the linkable mark from OnDragEnter and tells the viewer again, passing this
            // pad.
            if (_isLinkable)
            {
                _isLinkable = false;
                _viewer.UpdateDragLinkPosition(Cursor.Position, this);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            // Each drag-over moves the loose end of the drag link to the cursor's screen position.
            _viewer.UpdateDragLinkPosition(Cursor.Position);
        }

        private void renderControl(Graphics g)
        {
            if (_viewer != null && _isEnabled)
            {
                Pen pen;
                // While the parent element is moving, the pad is drawn filled and outlined with a
                // dashed selected pen, and the other styles are skipped.
                if (_parent.IsMoving)
                {
                    pen = _viewer.SelectedPen;
                    pen.DashPattern = _viewer.DashPattern;
                    // Width and height are one less because DrawRectangle covers one pixel more
                    // than the size given, and the outline must stay inside the control.
                    Rectangle rec = new Rectangle(0, 0, Size.Width - 1, Size.Height - 1);
                    g.FillRectangle(_viewer.PadBackgroundBrush, rec);
                    g.DrawRectangle(pen, rec);
                    return;
                }

                // Priority: linking or linkable first, then the parent's selection, then the
                // normal pen.
                if (_isLinking || _isLinkable)
                {
                    pen = _viewer.LinkablePen;
                }
                else if (_parent.IsSelected)
                {
                    pen = _viewer.SelectedPen;
                }
                else
                {
                    pen = _viewer.DeselectedPen;
                }
                // The pens belong to the viewer and are shared; the moving case sets a dash
                // pattern on SelectedPen, so the style is set back to solid here.
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                Rectangle recPad = new Rectangle(0, 0, Size.Width - 1, Size.Height - 1);
                g.FillRectangle(_viewer.PadBackgroundBrush, recPad);
                g.DrawRectangle(pen, recPad);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer components container, then the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewerPadControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ViewerPadControl";
            this.Size = new System.Drawing.Size(10, 10);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
