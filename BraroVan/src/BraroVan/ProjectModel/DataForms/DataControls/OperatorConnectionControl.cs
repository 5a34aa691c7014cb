/*
 * Draws a small operator diagram: a 40x40 shape centred in the control, with up to four input
 * wires from the left edge and up to six output wires to the right edge. SetConnections computes
 * wire endpoints from the control's current Width and Height, but only when an input or output
 * count changes. SetEnable and SelectOutputConnection decide which wires are visible, and the
 * input-state methods choose each wire's pen. Each change invalidates the control, and OnPaint
 * redraws everything through renderControl and drawLink, which read the shared link lists and
 * pens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace BraroVan.ProjectModel.DataForms.DataControls
{
	public class OperatorConnectionControl : UserControl
	{
		/// <summary>
		/// These set the size of the operator shape, which is centred in the control. The margin
		/// keeps the first and last input endpoints 5 pixels inside the shape's top and bottom
		/// edges.
		/// </summary>
		private int IMAGE_MARGIN = 5;
		private int IMAGE_WIDTH = 40;
		private int IMAGE_HEIGHT = 40;

		/// <summary>
		/// These sizes fix how many link objects the constructor creates; later loops walk those
		/// lists rather than these counts.
		/// </summary>
		private int MAX_INPUTS = 4;
		private int MAX_OUTPUTS = 6;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Index of the single output link that is shown, or -1 when no output is selected.
		/// </summary>
		private int _select = -1;
		private int _inputs;
		private int _outputs;
		private bool _enable = false;

		private List<LogicLink> _inputLinks;
		private List<LogicLink> _outputLinks;

		/// <summary>
		/// The operator pens are 2 pixels wide for the shape and the link pens are 1 pixel; the
		/// enabled colour is ControlText and the disabled colour is ControlDark.
		/// </summary>
		private Pen _opEnablePen = new Pen(SystemColors.ControlText, 2.0f);
		private Pen _opDisablePen = new Pen(SystemColors.ControlDark, 2.0f);
		private Pen _linkEnablePen = new Pen(SystemColors.ControlText);
		private Pen _linkDisablePen = new Pen(SystemColors.ControlDark);

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.Name = "OperatorConnectionControl";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Every link object is created here once and reused; later methods change only visibility,
		/// state and coordinates.
		/// </summary>
		public OperatorConnectionControl()
		{
			InitializeComponent();

			_inputLinks = new List<LogicLink>();
			for (int idx = 0; idx < MAX_INPUTS; idx++)
			{
				_inputLinks.Add(new LogicLink());
			}

			_outputLinks = new List<LogicLink>();
			for (int idx = 0; idx < MAX_OUTPUTS; idx++)
			{
				_outputLinks.Add(new LogicLink(3));
			}
		}

		public bool IsEnabled
		{
			get
			{
				return _enable;
			}
		}

		/// <summary>
		/// Enabling marks every input link visible but leaves outputs hidden until an output is
		/// selected. Disabling clears the selection, hides all links and sets input states to 0.
		/// Update paints immediately, while the other setters only invalidate.
		/// </summary>
		public void SetEnable(bool enable)
		{
			bool redraw = false;

			if (enable != _enable)
			{
				_enable = enable;

				redraw = true;
				if (enable)
				{
					if (_inputLinks != null)
					{
						foreach (LogicLink link in _inputLinks)
						{
							link.IsVisible = true;
						}
					}
				}
				else
				{
					// With the selection cleared, re-enabling the control shows no output until
					// SelectOutputConnection is called again.
					_select = -1;

					if (_inputLinks != null)
					{
						foreach (LogicLink link in _inputLinks)
						{
							if ((link.IsVisible) || (link.State != 0))
							{
								link.IsVisible = false;
								link.State = 0;
							}
						}
					}

					if (_outputLinks != null)
					{
						foreach (LogicLink link in _outputLinks)
						{
							link.IsVisible = false;
						}
					}
				}
			}

			if (redraw)
			{
				this.Invalidate();
				this.Update();
			}
		}

		/// <summary>
		/// Each side is laid out only when its count differs from the stored one, using rounded
		/// integer division (the divisor's half is added first). Example for inputs 3 and Height
		/// 60: spanX = 62/4 = 15, giving left-edge points at y 15, 30 and 45. spanY = 31/2 = 15 and
		/// startY = 21/2 + 5 = 15, so the wires end at y 15, 30 and 45 on the shape's left side, x
		/// = (Width - 40) / 2.
		/// </summary>
		public void SetConnections(int inputs, int outputs)
		{
			bool redraw = false;
			int idx;
			int startX;
			int spanX;
			int startY;
			int spanY;

			if ((inputs != _inputs) && (_inputLinks != null))
			{
				redraw = true;

				_inputs = inputs;

				idx = 0;
				// Despite their names, startX and spanX hold vertical positions along the
				// control's left edge.
				spanX = (this.Height + (inputs + 1) / 2) / (inputs + 1);
				startX = spanX;
				if (inputs > 1)
				{
					spanY = (IMAGE_HEIGHT - IMAGE_MARGIN * 2 + (inputs - 1) / 2) / (inputs - 1);
					startY = (this.Height - IMAGE_HEIGHT + 1) / 2 + IMAGE_MARGIN;
				}
				else
				{
					spanY = (IMAGE_HEIGHT + 1) / 2;
					startY = (this.Height - IMAGE_HEIGHT + 1) / 2 + spanY;
				}

				foreach (LogicLink link in _inputLinks)
				{
					if (idx < inputs)
					{
						if (_enable)
						{
							link.IsVisible = true;
						}

						link.StartLocation.X = 0;
						link.StartLocation.Y = startX;
						link.EndLocation.X = (this.Width - IMAGE_WIDTH) / 2;
						link.EndLocation.Y = startY;

						startX += spanX;
						startY += spanY;
					}
					else
					{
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

			if ((outputs != _outputs) && (_outputLinks != null))
			{
				redraw = true;

				_outputs = outputs;

				// Drop a selection that no longer refers to an existing output.
				if (_select >= _outputs)
				{
					_select = -1;
				}

				idx = 0;
				// Example for outputs 2, Height 60 and Width 100: span = 61/3 = 20, so the ends
				// are at (100, 20) and (100, 40). Every wire starts at (70, 30), the middle of the
				// shape's right side.
				spanY = (this.Height + (outputs + 1) / 2) / (outputs + 1);
				startY = spanY;
				foreach (LogicLink link in _outputLinks)
				{
					if ((idx == _select) && (idx < _outputs))
					{
						if (_enable)
						{
							link.IsVisible = true;
						}
					}
					else
					{
						link.IsVisible = false;
					}

					if (idx < outputs)
					{
						link.StartLocation.X = this.Width - (this.Width - IMAGE_WIDTH) / 2;
						link.StartLocation.Y = (this.Height + 1) / 2;
						link.EndLocation.X = this.Width;
						link.EndLocation.Y = startY;

						startY += spanY;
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

			if (redraw)
			{
				this.Invalidate();
			}
		}

		public int GetOutputConnection()
		{
			return _select;
		}

		/// <summary>
		/// Ignored while disabled. An index at or beyond the output count is stored but shows no
		/// link, and -1 hides them all.
		/// </summary>
		public void SelectOutputConnection(int select)
		{
			bool redraw = false;
			int idx;

			if ((_enable) && (select != _select) && (_outputLinks != null))
			{
				redraw = true;

				_select = select;

				idx = 0;
				foreach (LogicLink link in _outputLinks)
				{
					if ((idx == select) && (idx < _outputs))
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

			if (redraw)
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// Indexes at or beyond the current input count read as state 0.
		/// </summary>
		public int GetInputState(int idx)
		{
			if (idx < _inputs)
			{
				return _inputLinks[idx].State;
			}

			return 0;
		}

		public void SetInputState(int idx, int value)
		{
			if ((_enable) && (idx < _inputs) && (value != _inputLinks[idx].State))
			{
				_inputLinks[idx].State = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Cycles the state through 0 to maxvalue - 1. For example, with maxvalue 2 a state of 1
		/// becomes 2, which wraps to 0.
		/// </summary>
		public void RotateInputState(int idx, int maxvalue)
		{
			if ((_enable) && (idx < _inputs))
			{
				int state = _inputLinks[idx].State;
				state++;
				if (state >= maxvalue)
				{
					state = 0;
				}
				_inputLinks[idx].State = state;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Works whether or not the control is enabled, and repaints only when some state actually
		/// changed.
		/// </summary>
		public void ResetInputStates()
		{
			bool redraw = false;

			if (_inputLinks != null)
			{
				foreach (LogicLink link in _inputLinks)
				{
					if (link.State != 0)
					{
						link.State = 0;
						redraw = true;
					}
				}
			}

			if (redraw)
			{
				this.Invalidate();
			}
		}

		public void Redraw()
		{
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			renderControl(e.Graphics);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
		}

		protected override void OnDragLeave(EventArgs e)
		{
			base.OnDragLeave(e);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
		}

		/// <summary>
		/// Besides disposing the pens, the link lists are set to null, which is why the other
		/// methods check for null before using them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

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

                if (_opEnablePen != null)
				{
					_opEnablePen.Dispose();
					_opEnablePen = null;
				}

                if (_opDisablePen != null)
				{
					_opDisablePen.Dispose();
					_opDisablePen = null;
				}

                if (_linkEnablePen != null)
				{
					_linkEnablePen.Dispose();
					_linkEnablePen = null;
				}

                if (_linkDisablePen != null)
				{
					_linkDisablePen.Dispose();
					_linkDisablePen = null;
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Links are drawn first, so the operator shape is painted over the wire ends. An enabled
		/// operator is a D shape: the left side, top and bottom half-lines, and a right half-arc. A
		/// disabled operator is a plain rectangle.
		/// </summary>
		private void renderControl(Graphics g)
		{
			Rectangle rect;

			g.SmoothingMode = SmoothingMode.AntiAlias;

			if (_inputLinks != null)
			{
				foreach (LogicLink link in _inputLinks)
				{
					if (link.IsVisible)
					{
						drawLink(g, link);
					}
				}
			}

			if (_outputLinks != null)
			{
				foreach (LogicLink link in _outputLinks)
				{
					if (link.IsVisible)
					{
						drawLink(g, link);
					}
				}
			}

			if (_enable)
			{
				rect = new Rectangle((this.Size.Width - IMAGE_WIDTH) / 2, (this.Size.Height - IMAGE_HEIGHT) / 2, IMAGE_WIDTH, IMAGE_HEIGHT);

                g.DrawLine(_opEnablePen, (this.Size.Width - IMAGE_WIDTH) / 2, (this.Size.Height - IMAGE_HEIGHT) / 2, this.Size.Width / 2, (this.Size.Height - IMAGE_HEIGHT) / 2);
                g.DrawLine(_opEnablePen, (this.Size.Width - IMAGE_WIDTH) / 2, (this.Size.Height - IMAGE_HEIGHT) / 2, (this.Size.Width - IMAGE_WIDTH) / 2, this.Size.Height - (this.Size.Height - IMAGE_HEIGHT) / 2);
                g.DrawLine(_opEnablePen, (this.Size.Width - IMAGE_WIDTH) / 2, this.Size.Height - (this.Size.Height - IMAGE_HEIGHT) / 2, this.Size.Width / 2, this.Size.Height - (this.Size.Height - IMAGE_HEIGHT) / 2);
                g.DrawArc(_opEnablePen, rect, -90.0f, 180.0f);
			}
			else
			{
				rect = new Rectangle((this.Size.Width - IMAGE_WIDTH) / 2, (this.Size.Height - IMAGE_HEIGHT) / 2, IMAGE_WIDTH, IMAGE_HEIGHT);

                g.DrawRectangle(_opDisablePen, rect);
			}
		}

		/// <summary>
		/// A link is drawn as three pieces over equal thirds of its horizontal span: flat at the
		/// start height, slanted across the middle, flat at the end height. Example: from (0,15) to
		/// (30,30) gives (0,15)-(10,15), (10,15)-(20,30) and (20,30)-(30,30).
		/// </summary>
		private void drawLink(Graphics g, LogicLink link)
		{
			Pen pen;
			float startX;
			float startY;
			float endX;
			float endY;
			float shiftX;
			float shiftY;
			float left;
			float top;

			startX = link.StartLocation.X;
			startY = link.StartLocation.Y;
			endX = link.EndLocation.X;
			endY = link.EndLocation.Y;

			shiftX = endX - startX;
			shiftY = endY - startY;

			if (shiftX > 0)
			{
				left = startX;
			}
			else
			{
				left = endX;
			}

			if (shiftY > 0)
			{
				top = startY;
			}
			else
			{
				top = endY;
			}

			if (link.State == 0)
			{
				pen = _linkDisablePen;
			}
			else
			{
				pen = _linkEnablePen;
			}

			// The pens are shared, so a cap left by an earlier state-1 link must be cleared before
			// each draw.
			pen.EndCap = LineCap.Flat;

			RectangleF rect = new RectangleF(left, top, Math.Abs(shiftX), Math.Abs(shiftY));

			// Links whose bounding box lies outside the area being repainted are skipped.
			if (!g.ClipBounds.IntersectsWith(rect))
			{
				return;
			}

			if ((Math.Abs(shiftX) > 5) || (Math.Abs(shiftY) > 5))
			{
				g.DrawLine(pen, startX, startY, startX + shiftX / 3, startY);
				g.DrawLine(pen, startX + shiftX / 3, startY, startX + shiftX / 3 * 2, endY);
				// State 1 ends in a round anchor, and the line stops 4 pixels short of the
				// endpoint so the cap lands on it.
				if (link.State == 1)
				{
					pen.EndCap = LineCap.RoundAnchor;
					g.DrawLine(pen, startX + shiftX / 3 * 2, endY, endX - 4, endY);
				}
				else
				{
					g.DrawLine(pen, startX + shiftX / 3 * 2, endY, endX, endY);
				}
			}
			else
			{
				if (link.State == 1)
				{
					pen.EndCap = LineCap.RoundAnchor;
				}
				g.DrawLine(pen, startX, startY, endX, endY);
			}
		}
	}
}
