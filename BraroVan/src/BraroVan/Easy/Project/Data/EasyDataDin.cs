/*
 * Reads a DIN's unit and decimal count from the document's shelf data. It keeps a numeric input's
 * precision, range and step in line with that decimal count.
 */
using System;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Points;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.Easy.Project.Data
{
    public class EasyDataDin:EasyDataWrap
    {
        public EasyDataDin(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument) { }

       
        /// <summary>
        /// The unit comes from the object's "TOT" variable. The shelf for DIN must be DIN data, or
        /// the cast throws.
        /// </summary>
        public String Unit(String DIN)
        {
            ShelfConfigDinData shelf = (ShelfConfigDinData)_EasyDocument.GetShelfData(DIN);
            PointVariable v = shelf.ObjectReference.GetPointVariable("TOT");
            return v.ValueUnit;
        }

        public int Decimals(String DIN)
        {
            ShelfConfigDinData shelf = (ShelfConfigDinData)_EasyDocument.GetShelfData(DIN);
            return shelf.Params.GetValueS32("DIN.CFG.UT.DIGITS");
        }

        /// <summary>
        /// Does nothing when the decimals already match. With 2 digits, the range becomes 0.01 to
        /// 9999999.99 with a step of 0.01. The old value is read first and then clamped into the
        /// new range.
        /// </summary>
        public void UpdateDecimals(String DIN, NumericUpDown ctrl)
        {
            ShelfConfigDinData shelf = (ShelfConfigDinData)_EasyDocument.GetShelfData(DIN);
            int v = shelf.Params.GetValueS32("DIN.CFG.UT.DIGITS");
            if (v != ctrl.DecimalPlaces)
            {
                decimal max = (decimal)999999999 / (decimal)Math.Pow(10, v);
                decimal min = (decimal)1 / (decimal)Math.Pow(10, v);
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
    }
}
