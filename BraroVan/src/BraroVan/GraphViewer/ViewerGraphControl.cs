/*
 * Hosts a graph editor surface in which each graph node is shown as a child element control with
 * pad sub-controls, and links between pads are painted directly onto a cached dot-grid background.
 * Loading a graph rebuilds the child controls from its nodes, while mouse handlers on the element
 * and pad controls share the selection fields to drive selecting, dragging, context menus and link
 * hit-testing. Selection, move and link-drag state lives in private fields that every handler
 * reads and updates. Layout and selection changes are announced through LayoutUpdateEvent,
 * SelectUpdateEvent and ElementChanged, and removals go through confirmation dialogs after calling
 * the project's DoCommand.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using BraroVan.GraphModel;
using BraroVan.ProjectModel.Blocks;
using BraroVan.Properties;

namespace BraroVan.GraphViewer
{
    public partial class ViewerGraphControl : UserControl
    {
        #region Pens and Brushes
        /// <summary>
        /// Dotted pen for the background grid; its DashStyle is set to Dot in the constructor.
        /// </summary>
        public Pen GridPen = new Pen(Color.Gainsboro);
        public Pen DeselectedPen = new Pen(Color.Gray);
        /// <summary>
        /// Only DeselectedPen and SelectedPen are used by drawLink, which picks one according to
        /// each link's IsSelected flag.
        /// </summary>
        public Pen SelectedPen = new Pen(SystemColors.MenuHighlight);
        public Pen LinkablePen = new Pen(Color.Orange);

        public SolidBrush ViewerBackgroundBrush = new SolidBrush(Color.White);

        public SolidBrush ElementSelectectBackgroundBrush = new SolidBrush(Color.LightSteelBlue);
        public SolidBrush ElementBackgroundBrush = new SolidBrush(Color.Gainsboro);

        public SolidBrush ElementSelectForegroundBrush = new SolidBrush(Color.Black);
        public SolidBrush ElementForegroundBrush = new SolidBrush(Color.DimGray);

        public SolidBrush PadBackgroundBrush = new SolidBrush(Color.White);
        #endregion

        #region Graph Viewer Variables
        public int GraphScale = 1000;
        /// <summary>
        /// GraphGridSize is the spacing in pixels between grid lines, and half of it is added to
        /// pad locations to reach a pad's centre when drawing or hit-testing links.
        /// </summary>
        public int DefaultGraphGridSize = 10;
        public int GraphGridSize = 10;
        /// <summary>
        /// Cell counts across and down the control, recomputed in OnResize as the size divided by
        /// GraphGridSize; for example, 640 / 10 gives 64.
        /// </summary>
        public int GraphGridWidth = 320;
        public int GraphGridHeight = 320;

        /// <summary>
        /// The buffer holds only the rendered grid, which OnPaint copies to the screen before
        /// drawing links on top of it.
        /// </summary>
        private BufferedGraphicsContext _graphBufferContext;
        private BufferedGraphics _graphBufferGrid;

        private Graph _graph;
        #endregion

        #region Element Control Objects
        /// <summary>
        /// Grab offset of the cursor inside the element control, in that control's own coordinates,
        /// taken when a left-button drag starts.
        /// </summary>
        private Point _startMovingControlPoint;

        /// <summary>
        /// Current element and pad selection, shared by every selection method and mouse handler; a
        /// selected pad's element is made the selected element.
        /// </summary>
        private ViewerElementControl _selectedElementControl;
        private ViewerPadControl _selectedPadControl;
        private Boolean _isMovingControl;

        /// <summary>
        /// Screen-coordinate end points of the reversible rubber-band line drawn while a link is
        /// being dragged.
        /// </summary>
        private Point _startLinkScreenPosition;
        private Point _endLinkScreenPosition;
        private Boolean _isCreatingLink;

        /// <summary>
        /// Index into the graph's LinkList of the last link hit by a background click; -1 makes the
        /// next search start at index 0.
        /// </summary>
        private int _selectedLinkIdx = -1;
        #endregion

        #region Events
        public event ViewerGraphLayoutUpdateEventHandler LayoutUpdateEvent;
        public event ViewerGraphSelectUpdateEventHandler SelectUpdateEvent;
        public event EventHandler ElementChanged;
        #endregion

        #region GUI Objects
        public Font LabelFont;
        public Font SmallLabelFont;

        private ViewerScollControl _scroller;
        #endregion

        #region Default Constructor
        public ViewerGraphControl()
        {
            // The designer components must exist before the buffer and tooltip wiring below uses
            // them.
            InitializeComponent();

            // AllowDrop lets Element objects be dropped onto the surface to create nodes (see
            // OnDragEnter and OnDragDrop).
            AllowDrop = true;
            SetStyle(ControlStyles.UserPaint, true);
            DoubleBuffered = true;

            LabelFont = new Font("Segoe UI", 8.0f);
            SmallLabelFont = new Font("Segoe UI", 8.0f);

            GridPen.DashStyle = DashStyle.Dot;

            // Uses the shared application buffering context, whose maximum is set one pixel larger
            // than the control so the grid buffer allocated at the control's current size fits
            // within it.
            _graphBufferContext = BufferedGraphicsManager.Current;
            _graphBufferContext.MaximumBuffer = new Size(Width + 1, Height + 1);
            _graphBufferGrid = _graphBufferContext.Allocate(CreateGraphics(), new Rectangle(0, 0, Width, Height));

            renderGrid(_graphBufferGrid.Graphics);
        }
        #endregion

        #region Update Graph View
        /// <summary>
        /// The scroller must be set before LookAtElement or a drag move calls LookAt or MoveUpdate
        /// on it.
        /// </summary>
        public void SetScrollPanel(ViewerScollControl scroller)
        {
            _scroller = scroller;
        }

        public void SetPanelSize(int w, int h)
        {
            Width = w;
            Height = h;
        }
        #endregion

        #region Graph Charge
        /// <summary>
        /// A null graph is ignored, which leaves the current view in place. Otherwise every
        /// existing control is removed, the graph receives a back reference to this viewer, and one
        /// element control is built per node. A single layout update is raised after all nodes are
        /// added, not one per node.
        /// </summary>
        public void BindToGraph(Graph graph)
        {
            if (graph != null)
            {
                RemoveAll();

                _graph = graph;
                _graph.ViewerControl = this;

                GraphNode[] nodeList = _graph.GetNodes();
                if ((nodeList != null) && (nodeList.Length > 0))
                {
                    foreach (GraphNode node in nodeList)
                    {
                        AddGraphNode(node);
                    }
                }
                RedrawAll();

                OnLayoutUpdate(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rebuilds every element control from the already bound graph, in the same way as
        /// BindToGraph; it does nothing when no graph has been bound.
        /// </summary>
        public void UpdateGraph()
        {
            if (_graph != null)
            {
                RemoveAll();

                GraphNode[] nodeList = _graph.GetNodes();
                if ((nodeList != null) && (nodeList.Length > 0))
                {
                    foreach (GraphNode node in nodeList)
                    {
                        AddGraphNode(node);
                    }
                }
                RedrawAll();

                OnLayoutUpdate(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Opens the edit form of the selected element, if one is selected.
        /// </summary>
        public void ShowEditForm()
        {
            if (_selectedElementControl != null)
            {
                _selectedElementControl.ShowEditForm();
            }
        }
        #endregion

        #region Graph Operations Methods
        /// <summary>
        /// Creates a new node for the model in the bound graph, so BindToGraph must have been
        /// called first. The control is attached to the node, wired for mouse and tooltip handling,
        /// added to the surface, and then moved to the given client point and snapped to the grid.
        /// </summary>
        public void AddGraphNode(Element model, int x, int y)
        {
            if (model != null)
            {
                GraphNode node = _graph.CreateNode(model);
                if (node != null)
                {
                    var ctrl = new ViewerElementControl(this, node);
                    node.DataInit(ctrl);

                    ctrl.MouseEnter += controlMouseEnter;
                    ctrl.MouseDown += controlMouseDown;
                    ctrl.MouseUp += controlMouseUp;
                    ctrl.MouseMove += controlMouseMove;
                    // Pads are child controls of the element control, so each needs its own
                    // MouseDown hook to reach padMouseDown.
                    foreach (Control pad in ctrl.Controls)
                    {
                        pad.MouseDown += padMouseDown;
                    }
                    ctrl.SetToolTip(toolTipControl);

                    Controls.Add(ctrl);

                    ctrl.MoveTo(x, y);
                    // Snapping runs after MoveTo so the drop point is rounded onto the grid.
                    ctrl.SnapToGrid();

                    OnLayoutUpdate(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Builds and wires a control for an existing node without positioning it or raising a
        /// layout update; callers such as BindToGraph raise one update after the whole batch.
        /// </summary>
        public void AddGraphNode(GraphNode node)
        {
            if (node != null)
            {
                var ctrl = new ViewerElementControl(this, node);
                node.DataInit(ctrl);

                ctrl.MouseEnter += controlMouseEnter;
                ctrl.MouseDown += controlMouseDown;
                ctrl.MouseUp += controlMouseUp;
                ctrl.MouseMove += controlMouseMove;
                foreach (Control pad in ctrl.Controls)
                {
                    pad.MouseDown += padMouseDown;
                }
                ctrl.SetToolTip(toolTipControl);

                Controls.Add(ctrl);
            }
        }

        /// <summary>
        /// Unhooks every handler that AddGraphNode attached and clears the tooltip before removing
        /// and disposing the control, so the viewer holds no references to it afterwards.
        /// </summary>
        public void RemoveGraphControl(ViewerElementControl ctrl)
        {
            if (ctrl != null)
            {
                // Clearing the selection field first keeps later key presses and menu actions from
                // targeting the disposed control.
                if (_selectedElementControl == ctrl)
                {
                    _selectedElementControl = null;
                }

                ctrl.MouseEnter -= controlMouseEnter;
                ctrl.MouseDown -= controlMouseDown;
                ctrl.MouseUp -= controlMouseUp;
                ctrl.MouseMove -= controlMouseMove;
                foreach (Control pad in ctrl.Controls)
                {
                    pad.MouseDown -= padMouseDown;
                }

                toolTipControl.SetToolTip(ctrl, null);

                Controls.Remove(ctrl);
                ctrl.Dispose();

                OnLayoutUpdate(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Tears down every child control and clears the element selection, raising one layout
        /// update at the end.
        /// </summary>
        public void RemoveAll()
        {
            _selectedElementControl = null;

            // The child list is copied before the loop because Controls.Remove changes the
            // collection being enumerated. Each child is cast to ViewerElementControl, so the
            // surface must hold only element controls.
            foreach (ViewerElementControl ctrl in new System.Collections.ArrayList(Controls))
            {
                ctrl.MouseEnter -= controlMouseEnter;
                ctrl.MouseDown -= controlMouseDown;
                ctrl.MouseUp -= controlMouseUp;
                ctrl.MouseMove -= controlMouseMove;
                foreach (Control pad in ctrl.Controls)
                {
                    pad.MouseDown -= padMouseDown;
                }

                Controls.Remove(ctrl);
                ctrl.Dispose();
            }
            toolTipControl.RemoveAll();
            Controls.Clear();

            OnLayoutUpdate(EventArgs.Empty);
        }

        /// <summary>
        /// Adds the link to the bound graph and only invalidates, because links are painted by
        /// OnPaint rather than being controls.
        /// </summary>
        public void AddGraphLink(GraphLink link)
        {
            if (link != null)
            {
                _graph.AddLink(link);

                Invalidate();
            }
        }
        #endregion

        #region Graph Interaction Methods
        /// <summary>
        /// Returns the node behind the selected element control, or null when nothing is selected.
        /// </summary>
        public GraphNode GetSelectGraphNode()
        {

            if (_selectedElementControl != null)
            {
                return _selectedElementControl.Node;
            }

            return null;
        }

        /// <summary>
        /// Scrolls only when the control differs from the current selection, so re-selecting an
        /// element does not move the view.
        /// </summary>
        public void LookAtElement(ViewerElementControl ctrl)
        {
            if (ctrl != null)
            {
                if ((_selectedElementControl == null) || (ctrl != _selectedElementControl))
                {
                    _scroller.LookAt(ctrl);
                }
            }
        }

        /// <summary>
        /// Moves the selection to the given element. When it differs from the current one, the old
        /// element and its selected pad are unselected first. The new element is raised to the top
        /// of the z-order and made the active control, so arrow keys reach ProcessCmdKey for it.
        /// Selecting the same element again repaints it and raises the select event once more.
        /// </summary>
        public void SelectElement(ViewerElementControl ctrl)
        {
            if (ctrl != null)
            {
                if ((_selectedElementControl != null) && (_selectedElementControl != ctrl))
                {
                    if (_selectedPadControl != null)
                    {
                        _selectedPadControl.SetSelect(false);
                        _selectedPadControl.Update();
                        _selectedPadControl = null;
                    }
                    _selectedElementControl.SetSelect(false);
                    _selectedElementControl.Update();
                }

                _selectedElementControl = ctrl;
                _selectedElementControl.BringToFront();
                _selectedElementControl.SetSelect(true);
                _selectedElementControl.Update();

                ActiveControl = _selectedElementControl;

                OnSelectUpdate(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clears both pad and element selection; the select event is raised only when an element
        /// was actually selected.
        /// </summary>
        public void DeselectElement()
        {
            if (_selectedPadControl != null)
            {
                _selectedPadControl.SetSelect(false);
                _selectedPadControl.Update();
                _selectedPadControl = null;
            }

            if (_selectedElementControl != null)
            {
                var tmp = _selectedElementControl;
                _selectedElementControl = null;
                tmp.SetSelect(false);
                tmp.Update();

                OnSelectUpdate(EventArgs.Empty);
            }
            Update();
        }

        /// <summary>
        /// Shifts the selected element by the given pixel offset and repaints the surface so links
        /// follow; ProcessCmdKey uses steps of 10.
        /// </summary>
        public void MoveSelectElement(int dx, int dy)
        {
            if (_selectedElementControl != null)
            {
                _selectedElementControl.MoveToOffset(dx, dy);
                Invalidate();
            }
        }

        /// <summary>
        /// Selects a pad and, when needed, moves the element selection to the pad's owning element,
        /// so a selected pad always belongs to the selected element.
        /// </summary>
        public void SelectPad(ViewerPadControl ctrl)
        {
            if (ctrl != null)
            {
                if ((_selectedPadControl != null) && (_selectedPadControl != ctrl))
                {
                    _selectedPadControl.SetSelect(false);
                    _selectedPadControl.Update();
                }

                if ((_selectedElementControl == null) || (ctrl.Element != _selectedElementControl))
                {
                    if (_selectedElementControl != null)
                    {
                        _selectedElementControl.SetSelect(false);
                        _selectedElementControl.Update();
                    }
                    _selectedElementControl = ctrl.Element;
                    _selectedElementControl.BringToFront();
                    _selectedElementControl.SetSelect(true);
                }

                _selectedPadControl = ctrl;
                _selectedPadControl.BringToFront();
                _selectedPadControl.SetSelect(true);
                _selectedPadControl.Update();
                
                // The element is repainted in every case, including the branch above that switched
                // the selection to it without an update.
                _selectedElementControl.Update();

                OnSelectUpdate(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unselects only the pad and leaves the element selection and select event untouched.
        /// </summary>
        public void DeselectPad()
        {
            if (_selectedPadControl != null)
            {
                var tmp = _selectedPadControl;
                _selectedPadControl = null;
                tmp.SetSelect(false);
                tmp.Update();
            }
        }

        /// <summary>
        /// Unlinking takes precedence: when a linked pad is selected, unlinkSelectedPad returns
        /// true even if the user declines, so the element is not offered for removal in the same
        /// call.
        /// </summary>
        public void RemoveSelected()
        {
            if (!unlinkSelectedPad())
            {
                removeSelectedElement();
            }
        }

        /// <summary>
        /// Removes every element control whose node's ElementType is the given element. The matches
        /// are collected before any Remove call so the enumeration of Controls finishes first. The
        /// project's DoCommand is called once for the whole batch, and not at all when nothing
        /// matches.
        /// </summary>
        public void RemoveDynamicElementType(Element element)
        {
            var removeCtlsList = new List<ViewerElementControl>();
            foreach (ViewerElementControl ctrl in Controls)
            {
                if ((ctrl != null) && (ctrl.Node != null) && (ctrl.Node.ElementType != null))
                {
                    if (ctrl.Node.ElementType == element)
                    {
                        removeCtlsList.Add(ctrl);
                    }
                }
            }
            if (removeCtlsList.Count > 0)
            {
                _graph.Project.DoCommand();

                foreach (ViewerElementControl ctrl in removeCtlsList)
                {
                    ctrl.Remove();
                }

                removeCtlsList.Clear();
            }
        }
        #endregion

        #region Drag Link Methods
        /// <summary>
        /// The rubber band is drawn with ControlPaint.DrawReversibleLine in screen coordinates;
        /// drawing the same line twice erases it. The first call draws a zero-length line that
        /// later updates erase.
        /// </summary>
        public void StartDragLink(Point pos)
        {
            _isCreatingLink = true;

            _startLinkScreenPosition = pos;
            _endLinkScreenPosition = pos;

            ControlPaint.DrawReversibleLine(_startLinkScreenPosition, _endLinkScreenPosition, BackColor);
        }

        /// <summary>
        /// Erases the previous line by redrawing it, then draws the new one and records its end
        /// point for the next erase; does nothing unless a drag is in progress.
        /// </summary>
        public void UpdateDragLinkPosition(Point pos)
        {
            if (_isCreatingLink)
            {
                ControlPaint.DrawReversibleLine(_startLinkScreenPosition, _endLinkScreenPosition, BackColor);
                ControlPaint.DrawReversibleLine(_startLinkScreenPosition, pos, BackColor);
                _endLinkScreenPosition = pos;
            }
        }

        /// <summary>
        /// Same as the single-argument update, but the given control is invalidated and repainted
        /// synchronously between the erase and the new draw, so the new line is drawn over that
        /// control's fresh paint.
        /// </summary>
        public void UpdateDragLinkPosition(Point pos, Control ctrl)
        {
            if (_isCreatingLink)
            {
                ControlPaint.DrawReversibleLine(_startLinkScreenPosition, _endLinkScreenPosition, BackColor);
                ctrl.Invalidate();
                ctrl.Update();
                ControlPaint.DrawReversibleLine(_startLinkScreenPosition, pos, BackColor);
                _endLinkScreenPosition = pos;
            }
        }

        /// <summary>
        /// Redraws the last line to erase it and clears the drag flag, so it must follow a
        /// StartDragLink to leave the screen clean.
        /// </summary>
        public void EndDragLink()
        {
            _isCreatingLink = false;
            ControlPaint.DrawReversibleLine(_startLinkScreenPosition, _endLinkScreenPosition, BackColor);
        }
        #endregion

        #region Global Draw Methods
        /// <summary>
        /// Invalidates every element control and its pads, then the surface itself, and forces an
        /// immediate repaint with Update.
        /// </summary>
        public void RedrawAll()
        {
            foreach (Control ctrl in Controls)
            {
                foreach (Control pad in ctrl.Controls)
                {
                    pad.Invalidate();
                }
                ctrl.Invalidate();
            }
            Invalidate();
            Update();
        }
        #endregion

        #region Event Invokers
        /// <summary>
        /// Raised after nodes are added or removed. It notifies layout listeners, takes the
        /// keyboard focus, and then raises ElementChanged with the same arguments.
        /// </summary>
        protected virtual void OnLayoutUpdate(EventArgs e)
        {
            if (LayoutUpdateEvent != null)
            {
                LayoutUpdateEvent(this, e);
            }
            Focus();
            
            var handler = ElementChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Raised whenever the selection changes; the viewer also takes focus so arrow keys keep
        /// reaching ProcessCmdKey.
        /// </summary>
        protected virtual void OnSelectUpdate(EventArgs e)
        {
            if (SelectUpdateEvent != null)
            {
                SelectUpdateEvent(this, e);
            }
            Focus();
        }
        #endregion

        #region Event Handling for Form
        /// <summary>
        /// Arrow keys move the selected element by 10 pixels, which matches the default grid size.
        /// They are consumed by returning true even when nothing is selected, so they never reach
        /// the base handling; any other key goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Down:
                    MoveSelectElement(0, 10);
                    return true;
                case Keys.Left:
                    MoveSelectElement(-10, 0);
                    return true;
                case Keys.Right:
                    MoveSelectElement(10, 0);
                    return true;
                case Keys.Up:
                    MoveSelectElement(0, -10);
                    return true;

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Copies the cached grid to the screen and then draws links on top; element controls paint
        /// themselves as children. Nothing is drawn until the grid buffer exists.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (_graphBufferGrid != null)
            {
                _graphBufferGrid.Render(e.Graphics);

                renderControl(e.Graphics);
            }
        }

        /// <summary>
        /// The grid buffer is sized to the control, so on every resize it is disposed, reallocated
        /// at the new size and redrawn before the repaint is requested.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            GraphGridWidth = (Width / GraphGridSize);
            GraphGridHeight = (Height / GraphGridSize);

            if (_graphBufferContext != null)
            {
                _graphBufferContext.MaximumBuffer = new Size(Width + 1, Height + 1);

                if (_graphBufferGrid != null)
                {
                    _graphBufferGrid.Dispose();
                    _graphBufferGrid = null;
                }
                _graphBufferGrid = _graphBufferContext.Allocate(CreateGraphics(), new Rectangle(0, 0, Width, Height));
                renderGrid(_graphBufferGrid.Graphics);

                Invalidate();
            }
        }

        /// <summary>
        /// Only the grid is redrawn, because its line offsets depend on the scroll position (see
        /// renderGrid).
        /// </summary>
        protected override void OnScroll(ScrollEventArgs e)
        {
            renderGrid(_graphBufferGrid.Graphics);
            Invalidate();
        }

        /// <summary>
        /// A left click on the empty background clears any pad and element selection, then
        /// hit-tests the links under the cursor. Right clicks are ignored here because the element
        /// and pad handlers show the context menus. No select event is raised by this path.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (_selectedPadControl != null)
                {
                    _selectedPadControl.SetSelect(false);
                    _selectedPadControl.Update();
                    _selectedPadControl = null;
                }
                if (_selectedElementControl != null)
                {
                    _selectedElementControl.SetSelect(false);
                    _selectedElementControl.Update();
                    _selectedElementControl = null;
                }
                selectLinkAtCursor();
            }
        }

        /// <summary>
        /// While a move is active, the selected element follows the cursor position on the
        /// background, passed in this control's client coordinates.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_isMovingControl && _selectedElementControl != null)
            {
                _selectedElementControl.MoveTo(e.X, e.Y);
                Invalidate();
            }
        }

        /// <summary>
        /// A mouse-up on the background ends any active move, clears the element reference and
        /// restores the default cursor.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_isMovingControl)
            {
                _selectedElementControl = null;
                _startMovingControlPoint.X = e.X;
                _startMovingControlPoint.Y = e.Y;
                _isMovingControl = false;

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Cursor.Position is in screen coordinates, which is what the reversible rubber-band line
        /// expects.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            UpdateDragLinkPosition(Cursor.Position);
        }

        /// <summary>
        /// Only Element objects are accepted. The node is created at the drop point converted from
        /// screen to client coordinates, and any other data is rejected with DragDropEffects.None.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragEnter(e);

            if ((e.Data != null) && e.Data.GetDataPresent(typeof(Element)))
            {
                e.Effect = DragDropEffects.Copy;

                var model = (Element)e.Data.GetData(typeof(Element));
                Point clientPosition = PointToClient(Cursor.Position);
                AddGraphNode(model, clientPosition.X, clientPosition.Y);

                return;
            }
            
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Shows the copy cursor only for data carrying an Element, matching what OnDragDrop
        /// accepts.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);

            if ((e.Data != null) && e.Data.GetDataPresent(typeof(Element)))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            
            e.Effect = DragDropEffects.None;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
        }
        #endregion

        #region Events for Element Controls
        void controlMouseEnter(object sender, EventArgs e)
        {
            var ctrl = (ViewerElementControl)sender;
        }

        void controlMouseHover(object sender, EventArgs e)
        {
        }

        void controlMouseLeave(object sender, EventArgs e)
        {
        }

        void controlMouseWheel(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Ends an element drag started in controlMouseDown: clears the moving flag, snaps the
        /// element to the grid, restores the cursor and repaints at once so links redraw at the
        /// snapped position.
        /// </summary>
        void controlMouseUp(object sender, MouseEventArgs e)
        {
            var ctrl = (ViewerElementControl)sender;

            if (_isMovingControl)
            {
                _startMovingControlPoint.X = e.X;
                _startMovingControlPoint.Y = e.Y;

                _isMovingControl = false;
                _selectedElementControl.SetMoving(false);
                _selectedElementControl.SnapToGrid();
                Cursor.Current = Cursors.Default;

                Invalidate();
                Update();
            }
        }

        /// <summary>
        /// A right click selects the clicked element and opens the element context menu at the
        /// cursor, showing Unlink only when the selected pad is linked. A left click selects the
        /// element and starts a move, recording the grab offset in the element's own coordinates.
        /// </summary>
        void controlMouseDown(object sender, MouseEventArgs e)
        {
            var ctrl = (ViewerElementControl)sender;

            if (e.Button == MouseButtons.Right)
            {
                // A selected pad is kept when it is unlinked or belongs to the clicked element;
                // only a linked pad on another element is unselected.
                if (_selectedPadControl != null)
                {
                    if (_selectedPadControl.Pad.IsLinked && (_selectedPadControl.Element != ctrl))
                    {
                        _selectedPadControl.SetSelect(false);
                        _selectedPadControl.Update();
                        _selectedPadControl = null;
                    }
                }
                if ((_selectedElementControl != null) && (_selectedElementControl != ctrl))
                {
                    _selectedElementControl.SetSelect(false);
                    _selectedElementControl.Update();
                }

                _selectedElementControl = ctrl;
                _selectedElementControl.BringToFront();
                _selectedElementControl.SetSelect(true);
                _selectedElementControl.Update();

                if (_selectedPadControl != null && _selectedPadControl.Pad.IsLinked)
                {
                    unlinkToolStripMenuItem.Visible = true;
                }
                else
                {
                    unlinkToolStripMenuItem.Visible = false;
                }
                removeToolStripMenuItem.Visible = true;
                editToolStripMenuItem.Visible = true;
                contextMenuElement.Show(Cursor.Position);

                OnSelectUpdate(EventArgs.Empty);
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                if (_selectedPadControl != null)
                {
                    if (_selectedPadControl.Pad.IsLinked && (_selectedPadControl.Element != ctrl))
                    {
                        _selectedPadControl.SetSelect(false);
                        _selectedPadControl.Update();
                        _selectedPadControl = null;
                    }
                }
                if ((_selectedElementControl != null) && (_selectedElementControl != ctrl))
                {
                    _selectedElementControl.SetSelect(false);
                    _selectedElementControl.Update();
                }

                _selectedElementControl = ctrl;
                _selectedElementControl.BringToFront();
                _selectedElementControl.SetSelect(true);
                _selectedElementControl.SetMoving(true);
                _selectedElementControl.Update();

                // e.X and e.Y are relative to the element control, so this stores where inside the
                // element it was grabbed.
                _startMovingControlPoint.X = e.X;
                _startMovingControlPoint.Y = e.Y;

                _isMovingControl = true;
                
                Cursor.Current = Cursors.SizeAll;

                OnSelectUpdate(EventArgs.Empty);
            }
        }

        /// <summary>
        /// During a drag, the cursor in this control's client coordinates minus the grab offset is
        /// passed to MoveTo; grabbing at (15, 8) with the cursor at (215, 108) gives (200, 100),
        /// which keeps the grabbed point under the cursor. Each step also marks the project
        /// modified and lets the scroller react to the cursor position.
        /// </summary>
        void controlMouseMove(object sender, MouseEventArgs e)
        {
            var ctrl = (ViewerElementControl)sender;

            if (_isMovingControl && _selectedElementControl != null)
            {
                var curPos = PointToClient(Cursor.Position);
                _selectedElementControl.MoveTo(curPos.X - _startMovingControlPoint.X, curPos.Y - _startMovingControlPoint.Y);
                _scroller.MoveUpdate(curPos);
                _graph.Project.IsModified = true;
                Invalidate();
                Update();
            }
        }
        #endregion

        #region Events for Pad Controls
        /// <summary>
        /// Only right clicks on a pad are handled. The pad and its owning element become the
        /// selection, and the context menu, with all three items visible, appears only when the pad
        /// is linked.
        /// </summary>
        void padMouseDown(object sender, MouseEventArgs e)
        {
            var ctrl = (ViewerPadControl)sender;

            if (e.Button == MouseButtons.Right)
            {
                if ((_selectedPadControl != null) && (_selectedPadControl != ctrl))
                {
                    _selectedPadControl.SetSelect(false);
                    _selectedPadControl.Update();
                }

                if ((_selectedElementControl == null) || (ctrl.Element != _selectedElementControl))
                {
                    if (_selectedElementControl != null)
                    {
                        _selectedElementControl.SetSelect(false);
                        _selectedElementControl.Update();
                    }
                    _selectedElementControl = ctrl.Element;
                    _selectedElementControl.BringToFront();
                    _selectedElementControl.SetSelect(true);
                }

                _selectedPadControl = ctrl;
                _selectedPadControl.BringToFront();
                _selectedPadControl.SetSelect(true);
                _selectedPadControl.Update();

                _selectedElementControl.Update();
                Update();

                if (_selectedPadControl.Pad.IsLinked)
                {
                    removeToolStripMenuItem.Visible = true;
                    editToolStripMenuItem.Visible = true;
                    unlinkToolStripMenuItem.Visible = true;
                    contextMenuElement.Show(Cursor.Position);
                }

                OnSelectUpdate(EventArgs.Empty);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Searches the graph's links starting just after the last hit and wrapping round, so
        /// repeated clicks where link areas overlap cycle through them. With three links and a last
        /// hit of 1, the order checked is 2, 0, 1. When nothing is hit, the stored index stays as
        /// it was.
        /// </summary>
        private void selectLinkAtCursor()
        {
            if (_graph != null && _graph.LinkList.Count > 0)
            {
                var pos = (PointF)PointToClient(Cursor.Position);

                var idx = _selectedLinkIdx + 1;

                for (var i = 0; i < _graph.LinkList.Count; i++)
                {
                    if (idx >= _graph.LinkList.Count)
                    {
                        idx = 0;
                    }

                    var link = _graph.LinkList[idx];
                    if (isCursorInLinkRect(pos, link))
                    {
                        _selectedLinkIdx = idx;
                        return;
                    }

                    idx++;
                }
            }
        }

        /// <summary>
        /// Tests the cursor against the bounding box of the link's two pad centres and, on a hit,
        /// selects whichever end pad is closer to the cursor. Each centre is the node location plus
        /// the pad location plus half the grid size. Worked case: out (100,50) and in (200,80) give
        /// a box at (95,45) of size 105 by 35; a cursor at (150,60) is about 51 from out and 54
        /// from in, so the out pad is selected.
        /// </summary>
        private bool isCursorInLinkRect(PointF curpos, GraphLink link)
        {
            var outX = link.OutNode.ViewerControl.Location.X +
                         link.OutPad.ViewerControl.Location.X + GraphGridSize / 2;
            var outY = link.OutNode.ViewerControl.Location.Y +
                         link.OutPad.ViewerControl.Location.Y + GraphGridSize / 2;

            var inX = link.InNode.ViewerControl.Location.X +
                         link.InPad.ViewerControl.Location.X + GraphGridSize / 2;
            var inY = link.InNode.ViewerControl.Location.Y +
                         link.InPad.ViewerControl.Location.Y + GraphGridSize / 2;

            var deltaX = inX - outX;
            var deltaY = inY - outY;

            float locX;
            if (deltaX > 0)
                locX = outX;
            else
                locX = inX;
            float locY;
            if (deltaY > 0)
                locY = outY;
            else
                locY = inY;

            // The box starts 5 pixels before the lower corner but is widened by only 5, so it
            // reaches the far corner exactly and gives a near-horizontal or near-vertical link a
            // hit band of at least 5 pixels.
            var rect1 = new RectangleF(locX - 5, locY - 5, Math.Abs(deltaX) + 5, Math.Abs(deltaY) + 5);
            if (rect1.Contains(curpos))
            {
                var lenOut = Math.Sqrt(Math.Pow((Math.Abs(curpos.X - outX)), 2.0) + Math.Pow((Math.Abs(curpos.Y - outY)), 2.0));
                var lenIn = Math.Sqrt(Math.Pow((Math.Abs(curpos.X - inX)), 2.0) + Math.Pow((Math.Abs(curpos.Y - inY)), 2.0));
                if (lenOut < lenIn)
                {
                    SelectPad(link.OutPad.ViewerControl);
                }
                else
                {
                    SelectPad(link.InPad.ViewerControl);
                }
                
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Clears to white and draws dotted grid lines shifted by the scroll position modulo the
        /// grid size. For example, a horizontal scroll of 25 with a grid of 10 gives an offset of
        /// 5, so vertical lines fall at -5, 5, 15 and so on. One extra line per axis covers the
        /// partial cell: a width of 320 draws 33 vertical lines. ElementChanged is then raised with
        /// null arguments.
        /// </summary>
        private void renderGrid(Graphics g)
        {
            g.FillRectangle(Brushes.White, 0, 0, Width, Height);

            var startx = HorizontalScroll.Value % GraphGridSize;

            var starty = VerticalScroll.Value % GraphGridSize;

            var wdt = 1 + Width / GraphGridSize;
            var hgt = 1 + Height / GraphGridSize;

            for (int x = 0; x < wdt; x++)
            {
                g.DrawLine(GridPen, x * GraphGridSize - startx, 0, x * GraphGridSize - startx, Height);
            }
            for (int y = 0; y < hgt; y++)
            {
                g.DrawLine(GridPen, 0, y * GraphGridSize - starty, Width, y * GraphGridSize - starty);
            }

            var handler = ElementChanged;
            if (handler != null)
                handler(this, null);
        }

        /// <summary>
        /// Unselected links are drawn first and selected ones second, so selected links are painted
        /// over any they cross; links whose IsLinked is false are skipped.
        /// </summary>
        private void renderControl(Graphics g)
        {
            if (_graph != null)
            {
                //Draw Non-Selected Links
                foreach (GraphLink link in _graph.LinkList)
                {
                    if (link.IsLinked && !link.IsSelected)
                    {
                        drawLink(g, link, DeselectedPen);
                    }
                }

                //Draw Selected Links
                foreach (GraphLink link in _graph.LinkList)
                {
                    if (link.IsLinked && link.IsSelected)
                    {
                        drawLink(g, link, SelectedPen);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a link between the two pad centres, computed as in isCursorInLinkRect, as one of
        /// three routes. Each route is drawn only when its padded bounding box meets the clip
        /// bounds, which skips links outside the repainted area.
        /// </summary>
        private void drawLink(Graphics g, GraphLink link, Pen pen)
        {
            float outX = link.OutNode.ViewerControl.Location.X +
                         link.OutPad.ViewerControl.Location.X + GraphGridSize / 2;
            float outY = link.OutNode.ViewerControl.Location.Y +
                         link.OutPad.ViewerControl.Location.Y + GraphGridSize / 2;

            float inX = link.InNode.ViewerControl.Location.X +
                         link.InPad.ViewerControl.Location.X + GraphGridSize / 2;
            float inY = link.InNode.ViewerControl.Location.Y +
                         link.InPad.ViewerControl.Location.Y + GraphGridSize / 2;

            var deltaX = inX - outX;
            var deltaY = inY - outY;

            float locX;
            if (deltaX > 0)
                locX = outX;
            else
                locX = inX;
            float locY;
            if (deltaY > 0)
                locY = outY;
            else
                locY = inY;

            // When the in pad is at least 20 pixels to the right, a three-segment elbow is used
            // with its vertical part at the horizontal midpoint. For out (100,50) and in (200,80),
            // the segments run to (150,50), down to (150,80), then to (200,80).
            if (deltaX >= 20)
            {
                var rect1 = new RectangleF(locX - 1, locY - 1, Math.Abs(deltaX) + 2, Math.Abs(deltaY) + 2);
                if (g.ClipBounds.IntersectsWith(rect1))
                {
                    g.DrawLine(pen, outX, outY, outX + deltaX/2, outY);
                    g.DrawLine(pen, outX + deltaX/2, outY, outX + deltaX/2, inY);
                    g.DrawLine(pen, outX + deltaX / 2, inY, inX, inY);
                }
            }
            else if (Math.Abs(deltaY) > 25)
            {
                var rect2 = new RectangleF(locX - 11, locY - 11, Math.Abs(deltaX) + 22, Math.Abs(deltaY) + 22);
                if (g.ClipBounds.IntersectsWith(rect2))
                {
                    g.DrawLine(pen, outX, outY, outX + 10, outY);
                    g.DrawLine(pen, outX + 10, outY, outX + 10, outY + deltaY / 2);
                    g.DrawLine(pen, outX + 10, outY + deltaY / 2, inX - 10, inY - deltaY / 2);
                    g.DrawLine(pen, inX - 10, inY - deltaY / 2, inX - 10, inY);
                    g.DrawLine(pen, inX - 10, inY, inX, inY);
                }
            }
            else
            {
                // Otherwise the pads are close enough that a single straight line is drawn between
                // them.
                var rect1 = new RectangleF(locX - 1, locY - 1, Math.Abs(deltaX) + 2, Math.Abs(deltaY) + 2);
                if (g.ClipBounds.IntersectsWith(rect1))
                {
                    g.DrawLine(pen, outX, outY, inX, inY);
                }
            }
        }
        #endregion

        #region Context Menu Events

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedElementControl != null)
            {
                _selectedElementControl.ShowEditForm();
            }
        }

        /// <summary>
        /// Both menu actions use the same confirmation paths as RemoveSelected, but each is invoked
        /// directly, so the menu's Remove never tries to unlink first.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            removeSelectedElement();
        }

        private void unlinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            unlinkSelectedPad();
        }
        #endregion

        /// <summary>
        /// Asks for confirmation using the node's label and, on Yes, calls the project's DoCommand
        /// before removing the element. Returns true whenever an element is selected, even if the
        /// user declines, and false when nothing is selected.
        /// </summary>
        private bool removeSelectedElement()
        {
            if (_selectedElementControl != null)
            {
                var result = MessageBox.Show(Resources.RemoveElement + " " + _selectedElementControl.Node.Label + "?", _selectedElementControl.Node.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    _graph.Project.DoCommand();

                    _selectedElementControl.Remove();
                }

                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Applies only to a selected pad that is linked. The dialog names the node the pad links
        /// to and uses the selected element's label as its title, and DoCommand is called before
        /// the pad's links are removed. Returns true whenever such a pad is selected, regardless of
        /// the answer.
        /// </summary>
        private bool unlinkSelectedPad()
        {
            if (_selectedPadControl != null && _selectedPadControl.Pad.IsLinked)
            {
                var data = _selectedPadControl.Pad.LinkReferenceNode;
                var result = MessageBox.Show(Resources.RemoveLinkTo + " " + data.Label + "?", _selectedElementControl.Node.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    _graph.Project.DoCommand();

                    _selectedPadControl.RemoveLinks();
                }

                return (true);
            }
            
            return (false);
        }
    }
}
