/*
 * Stores one period of a day as start and stop minutes, clamped to 0..1440 by the constructor and
 * the minute setters. Text labels are formatted by DataHelper on first read, cached, and dropped
 * whenever the minutes change. A period is enabled only when stop is after start. CompareTo orders
 * enabled periods by start and puts disabled ones last. Intersect and Merge test overlap, and
 * Merge widens this period to cover the other and empties it.
 */
using System;

namespace Seal.Windows.Edit.DataControls
{
    public class WeekDayPeriodSetup : IComparable<WeekDayPeriodSetup>
    {
        private int _startMinute;

        /// <summary>
        /// Out-of-range values are clamped, so (-30, 1500) becomes 0 to 1440; a start after the
        /// stop is kept and yields a disabled period.
        /// </summary>
        public WeekDayPeriodSetup(int start, int stop)
        {
            if (start < 0) start = 0;
            if (start > 1440) start = 1440;
            if (stop < 0) stop = 0;
            if (stop > 1440) stop = 1440;
            _startMinute = start;
            _stopMinute = stop;
        }

        public int StartMinute
        {
            get
            {
                return _startMinute;
            }
            set
            {
                if (value < 0) value = 0;
                if (value > 1440) value = 1440;
                if (_startMinute != value)
                {
                    _startMinute = value;
                    // The cached label is dropped only on a real change, so setting the same
                    // minute keeps the cached text.
                    _startMinuteLabel = null;
                }
            }
        }
        private string _startMinuteLabel;
        public string StartMinuteLabel
        {
            get
            {
                if (_startMinuteLabel == null)
                {
                    _startMinuteLabel = DataHelper.ParamMinutesTime(_startMinute);
                }
                return _startMinuteLabel;
            }
            set
            {
                // The parsed minutes are stored directly, bypassing the clamp in StartMinute, and
                // the cache is reset so the next read reformats from those minutes.
                _startMinute = DataHelper.ParseTimeMinutes(value);
                _startMinuteLabel = null;
            }
        }

        private int _stopMinute;
        public int StopMinute 
        {
            get
            {
                return _stopMinute;
            }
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
        private string _stopMinuteLabel;
        public string StopMinuteLabel
        {
            get
            {
                if (_stopMinuteLabel == null)
                {
                    _stopMinuteLabel = DataHelper.ParamMinutesTime(_stopMinute);
                }
                return _stopMinuteLabel;
            }
            set
            {
                _stopMinute = DataHelper.ParseTimeMinutes(value);
                _stopMinuteLabel = null;
            }
        }
               

        public bool IsEnabled
        {
            get
            {
                // Equal minutes, such as the 0 and 0 left by Clear, count as disabled.
                return _stopMinute > _startMinute;
            }
        }
        
        //Compare for positioning purpose only. Intersect will be used for overlap
        public int CompareTo(WeekDayPeriodSetup setup)
        {
            // For example, an enabled 480–600 against a disabled period gives -1, and two disabled
            // periods give 0.
            int result = 0;
            if (this.IsEnabled)
            {
                if (setup.IsEnabled) result = this._startMinute.CompareTo(setup.StartMinute);
                else result = -1;
            }
            else
            {
                if (setup.IsEnabled) result = 1;
            }
            return result;
        }

        public bool Intersect(WeekDayPeriodSetup setup)
        {
            // Bounds are inclusive, so 480–600 and 600–720 intersect because they share minute
            // 600.
            return IsEnabled && setup.IsEnabled && setup.StopMinute >= this._startMinute &&   setup.StartMinute <= this._stopMinute;
        }

        public bool Merge(WeekDayPeriodSetup setup)
        {
            bool result = false;
            // For example, this 480–600 merged with 540–720 becomes 480–720 and the other becomes
            // 0–0; periods that do not touch leave both unchanged and return false.
            if (setup.StopMinute >= this._startMinute && setup.StartMinute <= this._stopMinute)
            {
                if (this._startMinute > setup.StartMinute) this.StartMinute = setup.StartMinute;
                // The property setters are used here so that the cached labels are dropped.
                if (this._stopMinute <= setup.StopMinute) this.StopMinute = setup.StopMinute;
                //clear the setup
                setup.Clear();
                result = true;
            }
            return result;
        }

        public void Clear()
        {
            // Zeroing both minutes disables the period, so CompareTo sorts it after every enabled
            // one.
            this._startMinute = 0;
            this._stopMinute = 0;
            _startMinuteLabel = null;
            _stopMinuteLabel = null;
        }
        /// <summary>
        /// Only the cached labels are dropped; the minutes stay, so the next label read formats
        /// them again.
        /// </summary>
        public void Remove()
        {
            _startMinuteLabel = null;
            _stopMinuteLabel = null;
        }

    }
}
