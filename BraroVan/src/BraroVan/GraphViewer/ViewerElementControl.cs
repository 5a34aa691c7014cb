/*
 * Draws one graph node as a box of grid cells on the viewer, with a pad control for each input pad
 * on the left edge and for each output pad on the right. The constructor sizes the box from the
 * node's grid size, grows it to fit the pads and wires each model pad to its pad control. Moves go
 * through the node, which stores a grid position derived from the pixel location, while SnapToGrid
 * reads that position back. Dropping a dragged pad on the box links it to the node's first free
 * input pad, and removal tears down tooltips, pads, node and the viewer's entry in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BraroVan.GraphModel;

namespace BraroVan.GraphViewer
{
	public class ViewerElementControl : UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ViewerElementControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ViewerElementControl";
            this.Size = new System.Drawing.Size(100, 50);
            this.ResumeLayout(false);

		}

		#endregion

		/*************************************************************************/
		/*************************************************************************/
		/*************************************************************************/
		/*************************************************************************/

		private ViewerGraphControl _viewer;
		private GraphNode _node;
		private ToolTip _tooltip;

		/// <summary>
		/// _isLinkable is set while a drag carrying a linkable pad hovers over the box, and it
		/// switches the border to the viewer's linkable pen in either selection state.
		/// </summary>
		private bool _isSelected, _isLinkable;
		private bool _isMoving;
		private bool _isRemoved;

        //grid variables
        private int _gridWidth = 10;
        private int _gridHeight = 5;
        /// <summary>
        /// The first pad row, counted in cells from the top, is worked out by the constructor so
        /// the pad column sits centred in the box.
        /// </summary>
        private int _gridInputPadsPositionY = 1;    //grid unit
        private int _gridOutputPadsPositionY = 1;    //grid unit
        private int _gridLabelPositionX = 1;    //grid unit
        private int _gridLabelPositionY = 1;    //grid unit

        /// <summary>
        /// Counts come from the node's pad arrays; the enabled counts start equal to them and
        /// UpdateEnabledPads caps them, while updateLabelPosition reads the enabled input count.
        /// </summary>
        private int _maxInPads;
        private int _enabledInPads;
        private int _maxOutPads;
        private int _enabledOutPads;
		/*************************************************************************/
		public ViewerElementControl(ViewerGraphControl viewer, GraphNode node)
		{
			_viewer = viewer;
			_node = node;

			InitializeComponent();
			SetStyle(ControlStyles.UserPaint, true);
			AllowDrop = true;

			// Without a node the control keeps the designer size and gets no pads.
			if (_node != null) {
				Location = _node.GetViewerLocationFromGrid(_viewer);
                _gridWidth = _node.GridWidth;
                _gridHeight = _node.GridHeight;
                GraphNodePad[] outPads = _node.GetOutPads();
				GraphNodePad[] inPads = _node.GetInPads();
                if (outPads != null && outPads.Length > 0) {
                    _maxOutPads = outPads.Length;
                    _enabledOutPads = _maxOutPads;
                    // Each pad takes two rows plus one spare row overall, so three output pads
                    // need at least 7 rows; a taller node height is kept as it is.
                    if (_gridHeight < (_maxOutPads * 2) + 1) {
                        _gridHeight = (_maxOutPads * 2) + 1;
                    }
                }
                if (inPads != null && inPads.Length > 0) {
                    _maxInPads = inPads.Length;
                    _enabledInPads = _maxInPads;
                    if (_gridHeight < (_maxInPads * 2) + 1) {
                        _gridHeight = (_maxInPads * 2) + 1;
                    }
                }
                
                // Pixel size is cells times the viewer's grid size, e.g. 10 by 7 cells at a grid
                // size of 8 gives 80 by 56 pixels.
                this.Width = _gridWidth * _viewer.GraphGridSize;
				Height = _gridHeight * _viewer.GraphGridSize;

				if (_maxOutPads > 0) {
					// Centres the pad column: with 11 rows and 3 pads, (11 - 7) / 2 + 1 gives row
					// 3, so pads sit on rows 3, 5 and 7; integer division rounds an odd surplus
					// down.
					_gridOutputPadsPositionY = ((_gridHeight - ((outPads.Length * 2) + 1)) / 2) + 1;
                    int spacing = 2;

                    int gy = _gridOutputPadsPositionY;
				    foreach (GraphNodePad p in outPads) {
					    // Output pads sit in the last grid column, at (width - 1) cells, while
					    // input pads below sit at x = 0.
					    ViewerPadControl pad = new ViewerPadControl(
						    _viewer, 
						    this, 
						    p, 
						    ((_gridWidth - 1) * _viewer.GraphGridSize),
						    (gy * _viewer.GraphGridSize)
					    );
					    // The back-link lets the model pad's IsEnabled and reference getters read
					    // this control.
					    p.ViewerControl = pad;
					    pad.MouseDown += padMouseDown;
					    pad.MouseUp += padMouseUp;

					    Controls.Add(pad);
					    gy += spacing;
				    }
                }
				if (_maxInPads > 0) {
					_gridInputPadsPositionY = ((_gridHeight - ((inPads.Length * 2) + 1)) / 2) + 1;
                    int spacing = 2;

                    int gy = _gridInputPadsPositionY;
					foreach (GraphNodePad p in inPads) {
						ViewerPadControl pad = new ViewerPadControl(
							_viewer, 
							this, 
							p, 
							0,
							(gy * _viewer.GraphGridSize)
						);
						p.ViewerControl = pad;
						pad.MouseDown += padMouseDown;
						pad.MouseUp += padMouseUp;

						Controls.Add(pad);
						gy += spacing;
					}
				}

                updateLabelPosition();
			}
		}

		/*************************************************************************/
		public bool IsMoving {
			get {
				return _isMoving;
			}
		}

		/*************************************************************************/
		public bool IsSelected {
			get {
				return _isSelected;
			}
		}

		/*************************************************************************/
		public GraphNode Node {
			get {
				return _node;
			}
		}

		/*************************************************************************/
		public void SetToolTip(ToolTip tooltip)
		{
			// The tooltip is kept for UpdateLabels and removeControl; the box tip joins label,
			// short and long description with spaces, or reads <UNDEF> when all three are null.
			_tooltip = tooltip;
			StringBuilder sb = new StringBuilder();

			if (_node.Data.Label != null) {
				if (sb.Length > 0) {
					sb.Append(" ");
				}
				sb.Append(_node.Data.Label);
			}
			if (_node.Data.ShortDescription != null) {
				if (sb.Length > 0) {
					sb.Append(" ");
				}
				sb.Append(_node.Data.ShortDescription);
			}
			if (_node.Data.LongDescription != null) {
				if (sb.Length > 0) {
					sb.Append(" ");
				}
				sb.Append(_node.Data.LongDescription);
			}
			if (sb.Length == 0) {
				sb.Append("<UNDEF>");
			}
			_tooltip.SetToolTip(this, sb.ToString());

			// Casting every child to ViewerPadControl relies on the constructor adding only pad
			// controls; each gets its own tip from the model pad's ShortDescription.
			foreach (ViewerPadControl pad in Controls) {
				_tooltip.SetToolTip(pad, pad.Pad.ShortDescription);
			}
		}

		/*************************************************************************/
		public void UpdateLabels()
		{
			// Rebuilds the box tip the same way as SetToolTip, but only once a tooltip has been
			// assigned; pad tips are left as they are.
			updateLabelPosition();

			if (_tooltip != null) {
				StringBuilder sb = new StringBuilder();

				if (_node.Data.Label != null) {
					if (sb.Length > 0) {
						sb.Append(" ");
					}
					sb.Append(_node.Data.Label);
				}
				if (_node.Data.ShortDescription != null) {
					if (sb.Length > 0) {
						sb.Append(" ");
					}
					sb.Append(_node.Data.ShortDescription);
				}
				if (_node.Data.LongDescription != null) {
					if (sb.Length > 0) {
						sb.Append(" ");
					}
					sb.Append(_node.Data.LongDescription);
				}
				if (sb.Length == 0) {
					sb.Append("<UNDEF>");
				}
				_tooltip.SetToolTip(this, sb.ToString());
			}
		}

		/*************************************************************************/
		public void UpdateEnabledPads(int inpads, int outpads)
		{
			// Clamps the requested counts to the pads that exist, e.g. asking for 5 inputs on a
			// node with 3 sets 3; the label position follows on the next UpdateLabels.
			if (inpads < _maxInPads) {
				_enabledInPads = inpads;
			}
			else {
				_enabledInPads = _maxInPads;
			}

            if (outpads < _maxOutPads) {
				_enabledOutPads = outpads;
			}
			else {
				_enabledOutPads = _maxOutPads;
			}

		}

		/*************************************************************************/
		public void MoveTo(int x, int y)
		{
			// A removed control has no node, so moves are ignored after Remove.
			if (!_isRemoved) {
				Point p = new Point(x, y);
				Location = p;
				// The node turns the pixel location into grid coordinates, given this box's size
				// in cells.
				_node.SetGridPositionFromViewerLocation(_viewer, p, _gridWidth, _gridHeight);
			}
		}

		/*************************************************************************/
		public void MoveToOffset(int dx, int dy)
		{
			if (!_isRemoved) {
				Point p = new Point(Location.X + dx, Location.Y + dy);
				Location = p;
				_node.SetGridPositionFromViewerLocation(_viewer, p, _gridWidth, _gridHeight);
			}
		}

		/*************************************************************************/
		public void DragTo(int x, int y)
		{
			if (!_isRemoved) {
				// The horizontal step toward x is held to at most 10 pixels per call, e.g. from 0
				// toward 35 lands at 10, while y is taken as given.
				int x1 = x - Location.X;
				int y1 = y - Location.Y;

				if (x1 > 10) {
					x1 = 10;
				}
				else if (x1 < -10) {
					x1 = -10;
				}
				if (y1 > 10) {
					y1 = 10;
				}
				else if (y1 < -10) {
					y1 = -10;
				}

				Point p = new Point(Location.X + x1, y);
				Location = p;
				_node.SetGridPositionFromViewerLocation(_viewer, p, _gridWidth, _gridHeight);
			}
		}

		/*************************************************************************/
		public void SnapToGrid()
		{
			if (!_isRemoved) {
				// Reads the position back from the node's grid so the box lands on the cell chosen
				// by the last move.
				Location = _node.GetViewerLocationFromGrid(_viewer);
			}
		}

		/*************************************************************************/
		public void SetSelect(bool select)
		{
			// Repaints pads and box only when the state actually changes; deselecting also ends a
			// move in progress.
			if (select) {
				if (!_isSelected) {
					_isSelected = true;
					foreach (Control c in Controls) {
						c.Invalidate();
					}
					Invalidate();
				}
			}
			else if (_isSelected) {
				_isSelected = false;
				_isMoving = false;
				foreach (Control c in Controls) {
					c.Invalidate();
				}
				Invalidate();
			}
		}

		/*************************************************************************/
		public void ShowEditForm()
		{
			if (_node != null) {
				_node.Data.ShowEditForm();
			}
		}

		/*************************************************************************/
		public void SetMoving(bool moving)
		{
			if (moving != _isMoving) {
				_isMoving = moving;
			}
		}

		/*************************************************************************/
		public void RedrawAll()
		{
			// Update forces the queued paints to run at once instead of on a later message pass.
			foreach (Control c in Controls) {
				c.Invalidate();
			}
			Invalidate();
			Update();
		}

		/*************************************************************************/
		public void Remove()
		{
			removeControl();
		}

		/*************************************************************************/
		/*************************************************************************/
		/*************************************************************************/
		/*************************************************************************/
		
		/*************************************************************************/
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Arrow keys move the selection 10 pixels through the viewer and report the key as
			// handled; Delete removes the selection and still hands the key to the base class.
			switch (keyData) {
				case Keys.Down: 
					_viewer.MoveSelectElement(0, 10);
					return true;
				case Keys.Left: 
					_viewer.MoveSelectElement(-10, 0);
					return true;
				case Keys.Right: 
					_viewer.MoveSelectElement(10, 0);
					return true;
				case Keys.Up: 
					_viewer.MoveSelectElement(0, -10);
					return true;
				case Keys.Delete: 
					_viewer.RemoveSelected();
					break;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/*************************************************************************/
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			renderControl(e.Graphics);
		}

		/*************************************************************************/
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			_node.Data.ShowEditForm();
		}

		/*************************************************************************/
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
		}

		/*************************************************************************/
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Releasing the mouse ends any move that SetMoving started.
			if (_isMoving) {
				_isMoving = false;
			}
			base.OnMouseUp(e);
		}

		/*************************************************************************/
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			base.OnDragDrop(drgevent);

			// The drop always targets the node's first free input pad, not a pad under the cursor,
			// and the dragged data must be a GraphNodePad stored under its full type name.
			GraphNodePad inPad = _node.GetFirstFreeInPad();
			GraphNodePad outPad = (GraphNodePad) (drgevent.Data.GetData("BraroVan.GraphModel.GraphNodePad"));
			if (inPad != null && outPad != null && inPad.IsLinkableWith(outPad)) {
				drgevent.Effect = DragDropEffects.Link;
				// Called on the dragged pad, which builds the link from its own direction; the
				// flag is then cleared and the box repainted to drop the linkable border.
				outPad.CreateLinkWith(inPad);
				_viewer.Invalidate();

				if (_isLinkable) {
					_isLinkable = false;
					Invalidate();
					Update();
				}

			}
			else {
				drgevent.Effect = DragDropEffects.None;
			}
		}

		/*************************************************************************/
		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			base.OnDragEnter(drgevent);
			// The effect chosen here decides whether the link cursor shows; the viewer is told
			// about the drag line only when the box first becomes linkable.
			if (drgevent.Data != null && drgevent.Data.GetDataPresent("BraroVan.GraphModel.GraphNodePad")) {
				GraphNodePad inPad = _node.GetFirstFreeInPad();
				GraphNodePad outPad = (GraphNodePad) (drgevent.Data.GetData("BraroVan.GraphModel.GraphNodePad"));
				if (inPad != null && outPad != null && inPad.IsLinkableWith(outPad)) {
					drgevent.Effect = DragDropEffects.Link;
					if (!_isLinkable) {
						_isLinkable = true;
						_viewer.UpdateDragLinkPosition(Cursor.Position, this);
					}
				}
				else {
					drgevent.Effect = DragDropEffects.None;
				}
			}
			else {
				drgevent.Effect = DragDropEffects.None;
			}
		}

		/*************************************************************************/
		protected override void OnDragLeave(EventArgs e)
		{
			base.OnDragLeave(e);

			// Clearing the flag and telling the viewer lets it redraw the drag line without this
			// box as its target.
			if (_isLinkable) {
				_isLinkable = false;
				_viewer.UpdateDragLinkPosition(Cursor.Position, this);
			}
		}

		/*************************************************************************/
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			base.OnDragOver(drgevent);
			// Keeps the viewer's drag line following the cursor on every drag-over.
			_viewer.UpdateDragLinkPosition(Cursor.Position);
		}

		/*************************************************************************/
		/*************************************************************************/
		/*************************************************************************/
		/*************************************************************************/ 

		/*************************************************************************/
		private void padMouseUp(object sender, MouseEventArgs e)
		{
		}

		/*************************************************************************/
		private void padMouseDown(object sender, MouseEventArgs e)
		{
		}

        /*************************************************************************/
        private void updateLabelPosition()
        {
            // With no enabled inputs the label starts one cell in; otherwise it moves to the
            // second cell, clear of the input pad column.
            if (_enabledInPads == 0) {
                _gridLabelPositionX = 1;
                _gridLabelPositionY = 1;
            }
            else {
                _gridLabelPositionX = 2;
                _gridLabelPositionY = 1;
            }
        }

		/*************************************************************************/
		private void removeControl()
		{
			// Deselecting through the viewer first lets it drop its selection before the node goes
			// away.
			if (_isSelected) {
				_viewer.DeselectElement();
				_isSelected = false;
			}
			_isLinkable = false;
			// _isRemoved turns later moves into no-ops, and turning off AllowDrop stops further
			// drop events.
			_isRemoved = true;
			AllowDrop = false;

			if (_tooltip != null) {
				// Passing null clears the tips registered for the box and for each pad.
				_tooltip.SetToolTip(this, null);
				foreach (ViewerPadControl pad in Controls) {
					_tooltip.SetToolTip(pad, null);
				}
				_tooltip = null;
			}

			// The pads stay in Controls: the viewer disposes them with this control, so no paint
			// reaches them after their Remove.
			foreach (ViewerPadControl pad in Controls) {
				pad.MouseDown -= padMouseDown;
				pad.MouseUp -= padMouseUp;
				pad.Remove();
			}


			// The graph drops the node before the node's own Remove runs, and the viewer drops
			// this control and repaints before its reference is cleared.
			_node.Graph.RemoveNode(_node);
			_node.Remove();
			_node = null;

			_viewer.RemoveGraphControl(this);
			_viewer.Invalidate();
			_viewer = null;
		}

		/*************************************************************************/
		private void renderControl(Graphics g)
		{
			Pen p;
			// One pixel short on each side so DrawRectangle's right and bottom edges stay inside
			// the control.
			Rectangle r = new Rectangle(0, 0, Size.Width - 1, Size.Height - 1);
            Point pos;

			// The linkable pen takes precedence over the selected pen, so a hovered drop target
			// stays marked while selected.
			if (_isSelected) {
				if (_isLinkable) {
					p = _viewer.LinkablePen;
				}
				else {
					p = _viewer.SelectedPen;
				}
				g.FillRectangle(_viewer.ElementSelectectBackgroundBrush, r);
				g.DrawRectangle(p, r);

                // Text is drawn only at the default grid size or larger; below it only the box
                // shows.
                if (_viewer.GraphGridSize >= _viewer.DefaultGraphGridSize) {
                    // The label starts at its grid cell raised 4 pixels, and each info line below
                    // advances 12 pixels, skipping lines that are null.
                    pos = new Point(_gridLabelPositionX * _viewer.GraphGridSize, (_gridLabelPositionY * _viewer.GraphGridSize) - 4);
                    g.DrawString(_node.Label, _viewer.LabelFont, _viewer.ElementSelectForegroundBrush, pos);

                    pos.Y += 12;
                    if (_node.InfoLine1 != null) {
                        g.DrawString(_node.InfoLine1, _viewer.SmallLabelFont, _viewer.ElementSelectForegroundBrush, pos);
                        pos.Y += 12;
                    }
                    if (_node.InfoLine2 != null) {
                        g.DrawString(_node.InfoLine2, _viewer.SmallLabelFont, _viewer.ElementSelectForegroundBrush, pos);
                        pos.Y += 12;
                    }
                }
			}
			else {
				// Same layout as the selected branch, using the plain background and foreground
				// brushes and the deselected pen unless linkable.
				if (_isLinkable) {
					p = _viewer.LinkablePen;
				}
				else {
					p = _viewer.DeselectedPen;
				}
				g.FillRectangle(_viewer.ElementBackgroundBrush, r);
				g.DrawRectangle(p, r);

                if (_viewer.GraphGridSize >= _viewer.DefaultGraphGridSize) {
                    pos = new Point(_gridLabelPositionX * _viewer.GraphGridSize, (_gridLabelPositionY * _viewer.GraphGridSize) - 4);
                    g.DrawString(_node.Label, _viewer.LabelFont, _viewer.ElementForegroundBrush, pos);

                    pos.Y += 12;
                    if (_node.InfoLine1 != null) {
                        g.DrawString(_node.InfoLine1, _viewer.SmallLabelFont, _viewer.ElementForegroundBrush, pos);
                        pos.Y += 12;
                    }
                    if (_node.InfoLine2 != null) {
                        g.DrawString(_node.InfoLine2, _viewer.SmallLabelFont, _viewer.ElementForegroundBrush, pos);
                        pos.Y += 12;
                    }
                }
			}
		}
	}
}
