/*
 * Bridges the logger settings page and the document's shelf data. It stores the CSV, decimal, date
 * and time separators as single byte values. It lists the embedded point variables in a grid, with
 * each row's Tag holding the variable so that SetLabel can rename it. It also reports whether
 * logging is enabled.
 */
using System;
using System.Text;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Points;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.Easy.Project.Data
{
    public class EasyDataLogger : EasyDataWrap
    {
        public int PointLabelMaxLenght { get { return PointVariable.MAX_LABEL_LENGHT; } }
        

        public EasyDataLogger(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument) { }

 
        /// <summary>
        /// The defaults are ";", ",", "/" and ":" in CSV, decimal, date and time order. Each is
        /// replaced only if its parameter exists. The stored number is cut to one byte and decoded
        /// as ASCII, so a value of 44 gives "," and bytes above 127 decode to "?".
        /// </summary>
        public string[] GetSeparators(String LOG)
        {
            String[] rt = new String[] { ";", ",","/",":" };
            ShelfConfigApplicationData app1 = (ShelfConfigApplicationData)_EasyDocument.GetShelfData(LOG);
            byte[] b = new byte[1];
            if (app1.Params.ContainsValue("APP.CSV.SEPARATOR"))
            {
                b[0] = (byte)app1.Params.GetValueU32("APP.CSV.SEPARATOR");
                char[] tab = System.Text.Encoding.ASCII.GetChars(b);
                rt[0] = tab[0].ToString();
            }
            if (app1.Params.ContainsValue("APP.DECIMAL.SEPARATOR"))
            {
                b[0] = (byte)app1.Params.GetValueU32("APP.DECIMAL.SEPARATOR");
                char[] tab = System.Text.Encoding.ASCII.GetChars(b);
                rt[1] = tab[0].ToString();
            }
            if (app1.Params.ContainsValue("APP.DATE.SEPARATOR"))
            {
                b[0] = (byte)app1.Params.GetValueU32("APP.DATE.SEPARATOR");
                char[] tab = System.Text.Encoding.ASCII.GetChars(b);
                rt[2] = tab[0].ToString();
            }
            if (app1.Params.ContainsValue("APP.TIME.SEPARATOR"))
            {
                b[0] = (byte)app1.Params.GetValueU32("APP.TIME.SEPARATOR");
                char[] tab = System.Text.Encoding.ASCII.GetChars(b);
                rt[3] = tab[0].ToString();
            }
            return rt;
        }

        /// <summary>
        /// Only the first character's ASCII byte is stored. A null or empty argument leaves that
        /// parameter unchanged, and a non-ASCII character is stored as "?".
        /// </summary>
        public void SetSeparators(String LOG, String CsvSeparator, String DecimalSeparator, String DateSeparator,String TimeSeparator)
        {
            ShelfConfigApplicationData app1 = (ShelfConfigApplicationData)_EasyDocument.GetShelfData(LOG);

            if ((CsvSeparator != null) && (CsvSeparator != String.Empty))
            {
                byte[] b = System.Text.Encoding.ASCII.GetBytes(CsvSeparator);
                app1.Params.SetValueU8Hex("APP.CSV.SEPARATOR", (uint)b[0]);
            }
            if ((DecimalSeparator != null) && (DecimalSeparator != String.Empty))
            {
                byte[] b = System.Text.Encoding.ASCII.GetBytes(DecimalSeparator);
                app1.Params.SetValueU8Hex("APP.DECIMAL.SEPARATOR", (uint)b[0]);
            }
            if ((DateSeparator != null) && (DateSeparator != String.Empty))
            {
                byte[] b = System.Text.Encoding.ASCII.GetBytes(DateSeparator);
                app1.Params.SetValueU8Hex("APP.DATE.SEPARATOR", (uint)b[0]);
            }
            if ((TimeSeparator != null) && (TimeSeparator != String.Empty))
            {
                byte[] b = System.Text.Encoding.ASCII.GetBytes(TimeSeparator);
                app1.Params.SetValueU8Hex("APP.TIME.SEPARATOR", (uint)b[0]);
            }
        }

        /// <summary>
        /// Only variables the document marks as embedded get a row. Its columns are the name, the
        /// current label and the text "Edit".
        /// </summary>
        public void PopulateLabels(DataGridView Grid)
        {
            Grid.Rows.Clear();
            int res;
            foreach(PointVariable value in _ProjectManager.PointModel.Vars.Values)
            {
                if(_EasyDocument.IsEmbedVar(value.Name))
                {
                    res = Grid.Rows.Add();
                    Grid.Rows[res].Cells[0].Value = value.Name;
                    Grid.Rows[res].Cells[1].Value = value.ValueLabel;
                    Grid.Rows[res].Cells[2].Value = "Edit";
                    Grid.Rows[res].Tag = value;
                }
            }
        }

        /// <summary>
        /// Point must be the PointVariable taken from a row's Tag.
        /// </summary>
        public void SetLabel(object Point,String Label)
        {
            PointVariable point = (PointVariable)Point;
            point.ValueLabel = Label;
        }

        public bool Enabled
        {
            get
            {

                // The flag is read from the "CFG.LOG" shelf on every access, so it always reflects
                // the current data.
                ShelfConfigLogData log = (ShelfConfigLogData)_EasyDocument.GetShelfData("CFG.LOG");
                return log.Params.GetValueBoolean("LOG.FLG.ENABLE");
            }
        }
    }
}
