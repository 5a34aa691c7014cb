/*
 * Models one period of a day as start and stop minutes clamped to 0..1440, with cached text labels
 * in hours and minutes. Setting a minute value drops its cached label so the next read rebuilds
 * it, and setting a label parses the text back into minutes. Periods sort enabled ones first,
 * ordered by start. Intersect and Merge treat periods that only touch as overlapping, so Merge can
 * fold one period into this one and clear the period it absorbed.
 */
using System;
using System.Globalization;

namespace BraroVan.ProjectModel.DataForms.DataControls
{
  public class WeekDayPeriodSetup : IComparable<WeekDayPeriodSetup>
  {
    public WeekDayPeriodSetup(int start, int stop)
    {
      if (start < 0) start = 0;
      if (start > 1440) start = 1440;
      if (stop < 0) stop = 0;
      if (stop > 1440) stop = 1440;
      _startMinute = start;
      _stopMinute = stop;
      // Only the first character of the culture's separator is kept; minuteToTime writes it and
      // parseTime splits on it, so labels round-trip within one culture.
      _timesep = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator.ToCharArray()[0];
    }

    public int StartMinute
    {
      get { return _startMinute; }
      set
      {
        if (value < 0) value = 0;
        if (value > 1440) value = 1440;
        if (_startMinute != value)
        {
          _startMinute = value;
          _startMinuteLabel = null;
        }
      }
    }

    public string StartMinuteLabel
    {
      get
      {
        if (_startMinuteLabel == null)
        {
          _startMinuteLabel = minuteToTime(_startMinute);
        }
        return _startMinuteLabel;
      }
      set
      {
        // parseTime already clamps to 0..1440; the label is rebuilt from the parsed minutes on the
        // next read, e.g. with ':' the text "7:5" reads back as "07:05".
        _startMinute = parseTime(value);
        _startMinuteLabel = null;
      }
    }

    public int StopMinute
    {
      get { return _stopMinute; }
      set
      {
        if (value < 0) value = 0;
        if (value > 1440) value = 1440;
        if (_stopMinute != value)
        {
          _stopMinute = value;
          _stopMinuteLabel = null;
        }
      }
    }

    public string StopMinuteLabel
    {
      get
      {
        if (_stopMinuteLabel == null)
        {
          _stopMinuteLabel = minuteToTime(_stopMinute);
        }
        return minuteToTime(_stopMinute);
      }
      set
      {
        _stopMinute = parseTime(value);
        _stopMinuteLabel = null;
      }
    }

    public bool IsEnabled
    {
      get { return (_stopMinute > _startMinute); }
    }

    /// <summary>
    /// Enabled periods order before disabled ones and, among themselves, by start minute; two
    /// disabled periods compare equal.
    /// </summary>
    public int CompareTo(WeekDayPeriodSetup setup)
    {
      if (IsEnabled)
      {
        if (setup.IsEnabled)
        {
          return _startMinute.CompareTo(setup.StartMinute);
        }
        return -1;
      }
      else if (setup.IsEnabled)
      {
        return 1;
      }
      return 0;
    }

    public bool Intersect(WeekDayPeriodSetup setup)
    {
      if (!IsEnabled || !setup.IsEnabled || setup.StopMinute < _startMinute || setup.StartMinute > _stopMinute) return false;
      return true;
    }

    public bool Merge(WeekDayPeriodSetup setup)
    {
      // Touching counts as overlap: merging 600..720 into 480..600 makes this 480..720, and the
      // other is cleared to 0..0, which leaves it disabled.
      if (setup.StopMinute < _startMinute || setup.StartMinute > _stopMinute) return false;
      if (_startMinute > setup.StartMinute) StartMinute = setup.StartMinute;
      if (_stopMinute <= setup.StopMinute) StopMinute = setup.StopMinute;
      setup.Clear();
      return true;
    }

    public void Clear()
    {
      _startMinute = 0;
      _stopMinute = 0;
      _startMinuteLabel = null;
      _stopMinuteLabel = null;
    }

    public void Remove()
    {
      _startMinuteLabel = null;
      _stopMinuteLabel = null;
    }

    private string minuteToTime(int minute)
    {
      int hour = minute / 60;
      int min = minute % 60;
      // Whole hours and the remaining minutes, each as two digits: 450 gives 07:30 and 1440 gives
      // 24:00.
      return hour.ToString("D2") + _timesep + min.ToString("D2");
    }

    private int parseTime(string time)
    {
      int min = 0;
      if (time != null)
      {
        string[] split = time.Split(new char[]{ _timesep });
        // Text without exactly one separator yields 0. A part that fails to parse adds nothing, so
        // "08:xx" gives 480, and "25:00" clamps from 1500 to 1440.
        if (split.Length == 2)
        {
          int val;
          if (Int32.TryParse(split[0], out val))
          {
            min += val * 60;
          }
          if (Int32.TryParse(split[1], out val))
          {
            min += val;
          }
          if (min < 0) min = 0;
          if (min > 1440) min = 1440;
        }
      }
      return min;
    }


    private int _startMinute;
    private int _stopMinute;
    private string _startMinuteLabel;
    private string _stopMinuteLabel;
    private char _timesep = ':';
  }
}
