/*
 * Binds a pair of radio buttons to the DIN.FLG.EDGE flag of the ShelfConfigDinData held in _Data,
 * with "Normally CLOSE" meaning true. ReadData pushes the flag into the buttons, and each button's
 * CheckedChanged handler calls WriteData to store it back.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;


namespace BraroVan.ProjectModel.DataForms
{
    public partial class DinDataInputLogic : DataSnippet, IDataSnippet
    {
        public DinDataInputLogic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts true, so the Checked change made in InitializeComponent and any change before the
        /// first ReadData is not written to _Data.
        /// </summary>
        private bool _loading = true;


        public void ReadData()
        {
            // Setting Checked below fires both handlers; the flag keeps them from writing a
            // half-updated state back.
            _loading = true;
            ShelfConfigDinData dd = (ShelfConfigDinData)_Data;
            radioButtonNC.Checked = dd.Params.GetValueBoolean("DIN.FLG.EDGE");
            radioButtonNO.Checked = !radioButtonNC.Checked;
            _loading = false;
        }

        public void WriteData()
        {
            if (_loading)
                return;

            ShelfConfigDinData dd = (ShelfConfigDinData)_Data;
            dd.Params.SetValueBoolean("DIN.FLG.EDGE",radioButtonNC.Checked);
         }


        public string Title
        {
            get
            {
                return this.groupBoxLogica.Text;
            }
            set
            {
                this.groupBoxLogica.Text = value;
            }
        }




        private void radioButtonNO_CheckedChanged(object sender, EventArgs e)
        {
            WriteData();
        }

        private void radioButtonNC_CheckedChanged(object sender, EventArgs e)
        {
            WriteData();
        }
    }
}
