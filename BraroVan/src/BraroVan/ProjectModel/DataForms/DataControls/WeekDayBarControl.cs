using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.DataForms.DataControls
{
    /// <summary>
    /// One day of the weekly calendar program: a vertical bar from 00:00 at the top to 24:00 at
    /// the bottom, with a filled period and its start and stop times for each enabled setup.
    /// Dragging on an empty part of the bar draws a new period in a free setup, dragging the end of
    /// a period moves it, a double click on a time edits it as text and a right click on a period
    /// removes it. Overlapping periods are merged. The setups are the list given to SetPeriods,
    /// changed in place; disabled setups stay in it as free slots.
    /// </summary>
    public partial class WeekDayBarControl : UserControl
    {
        private const int SNAP_MINUTES = 15;
        private const int EDGE_PIXELS = 3;

        private string _dayLabel;
        private List<WeekDayPeriodSetup> _setups;
        private List<DayBarPeriod> _periods = new List<DayBarPeriod>();

        private Rectangle _headerRect;
        private Rectangle _barRect;
        private int _textLeft;
        private int _textHeight;

        // drag state: the setup being drawn, the minute it is anchored at, and whether a drag runs
        private WeekDayPeriodSetup _dragSetup;
        private int _dragAnchor;

        // in-place edit state: the period whose time is edited, and which of its two times
        private DayBarPeriod _editPeriod;
        private bool _editTop;

        public WeekDayBarControl()
        {
            InitializeComponent();
            updateLayout();
        }

        /// <summary>
        /// The day's setups, one per calendar slot, as changed by the user.
        /// </summary>
        public List<WeekDayPeriodSetup> Setups
        {
            get { return _setups; }
        }

        public void SetPeriods(string daylabel, string daydesc, List<WeekDayPeriodSetup> setups)
        {
            _dayLabel = daylabel;
            AccessibleDescription = daydesc;
            _setups = setups;

            _periods.Clear();
            if (_setups != null)
            {
                foreach (WeekDayPeriodSetup setup in _setups)
                {
                    DayBarPeriod period = new DayBarPeriod();
                    period.Setup = setup;
                    _periods.Add(period);
                }
            }
            normalize();
        }

        public void Remove()
        {
            endEdit(false);
            _dragSetup = null;

            if (_periods != null)
            {
                foreach (DayBarPeriod period in _periods)
                {
                    period.Remove();
                }
                _periods.Clear();
            }
            if (_setups != null)
            {
                foreach (WeekDayPeriodSetup setup in _setups)
                {
                    setup.Remove();
                }
            }
            _setups = null;
        }

        #region Layout

        private void updateLayout()
        {
            _textHeight = Font.Height;
            _headerRect = new Rectangle(0, 0, Width, _textHeight + 6);
            // The bar leaves half a text line above and below, so the labels of 00:00 and 24:00 fit.
            _barRect = new Rectangle(6, _headerRect.Bottom + _textHeight / 2, 16, Math.Max(1, Height - _headerRect.Bottom - _textHeight - 2));
            _textLeft = _barRect.Right + 8;
        }

        private int minuteToY(int minute)
        {
            return _barRect.Top + (int)Math.Round(minute * (double)_barRect.Height / 1440.0);
        }

        private int yToMinute(int y)
        {
            int minute = (int)Math.Round((y - _barRect.Top) * 1440.0 / _barRect.Height);
            if (minute < 0) minute = 0;
            if (minute > 1440) minute = 1440;
            return minute;
        }

        private static int snap(int minute)
        {
            return (int)Math.Round(minute / (double)SNAP_MINUTES) * SNAP_MINUTES;
        }

        /// <summary>
        /// Recomputes where each period and its two times are drawn. A short period pushes its
        /// stop time below its start time so the two never overlap.
        /// </summary>
        private void updatePeriods()
        {
            foreach (DayBarPeriod period in _periods)
            {
                period.IsVisible = (period.Setup != null && period.Setup.IsEnabled);
                if (period.IsVisible)
                {
                    int top = minuteToY(period.Setup.StartMinute);
                    int bottom = minuteToY(period.Setup.StopMinute);
                    period.FillRect = new Rectangle(_barRect.Left + 1, top, _barRect.Width - 1, Math.Max(1, bottom - top));

                    int topLabel = top - _textHeight / 2;
                    int bottomLabel = Math.Max(bottom - _textHeight / 2, topLabel + _textHeight);
                    period.TopLabelPosition = new Point(_textLeft, topLabel);
                    period.BottomLabelPosition = new Point(_textLeft, bottomLabel);
                    period.TextRect = new Rectangle(_textLeft, topLabel, Width - _textLeft - 1, bottomLabel + _textHeight - topLabel);
                }
            }
        }

        /// <summary>
        /// Merges overlapping periods, sorts the enabled setups first by start time and redraws.
        /// </summary>
        private void normalize()
        {
            if (_setups != null)
            {
                bool merged = true;
                while (merged)
                {
                    merged = false;
                    for (int i = 0; i < _setups.Count && !merged; i++)
                    {
                        for (int j = i + 1; j < _setups.Count && !merged; j++)
                        {
                            if (_setups[i].Intersect(_setups[j]))
                            {
                                _setups[i].Merge(_setups[j]);
                                merged = true;
                            }
                        }
                    }
                }
                _setups.Sort();
            }
            updatePeriods();
            Invalidate();
        }

        #endregion

        #region Painting

        private void WeekDayBarControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            if (_dayLabel != null)
            {
                using (Font bold = new Font(Font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(g, _dayLabel, bold, _headerRect, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }

            g.FillRectangle(SystemBrushes.Window, _barRect);

            // a tick every three hours, a longer one every six
            for (int hour = 0; hour <= 24; hour += 3)
            {
                int y = minuteToY(hour * 60);
                int length = (hour % 6 == 0) ? 5 : 3;
                g.DrawLine(SystemPens.ControlDark, _barRect.Right, y, _barRect.Right + length, y);
            }

            foreach (DayBarPeriod period in _periods)
            {
                if (period.IsVisible)
                {
                    g.FillRectangle(SystemBrushes.Highlight, period.FillRect);
                    TextRenderer.DrawText(g, period.TopLabel, Font, period.TopLabelPosition, ForeColor);
                    TextRenderer.DrawText(g, period.BottomLabel, Font, period.BottomLabelPosition, ForeColor);
                }
            }

            g.DrawRectangle(SystemPens.ControlDark, _barRect);
        }

        private void WeekDayBarControl_Resize(object sender, EventArgs e)
        {
            updateLayout();
            updatePeriods();
            Invalidate();
        }

        #endregion

        #region Mouse

        private DayBarPeriod periodAt(Point point)
        {
            foreach (DayBarPeriod period in _periods)
            {
                if (period.Contains(point))
                {
                    return period;
                }
            }
            return null;
        }

        private void WeekDayBarControl_MouseDown(object sender, MouseEventArgs e)
        {
            endEdit(true);
            if (_setups == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                DayBarPeriod period = periodAt(e.Location);
                if (period != null)
                {
                    period.Setup.Clear();
                    normalize();
                }
                return;
            }

            if (e.Button != MouseButtons.Left || e.X < _barRect.Left || e.X > _barRect.Right + 5)
            {
                return;
            }

            // Grabbing the end of a period moves that end; the other end stays as the anchor.
            foreach (DayBarPeriod period in _periods)
            {
                if (period.IsVisible)
                {
                    if (Math.Abs(e.Y - period.FillRect.Bottom) <= EDGE_PIXELS)
                    {
                        _dragSetup = period.Setup;
                        _dragAnchor = period.Setup.StartMinute;
                        return;
                    }
                    if (Math.Abs(e.Y - period.FillRect.Top) <= EDGE_PIXELS)
                    {
                        _dragSetup = period.Setup;
                        _dragAnchor = period.Setup.StopMinute;
                        return;
                    }
                }
            }

            if (periodAt(e.Location) != null)
            {
                return;
            }

            // A press on an empty part of the bar starts a new period in the first free setup;
            // with every setup in use nothing happens.
            foreach (WeekDayPeriodSetup setup in _setups)
            {
                if (!setup.IsEnabled)
                {
                    _dragSetup = setup;
                    _dragAnchor = snap(yToMinute(e.Y));
                    setup.StartMinute = _dragAnchor;
                    setup.StopMinute = _dragAnchor;
                    return;
                }
            }
        }

        private void WeekDayBarControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragSetup != null)
            {
                int minute = snap(yToMinute(e.Y));
                _dragSetup.StartMinute = Math.Min(_dragAnchor, minute);
                _dragSetup.StopMinute = Math.Max(_dragAnchor, minute);
                updatePeriods();
                Invalidate();
            }
        }

        private void WeekDayBarControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (_dragSetup != null)
            {
                _dragSetup = null;
                normalize();
            }
        }

        private void WeekDayBarControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            foreach (DayBarPeriod period in _periods)
            {
                if (period.IsVisible && period.TextRect.Contains(e.Location))
                {
                    // The half of the text area nearer the start time edits the start time.
                    bool top = Math.Abs(e.Y - period.TopLabelPosition.Y) <= Math.Abs(e.Y - period.BottomLabelPosition.Y);
                    beginEdit(period, top);
                    return;
                }
            }
        }

        #endregion

        #region In-place edit

        private void beginEdit(DayBarPeriod period, bool top)
        {
            _editPeriod = period;
            _editTop = top;

            Point position = top ? period.TopLabelPosition : period.BottomLabelPosition;
            textBoxEdit.Location = new Point(position.X - 2, Math.Max(0, Math.Min(position.Y - 3, Height - textBoxEdit.Height)));
            textBoxEdit.Width = Width - textBoxEdit.Left - 1;
            textBoxEdit.Text = top ? period.TopLabel : period.BottomLabel;
            textBoxEdit.Visible = true;
            textBoxEdit.Focus();
            textBoxEdit.SelectAll();
        }

        /// <summary>
        /// Writes the edited time into the period's setup when apply is true, then hides the box.
        /// The time is read as hours and minutes with the culture's time separator, as it is shown.
        /// </summary>
        private void endEdit(bool apply)
        {
            if (_editPeriod != null)
            {
                DayBarPeriod period = _editPeriod;
                _editPeriod = null;
                textBoxEdit.Visible = false;

                if (apply && period.Setup != null)
                {
                    if (_editTop)
                    {
                        period.TopLabel = textBoxEdit.Text;
                    }
                    else
                    {
                        period.BottomLabel = textBoxEdit.Text;
                    }
                    normalize();
                }
            }
        }

        private void textBoxEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                endEdit(true);
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                endEdit(false);
                e.SuppressKeyPress = true;
            }
        }

        private void textBoxEdit_Leave(object sender, EventArgs e)
        {
            endEdit(true);
        }

        #endregion
    }
}
