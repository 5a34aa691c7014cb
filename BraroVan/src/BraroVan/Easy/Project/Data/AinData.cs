using System;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Points;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.Easy.Project.Data
{
    /// <summary>
    /// Reads and writes the analog input settings (CFG.AIN.n) for the Easy analog alarms. Values
    /// are stored as AinDataForm stores them: thresholds and hysteresis as integers scaled by
    /// 10^AIN.CFG.UT.DIGITS, the alarm delay in tenths of a second.
    /// </summary>
    public class AinData : EasyDataWrap
    {
        public AinData(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument) { }

        private ShelfConfigAinData Shelf(String AIN)
        {
            return (ShelfConfigAinData)_EasyDocument.GetShelfData(AIN);
        }

        /// <summary>
        /// The unit of the input's VAL variable, the one AinDataForm edits.
        /// </summary>
        public String Unit(String AIN)
        {
            PointVariable v = Shelf(AIN).ObjectReference.GetPointVariable("VAL");
            return v.ValueUnit;
        }

        public int Decimals(String AIN)
        {
            return Shelf(AIN).Params.GetValueS32("AIN.CFG.UT.DIGITS");
        }

        /// <summary>
        /// As EasyDataDin.UpdateDecimals, over the signed 16-bit range of the analog values; a
        /// control whose minimum is not negative keeps a minimum of zero.
        /// </summary>
        public void UpdateDecimals(String AIN, NumericUpDown ctrl)
        {
            int v = Decimals(AIN);
            if (v != ctrl.DecimalPlaces)
            {
                decimal max = (decimal)32767 / (decimal)Math.Pow(10, v);
                decimal min = ctrl.Minimum < 0 ? -max : 0;
                decimal inc = (decimal)1 / (decimal)Math.Pow(10, v);

                decimal old = ctrl.Value;
                ctrl.DecimalPlaces = v;
                ctrl.Maximum = max;
                ctrl.Minimum = min;
                if (old > max)
                {
                    ctrl.Value = max;
                }
                else if (old < min)
                {
                    ctrl.Value = min;
                }
                else
                {
                    ctrl.Value = old;
                }
                ctrl.Increment = inc;
            }
        }

        /// <summary>
        /// Puts the stored thresholds into the controls in the controls' current decimal places
        /// (raw / 10^DecimalPlaces); the caller then rescales them to the input's digits.
        /// </summary>
        public void ReadThresholds(String AIN, NumericUpDown Min, NumericUpDown Low, NumericUpDown High, NumericUpDown Max)
        {
            ProjectDataParamList p = Shelf(AIN).Params;
            ReadValue(Min, p.GetValueS32("AIN.VALUE.MIN"));
            ReadValue(Low, p.GetValueS32("AIN.VALUE.LOW"));
            ReadValue(High, p.GetValueS32("AIN.VALUE.HIGH"));
            ReadValue(Max, p.GetValueS32("AIN.VALUE.MAX"));
        }

        private void ReadValue(NumericUpDown ctrl, int raw)
        {
            decimal value = raw / (decimal)Math.Pow(10, ctrl.DecimalPlaces);
            if (value > ctrl.Maximum) value = ctrl.Maximum;
            if (value < ctrl.Minimum) value = ctrl.Minimum;
            ctrl.Value = value;
        }

        public void WriteThreshold(String AIN, decimal Min, decimal Low, decimal High, decimal Max)
        {
            ShelfConfigAinData shelf = Shelf(AIN);
            decimal scale = (decimal)Math.Pow(10, Decimals(AIN));
            shelf.Params.SetValueS32("AIN.VALUE.MIN", (int)(Min * scale));
            shelf.Params.SetValueS32("AIN.VALUE.LOW", (int)(Low * scale));
            shelf.Params.SetValueS32("AIN.VALUE.HIGH", (int)(High * scale));
            shelf.Params.SetValueS32("AIN.VALUE.MAX", (int)(Max * scale));
        }

        /// <summary>
        /// Delay in seconds (stored in tenths), hysteresis in the input's unit; one hysteresis
        /// feeds both delta keys, as in AinDataForm.
        /// </summary>
        public void WriteFilter(String AIN, decimal Delay, decimal Hysteresis)
        {
            ShelfConfigAinData shelf = Shelf(AIN);
            decimal scale = (decimal)Math.Pow(10, Decimals(AIN));
            shelf.Params.SetValueU32("AIN.ALARM.DELAY", (uint)(Delay * 10));
            shelf.Params.SetValueS32("AIN.VALUE.MAXMIN.DELTA", (int)(Hysteresis * scale));
            shelf.Params.SetValueS32("AIN.VALUE.HIGHLOW.DELTA", (int)(Hysteresis * scale));
        }

        public void ShowEditForm(String AIN)
        {
            Shelf(AIN).ShowEditForm();
        }
    }
}
