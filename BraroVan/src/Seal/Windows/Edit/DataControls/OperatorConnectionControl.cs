/*
 * Draws a logic-gate symbol in a WinForms control, with input wires entering from the left edge
 * and at most one chosen output wire leaving to the right edge. The two low bits of the function
 * value set the look: bit 1 switches between a D-shaped and a curved body, and bit 0 adds a
 * negation circle and moves the output wire starts 8 px right to clear it. Callers set the wire
 * counts with SetConnections, which places wire ends from the control's size at that moment, then
 * use SetEnable, SelectOutputConnection and the input-state methods. Each change invalidates the
 * control, and OnPaint draws through renderControl and drawLink. Wire positions live in LogicLink
 * objects created once in the constructor, four for inputs and six for outputs, and are reused for
 * every layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Seal.Elements;
using Seal.Renderer;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Security.Cryptography;
using Seal.Document;
using Seal.Windows.Edit.Form;
using Seal.Edit.Dialogs;
using Seal.Windows.Edit.DataControls;

namespace Seal.Windows.Edit.DataControls
{
    public class OperatorConnectionControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Counts in use, set by SetConnections; links past these counts stay hidden with zeroed
        /// positions.
        /// </summary>
        private int _inputs;
        /// <summary>
        /// Only bits 0 and 1 are read when drawing and laying out.
        /// </summary>
        private uint _function;
        private int _outputs;
        private bool _enable;
        private List<LogicLink> _inputLinks;
        private List<LogicLink> _outputLinks;

        /// <summary>
        /// Index of the one output wire shown; -1 means none.
        /// </summary>
        private int _select = -1;
        /// <summary>
        /// Pens are shared by every draw call, so drawLink resets EndCap before each use.
        /// </summary>
        private System.Drawing.Pen _opEnablePen = new System.Drawing.Pen(SystemColors.ControlText, 2f);
        private System.Drawing.Pen _opDisablePen = new System.Drawing.Pen(SystemColors.ControlDark, 2f);
        private System.Drawing.Pen _linkEnablePen = new System.Drawing.Pen(SystemColors.ControlText);
        private System.Drawing.Pen _linkDisablePen = new System.Drawing.Pen(SystemColors.ControlDark);

        /// <summary>
        /// The body is IMAGE_WIDTH by IMAGE_HEIGHT px, centred in the control, and IMAGE_MARGIN
        /// keeps the outer input wire ends that far inside its top and bottom edges. MAX_INPUTS and
        /// MAX_OUTPUTS fix how many LogicLink objects exist, so larger counts given to
        /// SetConnections only fill these.
        /// </summary>
        private int IMAGE_MARGIN = 5;
        private int IMAGE_WIDTH = 40;
        private int IMAGE_HEIGHT = 40;
        private int MAX_INPUTS = 4;
        private int MAX_OUTPUTS = 6;

        private System.ComponentModel.IContainer components;

        public OperatorConnectionControl()
        {
            this.InitializeComponent();

            //Create links
            _inputLinks = new List<LogicLink>();
            for (int i = 0; i < MAX_INPUTS; i++)
            {
                _inputLinks.Add(new LogicLink());
            }

            _outputLinks = new List<LogicLink>();
            for (int i = 0; i < MAX_OUTPUTS; i++)
            {   
                // Output links start in state 3, which is non-zero, so they draw with the enabled
                // pen without a caller ever setting their state.
                _outputLinks.Add(new LogicLink(3));
            }
        }

        #region Properties

        public Boolean IsEnabled
        {
            get { return _enable; }
        }

        public Boolean IsAssigned
        {
            get
            {
                // True only with an output selected and at least one visible input set to a
                // non-zero state.
                if (_select >= 0)
                {
                    foreach (LogicLink link in _inputLinks)
                    {
                        if (link.IsVisible && link.State != 0) return true;
                    }
                }
                return false;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Set the Logical function number.
        /// </summary>
        /// <param name="fun">Function number</param>
        public void SetLogicFunction(uint fun)
        {
            // This redraws but does not recompute output wire positions, which ToggleLogicFunction
            // and RotateLogicFunction do through updateOutputs.
            if (fun != _function)
            {
                _function=fun;
                this.Invalidate();
                // Update paints the invalidated area at once instead of waiting for the queued
                // paint message.
                Update();
            }
        }

        /// <summary>
        /// Toggle the operator shape of the logical function.
        /// </summary>
        public void ToggleLogicFunction()
        {
            // Flips bit 1 only, switching the body shape and keeping negation: 1 becomes 3 and 3
            // becomes 1.
            _function ^= 2;
            updateOutputs();
            this.Invalidate();
            Update();
        }

        /// <summary>
        /// Step to the next of the four logical functions.
        /// </summary>
        public void RotateLogicFunction()
        {
            // Counts through 0 to 3 and wraps; the mask also drops any higher bits, so 3 becomes 0
            // and 5 becomes 2.
            _function++;
            _function &= 3;
            updateOutputs();
            this.Invalidate();
            Update();
        }

        public uint GetLogicFunction()
        {
            return _function;
        }

        #region enable methods

        public void SetEnable(bool enable)
        {
            bool modified = false;
            // Nothing happens when the flag is already as asked. Enabling marks all four input
            // links visible but leaves outputs hidden until an output is selected again. Disabling
            // clears the selection, hides every wire and resets input states to 0.
            if (enable != _enable)
            {
                _enable = enable;

                modified = true;
                if (enable)
                {
                    if (_inputLinks != null) foreach (LogicLink link in _inputLinks) link.IsVisible = true;
                }
                else
                {
                    _select = -1;
                    if (_inputLinks != null) foreach (LogicLink link in _inputLinks)
                    {
                        if (link.IsVisible || link.State != 0)
                        {
                            link.IsVisible = false;
                            link.State = 0;
                        }
                    }
                    if (_outputLinks != null) foreach (LogicLink link in _outputLinks) link.IsVisible = false;
                }
            }

            if (modified)
            {
                this.Invalidate();
                Update();
            }
         }

        public void SetEnable(bool enable, uint fun)
        {
            bool modified = false;
            // The function also triggers the branch, so a call with the same enable flag but a new
            // function still runs the visibility loops below.
            if (enable != _enable || fun != _function)
            {
                _enable = enable;

                this._function = fun;
                // Runs after _enable is set, so the selected output's visibility follows the new
                // flag; when disabling, the loop below then hides it again.
                updateOutputs();

                modified = true;
                if (enable)
                {
                    if (_inputLinks != null) foreach (LogicLink link in _inputLinks) link.IsVisible = true;
                }
                else
                {
                    _select = -1;
                    if (_inputLinks != null) foreach (LogicLink link in _inputLinks)
                    {
                        if (link.IsVisible || link.State != 0)
                        {
                            link.IsVisible = false;
                            link.State = 0;
                        }
                    }
                    if (_outputLinks != null) foreach (LogicLink link in _outputLinks) link.IsVisible = false; 
                }
            }

            if (modified)
            {
                this.Invalidate();
                Update();
            }
         }

        #endregion

        #endregion

        public void SetConnections(int inputs,int outputs)
        {
            bool modified = false;
            // Input layout is redone only when the count changes, and it uses Height and Width as
            // they are at this call.
            if (inputs != this._inputs && _inputLinks!=null)
            {
                modified = true;
                this._inputs = inputs;

                int starty, deltay, y, delty;
                int idx = 0;
                // Wire starts on the left edge are spread evenly with rounding: Height 100 and 3
                // inputs give a step of (100+2)/4 = 25, so starts at y 25, 50 and 75.
                starty = (this.Height + (inputs + 1) / 2) / (inputs + 1);
                deltay = starty;

                if (inputs > 1)
                {
                    // Wire ends on the body's left side span its height less the margins. With
                    // IMAGE_HEIGHT 40, margin 5 and 3 inputs the step is (30+1)/2 = 15, and at
                    // Height 100 the first end is (60+1)/2+5 = 35, giving ends at 35, 50 and 65.
                    y = (IMAGE_HEIGHT - (IMAGE_MARGIN * 2) + ((inputs - 1) / 2)) / (inputs - 1);
                    delty = (this.Height - IMAGE_HEIGHT + 1) / 2 + IMAGE_MARGIN;
                }
                else
                {
                    // A single input ends at mid-body: (40+1)/2 = 20 added to the body top of 30
                    // gives 50 at Height 100. This branch also avoids dividing by inputs-1 = 0.
                    y = (IMAGE_HEIGHT + 1) / 2;
                    delty = (this.Height - IMAGE_HEIGHT + 1) / 2 + y;
                }
                foreach (LogicLink link in _inputLinks)
                {
                    if (idx < inputs)
                    {
                        // Shown only when enabled; a disabled control keeps new wires hidden until
                        // SetEnable(true).
                        if (_enable) link.IsVisible = true;
                        link.StartLocation.X = 0;
                        link.StartLocation.Y = starty;
                        link.EndLocation.X = (this.Width - IMAGE_WIDTH) / 2;
                        link.EndLocation.Y = delty;
                        starty += deltay;
                        delty += y;
                    }
                    else
                    {
                        // Unused links are hidden, zeroed and reset to state 0.
                        link.IsVisible = false;
                        link.StartLocation.X = 0;
                        link.StartLocation.Y = 0;
                        link.EndLocation.X = 0;
                        link.EndLocation.Y = 0;
                        link.State = 0;
                    }
                    idx++;
                }
            }
            //Set outputs
            if (outputs != this._outputs && _outputLinks!=null)
            {
                modified = true;
                _outputs = outputs;
                // A selection past the new output count is dropped.
                if (_select >= _outputs) _select = -1;

                int idx = 0;
                int starty, deltay, y, delty;
                // Output ends on the right edge use the same even spread as the inputs, while all
                // outputs start from one point at mid-height on the body's right side.
                starty = (this.Height + (outputs + 1) / 2) / (outputs + 1);
                deltay = starty;

                y = starty;
                delty = y;
                foreach (LogicLink link in _outputLinks)
                {
                    if (idx == _select && idx < _outputs)
                    {
                        if (_enable) link.IsVisible = true;
                    }
                    else
                    {
                        link.IsVisible = false;
                    }

                    if (idx < outputs)
                    {
                        // With negation the start moves 8 px right, past the 8 px circle at the
                        // body's right edge: Width 100 gives 70, or 78 with negation.
                        if ((this._function & 1) == 1)
                        {
                            link.StartLocation.X = this.Width - (this.Width - IMAGE_WIDTH) / 2 + 8;
                        }
                        else
                        {
                            link.StartLocation.X = this.Width - (this.Width - IMAGE_WIDTH) / 2;
                        }
                        link.StartLocation.Y = (this.Height + 1) / 2;
                        link.EndLocation.X = this.Width;
                        link.EndLocation.Y = delty;
                        delty += deltay;
                    }
                    else
                    {
                        link.StartLocation.X = 0;
                        link.StartLocation.Y = 0;
                        link.EndLocation.X = 0;
                        link.EndLocation.Y = 0;
                    }
                    idx++;
                }
            }
            if (modified) this.Invalidate();

        }

        public int GetOutputConnection()
        {
            return _select;
        }

        public void SelectOutputConnection(int select)
        {
            bool modified = false;
            // Ignored while disabled. An index outside 0 to _outputs-1 hides every output but is
            // still stored as the selection.
            if (_enable && select != _select && _outputLinks != null)
            {
                modified = true;
                _select = select;
                int idx = 0;
                foreach (LogicLink link in _outputLinks)
                {
                    if (idx == select && idx < _outputs)
                    {
                        link.IsVisible = true;
                    }
                    else
                    {
                        link.IsVisible = false;
                    }
                    idx++;
                }
            }
            if (modified) this.Invalidate();

        }

        /// <summary>
        /// Get the state of the Input
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public int GetInputState(int idx)
        {
            // Indexes at or past the input count read as 0.
            if (idx < _inputs)
            {
                return _inputLinks[idx].State;
            }
            return 0;
        }

        public void SetInputState(int idx, int value)
        {
            // Ignored while disabled or past the input count; repaints only on a real change.
            if (_enable && idx < _inputs && value != _inputLinks[idx].State)
            {
                _inputLinks[idx].State = value;
                Invalidate();
            }
        }

        public void RotateInputState(int idx, int maxvalue)
        {
            if (_enable && idx < _inputs)
            {
                // Cycles through 0 to maxvalue-1: with maxvalue 3, state 2 goes to 0. It always
                // invalidates, even when the state ends up the same.
                int current = _inputLinks[idx].State;
                current++;
                if (current >= maxvalue) current = 0;
                _inputLinks[idx].State = current;
                Invalidate();
            }
        }

        public void ResetInputStates()
        {
            bool modified = false;
            if (_inputLinks != null)
            {
                // Resets all four input links, including hidden ones, whether or not the control
                // is enabled.
                foreach (LogicLink link in _inputLinks)
                {
                    if (link.State != 0)
                    {
                        link.State = 0;
                        modified = true;
                    }
                }
            }

            if (modified)Invalidate();
        }

        public void Redraw()
        {
            this.Invalidate();
        }

        #region UserControl Overrides

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after the base background, and renderControl draws the body after the wires.
            renderControl(e.Graphics);
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnDragDrop(System.Windows.Forms.DragEventArgs e)
        {
            base.OnDragDrop(e);
        }

        protected override void OnDragEnter(System.Windows.Forms.DragEventArgs e)
        {
            base.OnDragEnter(e);
        }

        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);
        }

        protected override void OnDragOver(System.Windows.Forms.DragEventArgs e)
        {
            base.OnDragOver(e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Pens are GDI objects and are disposed here; the LogicLink lists hold none and
                // are just cleared.
                if (components != null) components.Dispose();
                if (_inputLinks != null)
                {
                    _inputLinks.Clear();
                    _inputLinks = null;
                }
                if (_outputLinks != null)
                {
                    _outputLinks.Clear();
                    _outputLinks = null;
                }
                if (_opEnablePen != null) { _opEnablePen.Dispose(); _opEnablePen = null; }
                if (_opDisablePen != null) { _opDisablePen.Dispose(); _opDisablePen = null; }
                if (_linkEnablePen != null) { _linkEnablePen.Dispose(); _linkEnablePen = null; }
                if (_linkDisablePen != null) { _linkDisablePen.Dispose(); _linkDisablePen = null; }
            }
            base.Dispose(disposing);
        }

        private void updateOutputs()
        {
            if (_outputLinks != null)
            {
                // Recomputes output positions and visibility from the current _outputs, _select,
                // _function and size. It uses the same arithmetic as the output half of
                // SetConnections but without the count-change check, so it runs on every function
                // change.
                if (_select >= _outputs) _select = -1;

                int idx = 0;
                int starty, deltay;
                starty = (this.Height + (_outputs + 1) / 2) / (_outputs + 1);
                deltay = starty;

                foreach (LogicLink link in _outputLinks)
                {
                    if (idx == _select && idx < _outputs)
                    {
                        if (_enable) link.IsVisible = true;
                    }
                    else
                    {
                        link.IsVisible = false;
                    }

                    if (idx < _outputs)
                    {
                        if ((this._function & 1) == 1)
                        {
                            link.StartLocation.X = this.Width - (this.Width - IMAGE_WIDTH) / 2 + 8;
                        }
                        else
                        {
                            link.StartLocation.X = this.Width - (this.Width - IMAGE_WIDTH) / 2;
                        }
                        link.StartLocation.Y = (this.Height + 1) / 2;
                        link.EndLocation.X = this.Width;
                        link.EndLocation.Y = starty;
                        starty += deltay;
                    }
                    else
                    {
                        link.StartLocation.X = 0;
                        link.StartLocation.Y = 0;
                        link.EndLocation.X = 0;
                        link.EndLocation.Y = 0;
                    }
                    idx++;
                }
            }
        }

        private void renderControl(Graphics g)
        {
            // Visible wires are drawn first, so the body outline covers their ends.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (_inputLinks != null)
            {
                foreach (LogicLink link in _inputLinks)
                {
                    if (link.IsVisible) drawLink(g, link);
                }
            }
            if (_outputLinks != null)
            {
                foreach (LogicLink link in _outputLinks)
                {
                    if (link.IsVisible) drawLink(g, link);
                }
            }
            
            if (_enable)
            {
                //Render operator
                if ((this._function & 2) == 2)
                {
                    Rectangle rectR = new Rectangle((this.Size.Width - IMAGE_WIDTH) / 2 - (IMAGE_WIDTH), (this.Size.Height - IMAGE_HEIGHT) / 2, IMAGE_WIDTH * 2, IMAGE_HEIGHT);
                    g.DrawArc(this._opEnablePen, rectR, -90, 180);
                    Rectangle rectR1 = new Rectangle((this.Size.Width - IMAGE_WIDTH) / 2 - 2, (this.Size.Height - IMAGE_HEIGHT) / 2, 4, IMAGE_HEIGHT);
                    g.DrawArc(this._opEnablePen, rectR1, -90, 180);
                }
                else
                {
                    // Bit 1 clear gives a D shape: top, left and bottom lines reaching the centre,
                    // closed by the right half of a circle the size of the body.
                    Rectangle rect = new Rectangle((this.Size.Width - IMAGE_WIDTH) / 2, (this.Size.Height - IMAGE_HEIGHT) / 2, IMAGE_WIDTH, IMAGE_HEIGHT);
                    g.DrawLine(this._opEnablePen, (this.Size.Width - IMAGE_WIDTH) / 2, (this.Size.Height - IMAGE_HEIGHT) / 2, this.Size.Width / 2, (this.Size.Height - IMAGE_HEIGHT) / 2);
                    g.DrawLine(this._opEnablePen, (this.Size.Width - IMAGE_WIDTH) / 2, (this.Size.Height - IMAGE_HEIGHT) / 2, (this.Size.Width - IMAGE_WIDTH) / 2, this.Size.Height - ((this.Size.Height - IMAGE_HEIGHT) / 2));
                    g.DrawLine(this._opEnablePen, (this.Size.Width - IMAGE_WIDTH) / 2, this.Size.Height - ((this.Size.Height - IMAGE_HEIGHT) / 2), this.Size.Width / 2, this.Size.Height - ((this.Size.Height - IMAGE_HEIGHT) / 2));
                    g.DrawArc(this._opEnablePen, rect, -90, 180); 
                }
                //Render output negation
                if ((_function &1)==1)
                {
                    // Negation circle 8 px across, placed just right of the body and centred
                    // vertically; this is why the outputs start 8 px further right.
                    Rectangle rectC = new Rectangle((this.Size.Width - IMAGE_WIDTH) / 2 + IMAGE_WIDTH, 
                                                    this.Size.Height / 2 - 4,
                                                    8, 8);
                    g.DrawArc(this._opEnablePen, rectC, 0, 360);
                }
            }
            else
            {
                // Disabled: only a grey square outline, with no shape and no negation circle.
                Rectangle rect = new Rectangle((this.Size.Width - IMAGE_WIDTH) / 2, (this.Size.Height - IMAGE_HEIGHT) / 2, IMAGE_WIDTH, IMAGE_HEIGHT);
                g.DrawRectangle(this._opDisablePen, rect);
            }
        }

        private void drawLink(Graphics g, LogicLink link)
        {
            float startx, starty;
            float endx = link.EndLocation.X;
            float endy = link.EndLocation.Y;
            float distx = endx - link.StartLocation.X;
            float disty = endy - link.StartLocation.Y;
            Pen pen;

            // Bounding box normalised for wires that run up or left, used to skip wires outside
            // the area being repainted.
            if (distx > 0)
                startx = link.StartLocation.X;
            else
                startx = endx;

            if (disty > 0)
                starty = link.StartLocation.Y;
            else
                starty = endy;

            if (link.State == 0)
            {
                pen = _linkDisablePen;
            }
            else
            {
                pen = _linkEnablePen;
            }
            // The pens are shared fields, so a round cap left by an earlier state-1 wire is reset
            // here.
            pen.EndCap = LineCap.Flat;

            RectangleF r = new RectangleF(startx, starty, Math.Abs(distx), Math.Abs(disty));
            if (g.ClipBounds.IntersectsWith(r))
            {
                // Longer wires are drawn as three segments: flat for the first third, a slope to
                // the end height by two thirds, then flat to the end. From (0,25) to (30,35) that
                // is 0 to 10 at y 25, then to (20,35), then on to 30.
                if (Math.Abs(distx) > 5 || Math.Abs(disty) > 5)
                {
                    g.DrawLine(pen, link.StartLocation.X, link.StartLocation.Y, link.StartLocation.X + distx / 3, link.StartLocation.Y);
                    g.DrawLine(pen, link.StartLocation.X + distx / 3, link.StartLocation.Y, link.StartLocation.X + distx / 3 * 2, endy);
                    // State 1 adds a round anchor cap and stops the last segment 4 px short of the
                    // end.
                    if (link.State == 1)
                    {
                        pen.EndCap = LineCap.RoundAnchor;
                        g.DrawLine(pen, link.StartLocation.X + distx / 3 * 2, endy, endx - 4f, endy);
                    }
                    else
                    {
                        g.DrawLine(pen, link.StartLocation.X + distx / 3 * 2, endy, endx, endy);
                    }
                }
                else
                {
                    // Wires of at most 5 px in both directions are drawn as one straight line,
                    // with the same cap rule.
                    if (link.State == 1)
                    {
                        pen.EndCap = LineCap.RoundAnchor;
                    }
                    g.DrawLine(pen, link.StartLocation.X, link.StartLocation.Y, endx, endy);
                }
            }
        }

        /// <summary>
        /// Sets font-based autoscaling and a light system background colour.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OperatorConnectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Name = "OperatorConnectionControl";
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// Plain holder for one wire: start and end points, visibility, and a state. State 0 draws with
    /// the grey pen, 1 adds a round end cap, and any other value draws as a plain enabled wire.
    /// </summary>
    class LogicLink
    {
        /// <summary>
        /// Public fields rather than properties, so callers can set X and Y of these Point structs
        /// in place.
        /// </summary>
        public Point StartLocation;
        public Point EndLocation;
        public bool IsVisible;

        public int State;

        public LogicLink()
        {
            StartLocation = new Point(0, 0);
            EndLocation = new Point(0, 0);
        }

        public LogicLink(int state)
        {
            State = state;
            StartLocation = new Point(0, 0);
            EndLocation = new Point(0, 0);
        }

    }
}
