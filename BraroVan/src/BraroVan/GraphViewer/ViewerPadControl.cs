/*
 * Draws one pad of a graph node as a small square in the graph viewer and handles linking output
 * pads to input pads by drag and drop. An output pad that is enabled and not yet linked starts a
 * drag carrying its GraphNodePad once the mouse is pressed and then moves outside its bounds.
 * Input pads accept that drop and create the link when IsLinkableWith allows it. Selection, the
 * drag-link preview, shared pens, brushes and repaints all go through the owning
 * ViewerGraphControl. Selecting or deselecting the pad also selects or deselects its links, and
 * disabling the pad removes all of them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BraroVan.GraphModel;
using BraroVan.Panels;
using BraroVan.ProjectModel.Blocks;

namespace BraroVan.GraphViewer
{
	public class ViewerPadControl : UserControl
	{
		#region Members

		private ViewerGraphControl _viewer = null;
		private ViewerElementControl _parent = null;
		private GraphNodePad _pad = null;

		private bool _isEnabled = true;
		private bool _isSelected = false;
		private bool _isLinkable = false;
		private bool _isMouseDown = false;
		private bool _isLinking = false;
		private bool _isOutput = false;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Properties

		public bool IsEnabled
		{
			get { return _isEnabled; }
		}

		public ViewerElementControl Element
		{
			get { return _parent; }
		}

		public GraphNodePad Pad
		{
			get { return _pad; }
		}

		#endregion

		#region Constructor

		public ViewerPadControl( ViewerGraphControl viewer, ViewerElementControl parent, GraphNodePad pad, int x, int y )
		{
			// Set Members
			_viewer = viewer;
			_parent = parent;
			_pad = pad;

			InitializeComponent();
			this.SetStyle( ControlStyles.UserPaint, true );

			// Initialize Control
			Location = new Point( x, y );
			// InitializeComponent has already set a 10x10 size, so this assignment replaces it
			// with one grid cell in each direction.
			Width = _viewer.GraphGridSize;
			Height = _viewer.GraphGridSize;

			// Setup Drag Drop
			if( _pad != null )
			{
				// Output
				if( _pad.Direction == PadDirection.Out )
				{
					// Only input pads take drops. A pad whose direction is neither In nor Out
					// keeps the default AllowDrop and counts as a non-output pad.
					AllowDrop = false;
					_isOutput = true;
				}
				else if( _pad.Direction == PadDirection.In )
				{
					AllowDrop = true;
					_isOutput = false;
				}
			}
		}

        #endregion

		#region GUI Events

		public void SetSelect( bool select )
		{
			// Select
			if( select )
			{
				// Acts only when the state changes, so repeated calls do not select the links
				// again or repaint.
				if( !_isSelected )
				{
					_isSelected = true;
					Invalidate();

					// Show links
					if( _pad.IsLinked == true )
					{
						_pad.SelectLinks();
						// The viewer is repainted as well so that the change in link selection
						// shows.
						_viewer.Invalidate();
					}
				}
			}

			else // Deselect
			{
				if( _isSelected )
				{
					_isSelected = false;
					Invalidate();

					// Hide links
					if( _pad.IsLinked == true )
					{
						_pad.DeselectLinks();
						_viewer.Invalidate();
					}
				}
			}
		}

		public void SetEnabled( bool enable )
		{
			// Enable
			if( enable == true )
			{
				if( _isEnabled == false )
				{
					_isEnabled = true;
					this.Show();
					this.Invalidate();
				}
			}

			// Disable
			else
			{
				if( _isEnabled == true )
				{
					// Enabling the pad again shows it but does not bring back the links removed
					// here.
					_isEnabled = false;
					this.Hide();

					// Disable pad and remove links
					_pad.RemoveAllLinks();
					this.Invalidate();
					_viewer.Invalidate();
				}
			}
		}

        public void RemoveLinks()
		{
			// Delete all links from this pad
			_pad.RemoveAllLinks();

			if( _isSelected == true )
			{
				// A selected pad is deselected through the viewer so that its selection state and
				// the viewer's stay in step.
				_viewer.DeselectPad();
			}
			
			_viewer.RedrawAll();
		}

		public void Remove()
		{
			// The element reference is kept, but methods that use _viewer or _pad must not run
			// after this call.
			_viewer = null;
			_pad = null;

			_isSelected = false;
			_isLinkable = false;
			_isMouseDown = false;
			_isLinking = false;
			_isOutput = false;
			AllowDrop = false;
		}
        #endregion

        #region Mouse Events

        #region Paint

        protected override void OnPaint( PaintEventArgs e )
		{
			renderControl( e.Graphics );
		}

		#endregion

		#region Double-Click

		protected override void OnDoubleClick( EventArgs e )
		{
			base.OnDoubleClick( e );
		}

		#endregion

		#region Mouse Down

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );

			if( !_isSelected )
			{
				// Selection goes through the viewer. The mouse-down flag then arms the drag check
				// in OnMouseMove.
				_viewer.SelectPad( this );
			}

			_isMouseDown = true;
		}

		#endregion

		#region Mouse Move

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );

			// Drag Drop a Link between output pad
			if( _isEnabled == true && _isMouseDown == true && _isOutput && !_pad.IsLinked )
			{
					if( !Bounds.Contains( e.Location ) )
					{
						Point screenPos = new Point();
						// Subtracting the position inside the control gives its screen origin, so
						// the preview starts at the right-edge midpoint. With the cursor at
						// (500,300), e at (3,4) and size 16, this gives (513,304).
						screenPos.X = Cursor.Position.X - e.X + this.Width;
						screenPos.Y = Cursor.Position.Y - e.Y + this.Height / 2;

						_viewer.StartDragLink( screenPos );

						_isLinking = true;
						// Clearing the flag stops the drag from starting again on the next move.
						// Update repaints with the linkable pen before DoDragDrop blocks until the
						// drop ends.
						_isMouseDown = false;
						Invalidate();
						Update();
						DoDragDrop( _pad, DragDropEffects.Link );
						_isLinking = false;

						// Runs after DoDragDrop returns, whether or not a link was made.
						_viewer.EndDragLink();

						// Deselect if not linked
						if( _isSelected )
						{
							_viewer.DeselectPad();
						}

						_viewer.RedrawAll();
					}
			}
		}

		#endregion

		#region Mouse Enter

		protected override void OnMouseEnter( EventArgs e )
		{
			base.OnMouseEnter( e );
		}

		#endregion

		#region Mouse Up

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			_isMouseDown = false;

			// Ends the preview if the button is released while a link drag is still marked active.
			if( _isLinking )
			{
				_isLinking = false;
				_viewer.EndDragLink();
			}
		}

		#endregion

		#endregion

		#region Drag Drop Events

		protected override void OnDragDrop( DragEventArgs e )
		{
			base.OnDragDrop( e );

			// Drop a Link on input pad
			if( _isEnabled && !_isOutput && e.Data != null && 
				e.Data.GetDataPresent( "BraroVan.GraphModel.GraphNodePad" ) )
			{
				// The link is created from the output pad's side with this input pad as the
				// target.
				GraphNodePad outPad = (GraphNodePad)e.Data.GetData( "BraroVan.GraphModel.GraphNodePad" );

				if( _pad.IsLinkableWith( outPad ) )
				{
					e.Effect = DragDropEffects.Link;

					outPad.CreateLinkWith( _pad );
					_viewer.Invalidate();

					// Clears the highlight that OnDragEnter set.
					if( _isLinkable )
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

		protected override void OnDragEnter( DragEventArgs e )
		{
			base.OnDragEnter( e );

			if( !_isOutput && e.Data != null && 
				e.Data.GetDataPresent( "BraroVan.GraphModel.GraphNodePad" ) )
			{
				GraphNodePad outPad = (GraphNodePad)e.Data.GetData( "BraroVan.GraphModel.GraphNodePad" );

				if( _pad.IsLinkableWith( outPad ) )
				{
					e.Effect = DragDropEffects.Link;
					// The flag keeps the pad-specific update to the first enter. The generic
					// update in OnDragOver handles the moves after that.
					if( !_isLinkable )
					{
						_isLinkable = true;
						_viewer.UpdateDragLinkPosition( Cursor.Position, this );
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

		protected override void OnDragLeave( EventArgs e )
		{
			base.OnDragLeave( e );

			if( _isLinkable )
			{
				_isLinkable = false;
				_viewer.UpdateDragLinkPosition( Cursor.Position, this );
			}
		}

		protected override void OnDragOver( DragEventArgs e )
		{
			base.OnDragOver( e );

			_viewer.UpdateDragLinkPosition( Cursor.Position );
		}

		#endregion

		#region Private Paint Functions

		private void renderControl( Graphics g )
		{
			if( _isEnabled == true )
			{
				Pen pen;

				// A pad being dragged from or hovered as a valid target has the highest priority.
				// After that the pen follows the parent element's selection, not this pad's.
				if( _isLinking == true || _isLinkable == true )
				{
					pen = _viewer.LinkablePen;
				}
				else if( _parent.IsSelected == true )
				{
					pen = _viewer.SelectedPen;
				}
				else
				{
					pen = _viewer.DeselectedPen;
				}

				// The pen belongs to the viewer, so this setting changes it for everything else
				// that draws with it.
				pen.DashStyle = DashStyle.Solid;

				// One pixel is subtracted so that the outline's right and bottom edges stay inside
				// the client area.
				Rectangle rect = new Rectangle(
					0,
					0,
					Size.Width - 1,
					Size.Height - 1 );

				g.FillRectangle( _viewer.PadBackgroundBrush, rect );
				g.DrawRectangle( pen, rect );
			}
		}

        #endregion

		#region Cleanup

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewerPadControl
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "ViewerPadControl";
			this.Size = new Size( 10, 10 );
			this.ResumeLayout( false );
		}

		#endregion
    }
}
