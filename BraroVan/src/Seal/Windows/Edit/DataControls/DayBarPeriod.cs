/*
 * Holds the drawing geometry of one period on a day bar (fill and text rectangles, label
 * positions) and reads and writes its labels through the attached WeekDayPeriodSetup. Without a
 * setup, both labels read "UNDEF" and label assignments are ignored. Remove hides the period and
 * detaches the setup.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Seal.Windows.Edit.DataControls
{
    public class DayBarPeriod
    {
        public Rectangle FillRect;
        public Rectangle TextRect;
        public bool IsVisible;
        public Point TopLabelPosition = new Point(0, 0);
        public Point BottomLabelPosition = new Point(0, 0);
        public WeekDayPeriodSetup Setup;

        public DayBarPeriod() { }

        public string TopLabel
        {
            get
            {
                if (Setup != null) return Setup.StartMinuteLabel;
                return "UNDEF";
            }
            set
            {
                if (Setup != null) Setup.StartMinuteLabel = value;
            }
        }

        public string BottomLabel
        {
            get
            {
                if (Setup != null) return Setup.StopMinuteLabel;
                return "UNDEF";
            }
            set
            {
                if (Setup != null) Setup.StopMinuteLabel = value;
            }
        }

        public bool Contains(Point point)
        {
            // A click inside either rectangle counts as a hit, but a hidden period never matches,
            // even if its rectangles still hold old bounds.
            return IsVisible && (FillRect.Contains(point) || TextRect.Contains(point));
        }

        public void Remove()
        {
            IsVisible = false;
            // After this, TopLabel and BottomLabel return "UNDEF" until a new Setup is assigned.
            Setup = null;
        }
    }
}
