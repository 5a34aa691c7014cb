/*
 * Holds the drawing state of one period bar in a day view. A linked WeekDayPeriodSetup supplies
 * the start and stop time labels, while two rectangles and a visibility flag drive hit testing.
 */
using System.Drawing;

namespace BraroVan.ProjectModel.DataForms.DataControls
{
  public class DayBarPeriod
  {
    public DayBarPeriod() { }

    public string TopLabel
    {
      get { if (Setup != null) return Setup.StartMinuteLabel; return "UNDEF"; }
      set { if (Setup != null) Setup.StartMinuteLabel = value; }
    }

    public string BottomLabel
    {
      get { if (Setup != null) return Setup.StopMinuteLabel; return "UNDEF"; }
      set { if (Setup != null) Setup.StopMinuteLabel = value; }
    }

    /// <summary>
    /// A hidden bar never matches, so after Remove a period cannot be hit even though its
    /// rectangles keep their last values.
    /// </summary>
    public bool Contains(Point point)
    {
      return (IsVisible && (FillRect.Contains(point) || TextRect.Contains(point)));
    }

    public void Remove()
    {
      IsVisible = false;
      Setup = null;
    }

    public bool IsVisible;
    public WeekDayPeriodSetup Setup;

    public Point TopLabelPosition = new Point(0, 0);
    public Point BottomLabelPosition = new Point(0, 0);

    public Rectangle FillRect = new Rectangle();
    public Rectangle TextRect = new Rectangle();
  }
}
