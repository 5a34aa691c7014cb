/*
 * A Windows Forms control that draws one graph node as a box sized in grid cells, showing its
 * label and info lines, and hosts one child pad control for each of the node's input and output
 * pads. The constructor sizes the box from the node's grid size, grows its height to fit the pads,
 * and stacks input pads on the left edge and output pads on the right, centred vertically. Move
 * methods write the new pixel location back to the node's grid position through the viewer.
 * Dropping a dragged pad on the box links it to the node's first free input pad. Removal tears
 * down tooltips, pads and the node, after which the move methods do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Seal.GraphModel;

namespace Seal.GraphViewer
{
    /// <summary>
    /// Each instance is created for one node and one viewer, and reads the viewer's grid size,
    /// pens, brushes and fonts whenever it lays out or paints.
    /// </summary>
    public class ViewerElementControl : UserControl
    {
        private IContainer components;
        private ViewerGraphControl _viewer;
        private GraphNode _node;
        private ToolTip _tooltip;

        private bool _isSelected = false;
        private bool _isLinkable = false;
        private bool _isMoving = false;
        /// <summary>
        /// Set only by removeControl, after which _node and _viewer are null, so the move methods
        /// check it before touching either.
        /// </summary>
        private bool _isRemoved = false;

        /// <summary>
        /// The maximum counts come from the node's pads in the constructor; the enabled counts
        /// start equal to them and are later clamped by UpdateEnabledPads.
        /// </summary>
        private int _maxInPads = 0;
        private int _enabledInPads = 0;
        private int _maxOutPads = 0;
        private int _enabledOutPads = 0;

        public bool IsMoving
        {
            get { return _isMoving; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
        }

        public GraphNode Node
        {
            get { return _node; }
        }

        /// <summary>
        /// Sizes and positions in this group are in grid cells, and are turned into pixels by
        /// multiplying by the viewer's GraphGridSize.
        /// </summary>
        private int _gridWidth = 10;
        private int _gridHeight = 5;
        /// <summary>
        /// Row of the first pad on each side, computed in the constructor so that the pads sit
        /// centred in the box's height.
        /// </summary>
        private int _gridInputPadsPositionY = 1;
        private int _gridOutputPadsPositionY = 1;

        /// <summary>
        /// Label origin in grid cells, chosen by updateLabelPosition.
        /// </summary>
        private int _gridLabelPositionX = 1;
        private int _gridLabelPositionY = 1;

        //Constructor for the viewer element
        public ViewerElementControl(ViewerGraphControl viewer, GraphNode node)
        {
            _viewer = viewer;
            _node = node;

            InitializeComponent();

            // UserPaint makes the control paint itself, so OnPaint and renderControl draw the
            // whole box.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.AllowDrop = true;

            //Define proper size and location for this CONTROL
            if (_node != null)
            {
                _gridWidth = _node.GridWidth;
                _gridHeight = _node.GridHeight;
                // The location is taken from the node's stored grid position before the height is
                // grown for pads, so it uses the node's own height.
                this.Location = _node.GetSafeViewerLocationFromGrid(_viewer, _gridWidth, _gridHeight);

                GraphNodePad[] outPads = _node.GetOutPads();
                GraphNodePad[] inPads = _node.GetInPads();

                if (outPads != null && outPads.Length > 0)
                {
                    _maxOutPads = outPads.Length;
                    _enabledOutPads = _maxOutPads;

                    // Each pad needs two rows plus one spare row; for example 3 output pads need 7
                    // rows, so a node 5 rows high grows to 7.
                    if (_gridHeight < _maxOutPads * 2 + 1) _gridHeight = _maxOutPads * 2 + 1;
                }

                if (inPads != null && inPads.Length > 0)
                {
                    _maxInPads = inPads.Length;
                    _enabledInPads = _maxInPads;

                    if (_gridHeight < _maxInPads * 2 + 1) _gridHeight = _maxInPads * 2 + 1;
                }

                // Pixel size is cells times grid size; for example, 10 cells with a grid size of
                // 12 give 120 pixels.
                this.Width = _gridWidth * _viewer.GraphGridSize;
                this.Height = _gridHeight * _viewer.GraphGridSize;

                //Setup visual output pads
                if (_maxOutPads > 0)
                {
                    // Spare rows are split above and below the pads; for example, height 9 with 2
                    // pads gives (9 - 5) / 2 + 1 = 3, so the pads sit at rows 3 and 5, and integer
                    // division puts an odd spare row below.
                    _gridOutputPadsPositionY = (_gridHeight - (outPads.Length * 2 + 1)) / 2 + 1;

                    int gridOffset = 2;
                    int padGridPositionY = _gridOutputPadsPositionY;
                    foreach (GraphNodePad pad in outPads)
                    {
                        // Output pads start at the last grid column, so they sit on the right edge
                        // of the box.
                        ViewerPadControl p = new ViewerPadControl(_viewer, this, pad, ((_gridWidth - 1) * _viewer.GraphGridSize), padGridPositionY * _viewer.GraphGridSize);
                        // The pad keeps a reference to its control, linking the model pad back to
                        // this view.
                        pad.ViewerControl = p;
                        // These handlers are detached again in removeControl before each pad is
                        // removed.
                        p.MouseDown += new System.Windows.Forms.MouseEventHandler(this.padMouseDown);
                        p.MouseUp += new System.Windows.Forms.MouseEventHandler(this.padMouseUp);
                        this.Controls.Add(p);

                        padGridPositionY += gridOffset;
                    }
                }

                //Setup visual input pads
                if (_maxInPads > 0)
                {
                    _gridInputPadsPositionY = (_gridHeight - (inPads.Length * 2 + 1)) / 2 + 1;

                    int gridOffset = 2;
                    int padGridPositionY = _gridInputPadsPositionY;
                    foreach (GraphNodePad pad in inPads)
                    {
                        // Input pads are placed at x = 0, on the left edge of the box.
                        ViewerPadControl p = new ViewerPadControl(_viewer, this, pad, 0, padGridPositionY * _viewer.GraphGridSize);
                        pad.ViewerControl = p;
                        p.MouseDown += new System.Windows.Forms.MouseEventHandler(this.padMouseDown);
                        p.MouseUp += new System.Windows.Forms.MouseEventHandler(this.padMouseUp);
                        this.Controls.Add(p);

                        padGridPositionY += gridOffset;
                    }
                }

                // At this point the enabled input count equals the maximum, so a node that has
                // input pads gets an indented label.
                updateLabelPosition();
            }
        }

        //Define the tooltip for the whole control (if the tooltip is defined for every Graph Nodes at once, there is a major performance issue)
        public void SetToolTip(ToolTip tooltip)
        {
            // Stored so that UpdateLabels can refresh the texts and removeControl can clear them.
            _tooltip = tooltip;

            // Text is chosen in the order long description, short description, label; if all three
            // are null, no tooltip is set on the box itself.
            if (_node.Data.LongDescription != null) _tooltip.SetToolTip(this, _node.Data.LongDescription);
            else if (_node.Data.ShortDescription != null) _tooltip.SetToolTip(this, _node.Data.ShortDescription);
            else if (_node.Data.Label != null) _tooltip.SetToolTip(this, _node.Data.Label);

            // foreach casts each child to ViewerPadControl, which holds because the constructor
            // adds only pad controls.
            foreach (ViewerPadControl padControl in this.Controls)
            {
                _tooltip.SetToolTip(padControl, padControl.Pad.Description);
            }
        }

        //when the labels are updated, recompute the necessary margin
        public void UpdateLabels()
        {
            // Tooltips are refreshed only if SetToolTip has already been called; otherwise only
            // the label position changes.
            updateLabelPosition();

            if (_tooltip != null)
            {
                if (_node.Data.LongDescription != null) _tooltip.SetToolTip(this, _node.Data.LongDescription);
                else if (_node.Data.ShortDescription != null) _tooltip.SetToolTip(this, _node.Data.ShortDescription);
                else if (_node.Data.Label != null) _tooltip.SetToolTip(this, _node.Data.Label);

                foreach (ViewerPadControl padControl in this.Controls)
                {
                    _tooltip.SetToolTip(padControl, padControl.Pad.Description);
                }
            }
        }

        //Check that the pads are not beyond the limits when they are less than the maximum allowed
        public void UpdateEnabledPads(int inpads, int outpads)
        {
            // Requests are capped at the maximum; for example, with 3 pads a request of 5 enables
            // 3 and a request of 1 enables 1. The label only moves after a later UpdateLabels
            // call.
            if (inpads < _maxInPads) _enabledInPads = inpads;
            else _enabledInPads = _maxInPads;
            if (outpads < _maxOutPads) _enabledOutPads = outpads;
            else _enabledOutPads = _maxOutPads;
        }

        //Move the node to a position
        public void MoveTo(int x, int y)
        {
            if (_isRemoved) return;
            Point newLocation = new Point(x, y);

            this.Location = newLocation;
            // Writing the position back keeps the node's grid position in step, which SnapToGrid
            // later reads.
            _node.SetGridPositionFromViewerLocation(_viewer, newLocation, _gridWidth, _gridHeight);
        }

        //Move the node by a delta
        public void MoveToOffset(int dx, int dy)
        {
            if (_isRemoved) return;
            // For example, at (40, 30) with dx = 10 and dy = -5 the control moves to (50, 25).
            Point newLocation = new Point(this.Location.X + dx, this.Location.Y + dy);

            this.Location = newLocation;
            _node.SetGridPositionFromViewerLocation(_viewer, newLocation, _gridWidth, _gridHeight);
        }

        //Move the object when dragged
        public void DragTo(int x, int y)
        {
            if (_isRemoved) return;

            // The control follows x and y directly. For example, at X = 100 a target x of 140
            // moves the control to 140.
            Point newLocation = new Point(x, y);

            this.Location = newLocation;
            _node.SetGridPositionFromViewerLocation(_viewer, newLocation, _gridWidth, _gridHeight);
        }

        //Move to the location defined by the node's grid position
        public void SnapToGrid()
        {
            if (_isRemoved) return;
            // Unlike the move methods, this reads the node's grid position and does not write
            // anything back.
            Point gridLocation = _node.GetViewerLocationFromGrid(_viewer);
            this.Location = gridLocation;
        }

        //Selection management
        public void SetSelect(bool select)
        {
            // Only a change of state repaints. Deselecting also clears the moving flag, so an
            // unselected node never stays drawn as the dashed moving outline.
            if (select && !_isSelected)
            {
                _isSelected = true;
                foreach (Control c in this.Controls)
                {
                    // Child pad controls are repainted along with the box.
                    c.Invalidate();
                }
                this.Invalidate();
            }
            else if (!select && _isSelected)
            {
                _isSelected = false;
                _isMoving = false;
                foreach (Control c in this.Controls)
                {
                    c.Invalidate();
                }
                this.Invalidate();
            }
        }

        //Display the edit form
        public void ShowEditForm()
        {
            if (_node != null) _node.Data.ShowEditForm();
        }

        public void SetMoving(bool moving)
        {
            // As with selection, repainting happens only when the flag actually changes.
            if (moving != _isMoving)
            {
                _isMoving = moving;
                foreach (Control c in this.Controls)
                {
                    c.Invalidate();
                }
                this.Invalidate();
            }
        }

        public void RedrawAll()
        {
            foreach (Control c in this.Controls)
            {
                c.Invalidate();
            }
            this.Invalidate();
            // Update paints the invalidated area at once instead of waiting for the message loop.
            this.Update();
        }

        //Removal of the control from the graph
        public void Remove()
        {
            removeControl();
        }


        //OVERRIDE methods to attach event handlers to existing events without having to attach them with delegates
        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint is not called, so handlers subscribed to the Paint event are not raised
            // for this control.
            renderControl(e.Graphics);
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            _node.Data.ShowEditForm();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        //Handling drag and drop events for existing pads
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);

            // The drop target is always the node's first free input pad; the source pad arrives as
            // the drag data.
            GraphNodePad inpad = _node.GetFirstFreeInPad();
            GraphNodePad outpad = (GraphNodePad)e.Data.GetData(typeof(GraphNodePad));

            // GetData gives null when no pad is in the data, so all three checks are needed before
            // linking.
            if (inpad != null && outpad != null && inpad.IsLinkableWith(outpad))
            {
                e.Effect = DragDropEffects.Link;
                outpad.CreateLinkWith(inpad);

                // The viewer is repainted so that the new link is drawn between the boxes.
                _viewer.Invalidate();

                // Clears the linkable highlight set on drag enter and repaints the box right away.
                if (_isLinkable)
                {
                    _isLinkable = false;
                    this.Invalidate();
                    this.Update();
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);

            // Only drags that carry a GraphNodePad can link; any other drag is refused.
            if (e.Data != null && e.Data.GetDataPresent(typeof(GraphNodePad)))
            {
                GraphNodePad inpad = _node.GetFirstFreeInPad();
                GraphNodePad outpad = (GraphNodePad)e.Data.GetData(typeof(GraphNodePad));

                if (inpad != null && outpad != null && inpad.IsLinkableWith(outpad))
                {
                    e.Effect = DragDropEffects.Link;

                    // The viewer is told about this target only on the first entry that makes the
                    // box linkable.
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

            // Drops the highlight and tells the viewer about this control again so the drag link
            // can update.
            if (_isLinkable)
            {
                _isLinkable = false;
                _viewer.UpdateDragLinkPosition(Cursor.Position, this);
            }
        }
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            // Each drag-over event moves the drag link to the cursor, without naming a target
            // control.
            _viewer.UpdateDragLinkPosition(Cursor.Position);
        }


        //Pad event handling

        //Mouse up can only be caught by the "viewer"
        private void padMouseUp(object sender, MouseEventArgs e) { }

        //This is just here for execution compliance, all messages are handled at the viewer level
        private void padMouseDown(object sender, MouseEventArgs e) { }


        /// <summary>
        /// Utility Methods
        /// </summary>

        //When a link is made, the label has to be moved if there is an input pad
        private void updateLabelPosition()
        {
            // With enabled input pads the label starts at column 2, clear of the pads on the left;
            // otherwise it starts at column 1.
            if (_enabledInPads != 0)
            {
                _gridLabelPositionX = 2;
                _gridLabelPositionY = 1;
            }
            else
            {
                _gridLabelPositionX = 1;
                _gridLabelPositionY = 1;
            }
        }

        //Removing a control requires to remove the control from the visual tree and the associated node from the graph
        private void removeControl()
        {
            // Flags are set first so that moves and drops are ignored while teardown runs.
            _isLinkable = false;
            _isRemoved = true;
            this.AllowDrop = false;

            if (_tooltip != null)
            {
                // Tooltips are cleared while the pad controls are still children, so their entries
                // can be reached.
                _tooltip.SetToolTip(this, null);

                foreach (ViewerPadControl padControl in this.Controls)
                {
                    _tooltip.SetToolTip(padControl, null);
                }
                _tooltip = null;
            }

            //These handlers look like they are mandatory in this case, memory leaks happen even when removing pad controls
            foreach (ViewerPadControl pad in this.Controls)
            {
                // Each pad drops its links and removes itself before the child list is cleared.
                pad.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.padMouseDown);
                pad.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.padMouseUp);
                pad.RemoveLinks();
                pad.Remove();
            }

            this.Controls.Clear();

            // The node leaves its graph's dictionary before its own Remove runs.
            _node.Graph.RemoveNodeFromDictionary(_node);
            _node.Remove();
            _node = null;
            _viewer.RemoveElementControl(this);
            // The viewer is repainted before the reference is dropped; once _viewer is null,
            // renderControl draws nothing.
            _viewer.Invalidate();
            _viewer = null;
        }

        //Rendering of a graph node
        private void renderControl(Graphics g)
        {
            if (_viewer == null) return;
            // Width and height are reduced by one so the outline's right and bottom edges fall
            // inside the client area.
            Rectangle r = new Rectangle(0, 0, this.Size.Width - 1, this.Size.Height - 1);

            //Render the moving node
            if (_isMoving)
            {
                // A moving node is drawn as an outline only: viewer background fill, a dashed
                // border and no text.
                Brush brush = _viewer.ViewerBackgroundBrush;
                Pen pen = _viewer.SelectedPen;
                // This changes the viewer's shared SelectedPen, which is why normal painting sets
                // DashStyle back to Solid on whichever pen it picks.
                pen.DashPattern = _viewer.DashPattern;

                g.FillRectangle(brush, r);
                g.DrawRectangle(pen, r);
                return;
            }

            //Set the colors of foreground, background & pen
            Brush background;
            Pen p;
            Brush foreground;
            // Text colour goes error first, then selected, then normal; the border goes linkable
            // first, then selected, then normal.
            if (_node.IsError)
            {
                foreground = _viewer.ElementErrorForegroundBrush;
            }
            else if (_isSelected)
            {
                foreground = _viewer.ElementSelectForegroundBrush;
            }
            else
            {
                foreground = _viewer.ElementForegroundBrush;
            }


            if (_isLinkable)
            {
                p = _viewer.LinkablePen;
                background = _viewer.ElementBackgroundBrush;
            }
            else if (_isSelected)
            {
                p = _viewer.SelectedPen;
                background = _viewer.ElementSelectectBackgroundBrush;
            }
            else
            {
                p = _viewer.DeselectedPen;
                background = _viewer.ElementBackgroundBrush;
            }
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            //Draw the rectangle
            g.FillRectangle(background, r);
            g.DrawRectangle(p, r);

            //Draw the texts
            if (_viewer.GraphGridSize >= _viewer.DefaultGraphGridSize)
            {
                // For example, with a grid size of 10 and label column 2, the label starts at (20,
                // 6), and each info line is drawn 12 pixels below the line before it.
                Point labelPoint = new Point(_gridLabelPositionX * _viewer.GraphGridSize, _gridLabelPositionY * _viewer.GraphGridSize - 4);
                g.DrawString(_node.Label, _viewer.LabelFont, foreground, labelPoint);
                labelPoint.Y += 12;
                if (_node.InfoLine1 != null)
                {
                    g.DrawString(_node.InfoLine1, _viewer.SmallLabelFont, foreground, labelPoint);
                    labelPoint.Y += 12;
                }
                if (_node.InfoLine2 != null)
                {
                    g.DrawString(_node.InfoLine2, _viewer.SmallLabelFont, foreground, labelPoint);
                    labelPoint.Y += 12;
                }
            }


        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.Name = "ViewerElementControl";
            this.Size = new System.Drawing.Size(100, 50);
            this.ResumeLayout(false);

        }
    }
}
