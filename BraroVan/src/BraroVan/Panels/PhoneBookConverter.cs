/*
 * Loads phone numbers from a CSV file into a two-column grid, lets the user edit, add and delete
 * them, and writes them to a fixed-size binary phone-book file. Selecting a file fills the grid
 * and remembers its folder in csvdirectory, which export then uses as the output folder. Every
 * edit passes through ValidateCell, which colours the cell by the same E.164-style rule that
 * export enforces again before writing. The output is always 1000 records of 24 bytes followed by
 * a 4-byte checksum, whatever the number of rows.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using BraroVan.Properties;

namespace BraroVan.Panels
{
    public partial class PhoneBookConverter : Form
    {
        /// <summary>
        /// Name of the loaded CSV file, used only as the caption of message boxes.
        /// </summary>
        string csvfilename;
        string csvdirectory; // Path of CSV source file
       
        public PhoneBookConverter()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try {
                // Running row count across all CSV records, so numbering continues from one record
                // to the next.
                int index = 0;
                Stream stream;
                OpenFileDialog openfiledialog = new OpenFileDialog();
                openfiledialog.InitialDirectory = Settings.Default.LastFilePath;
                openfiledialog.Filter = "All files (*.*)|*.*|CSV files (*.csv)|*.csv";
                openfiledialog.ShowReadOnly = true;
                openfiledialog.ReadOnlyChecked = true;
                openfiledialog.FilterIndex = 2;
                openfiledialog.RestoreDirectory = true;
                if (openfiledialog.ShowDialog() == DialogResult.OK) {

                    csvdirectory = Path.GetDirectoryName(openfiledialog.FileName);
                    csvfilename = Path.GetFileName(openfiledialog.FileName);
                    Settings.Default.LastFilePath = csvdirectory;

                    // Rows are cleared only after the dialog returns OK, so cancelling keeps the
                    // current list.
                    dataGridNumbers.Rows.Clear();
                    if ((stream = openfiledialog.OpenFile()) != null) {
                        // Every field of every CSV record becomes its own row, so a line "a,b"
                        // gives two numbers.
                        foreach (string[] csvlist in DataHelper.ParseCSV(stream)) {
                            foreach (string csvit in csvlist) {
                                index++;
                                int addedrow = dataGridNumbers.Rows.Add();
                                dataGridNumbers.Rows[addedrow].Tag = this; // tag row with the owning form
                                dataGridNumbers.Rows[addedrow].Cells[0].Value = index.ToString();
                                dataGridNumbers.Rows[addedrow].Cells[1].Value = csvit;
                                ValidateCell(dataGridNumbers.Rows[addedrow].Cells[1]);
                                // The grid is capped at 1000 rows to match the record count that
                                // export writes; the second check leaves the outer loop too.
                                if (index == 1000) {
                                    break;
                                }
                            }
                            if (index == 1000) {
                                break;
                            }
                        }
                    }
                    stream.Close();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, csvfilename, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            try {
                // Falls back to the user's Documents folder when no CSV has been loaded, its
                // folder no longer exists, or the grid is empty.
                if (!Directory.Exists(csvdirectory) || dataGridNumbers.Rows.Count == 0) {
                    csvdirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                }
                List<string[]> numbers = new List<string[]>();
                foreach (DataGridViewRow row in dataGridNumbers.Rows) {
                    string[] number = { row.Cells[1].Value as string };
                    // Export stops at the first invalid row and writes nothing, so the file never
                    // holds a partly checked list.
                    if (ValidateNumber(row.Cells[1].Value as string) == false) { // check number formatting
                        MessageBox.Show(String.Format(Resources.SDPhoneBookConverterInvalidRow, row.Cells[0].Value, row.Cells[1].Value as string, ColumnLabel.HeaderText));
                        return;
                    }
                    numbers.Add(number);
                }
                if (numbers.Count == 0) {
                    MessageBox.Show(Resources.SDPhoneBookConverterNoRows);
                    return;
                }

                // Byte sum of all written records, kept in a uint; all-zero empty records add
                // nothing to it.
                uint checksum = 0;
                byte[] emptycontact = new byte[24]; // all zeroes
                byte[] datacontact = new byte[24]; ; // destination byte array
                string dataFilePath = csvdirectory + @"\" + ProjectManager.DATA_FILENAME;
                datacontact[0] = 1;
                // FileMode.Create replaces any existing file with the same name.
                FileStream fStream = new FileStream(dataFilePath, FileMode.Create, FileAccess.ReadWrite);
                BinaryWriter wStream = new BinaryWriter(fStream);

                // Always writes exactly 1000 slots, padding with zeroed records after the last
                // number, for 24000 bytes plus the checksum.
                for (int index = 0; index < 1000; index++) {
                    if (index < numbers.Count) {
                        string[] number = numbers[index];
                        if (number !=null && number.Length >0 && number[0] !=null && number[0] != String.Empty) {
                            int contactpriority = 1;
                            int position = 0;
                            int parsedpriority;

                            // A second element, when it parses as an int, replaces the default
                            // priority of 1.
                            if (number.Length > 1 && number[1] != null && number[1] != String.Empty && int.TryParse(number[1], out parsedpriority)) {
                                contactpriority = parsedpriority;
                            }

                            // Priority is stored as four bytes, lowest first; for example priority
                            // 1 gives 01 00 00 00.
                            datacontact[position++] = (byte)(contactpriority & 0xFF);  // speed dial priority (bytes 0,1,2,3)
                            datacontact[position++] = (byte)((contactpriority >> 8) & 0xFF);
                            datacontact[position++] = (byte)((contactpriority >> 16) & 0xFF);
                            datacontact[position++] = (byte)((contactpriority >> 24) & 0xFF);

                            // Byte 4 holds the stored length, capped at 19. For example,
                            // "+441234567890" is 13 bytes, so byte 4 is 13, followed by the 13
                            // characters and 6 zero bytes.
                            byte[] written = Encoding.ASCII.GetBytes(number[0]);
                            if (written.Length < 20) {
                                datacontact[position++] = (byte)written.Length;
                            }
                            else {
                                datacontact[position++] = 19; // trunc number to 19 characters max
                            }
                            // The 19 character slots fill bytes 5 to 23, so each record is exactly
                            // 24 bytes and every byte of the reused buffer is overwritten for each
                            // number.
                            for (int i = 0; i < 19; i++) {
                                if (i < written.Length) {
                                    // Only '+' and the digits 0 to 9 are copied; any other byte
                                    // becomes a space.
                                    if (written[i] == '+' || (written[i] != ' ' && (written[i] >= '0' && written[i] <= '9'))) {
                                        datacontact[position++] = written[i];
                                    }
                                    else {
                                        datacontact[position++] = (byte)' ';
                                    }
                                }
                                else {
                                    datacontact[position++] = 0; // end with \0
                                }
                            }
                            foreach (byte num in datacontact) {
                                checksum += (uint)num;
                            }
                            wStream.Write(datacontact);
                        }
                        else {
                            wStream.Write(emptycontact);
                        }
                    }
                    else {
                        wStream.Write(emptycontact);
                    }
                }
                // BinaryWriter writes the uint as four little-endian bytes after the last record.
                wStream.Write(checksum);
                wStream.Close();
                MessageBox.Show(String.Format(Resources.PhonebookCreationCompleted, numbers.Count) + "\n" + dataFilePath, csvfilename, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, csvfilename, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        private void dataGridNumbers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks on the read-only index column and on the header row, whose RowIndex
            // is -1.
            if (e.ColumnIndex != 1 || e.RowIndex < 0) return;
            DataGridViewCell cell = dataGridNumbers.Rows[e.RowIndex].Cells[e.ColumnIndex];
            dataGridNumbers.CurrentCell = cell;
            // The grid is set to EditProgrammatically, so editing starts only through this call;
            // true selects the whole text.
            dataGridNumbers.BeginEdit(true);
        }

        private void dataGridNumbers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recolours the cell after every edit so invalid numbers show red at once.
            ValidateCell(dataGridNumbers.Rows[e.RowIndex].Cells[e.ColumnIndex]);
        }

        // https://www.nexmo.com/blog/2017/07/04/validating-e-164-phone-numbers-in-csharp-dr/
        bool ValidateNumber(string Number)
        {
            // Accepts a '+' followed by 10 to 20 digits and nothing else; "+000000000000" (12
            // digits) passes, while "0044123456789" fails for lacking the '+'.
            return Number != null && Regex.IsMatch(Number, @"^\+([0-9]){10,20}$");
        }

        /// <summary>
        /// Marks a cell white on red when invalid and white on dark green when valid, and returns
        /// the same result as ValidateNumber.
        /// </summary>
        bool ValidateCell(DataGridViewCell cell)
        {
            if (ValidateNumber(cell.Value as string) == false) {
                if (cell != null) {
                    cell.Style.ForeColor = Color.White;
                    cell.Style.BackColor = Color.Red;
                }
                return false;
            }
            else {
                if (cell != null) {
                    cell.Style.ForeColor = Color.White;
                    cell.Style.BackColor = Color.DarkGreen;
                }
                return true;
            }
        }
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Does nothing once the grid holds 1000 rows.
            if (dataGridNumbers.Rows.Count == 1000) return; // export writes 1000 records at most
            int addedrow = dataGridNumbers.Rows.Add();
            // Numbering starts at 1, so the new row's index is its position plus one.
            dataGridNumbers.Rows[addedrow].Cells[0].Value = 1 + addedrow;
            // The placeholder passes validation but gets no colour until it is edited, since
            // ValidateCell is not called here.
            dataGridNumbers.Rows[addedrow].Cells[1].Value = "+000000000000";
            dataGridNumbers.FirstDisplayedScrollingRowIndex = addedrow;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedrows = dataGridNumbers.SelectedRows;
            foreach (DataGridViewRow row in selectedrows) {
                dataGridNumbers.Rows.Remove(row);
            }
            // Renumbers every remaining row from 1 so the index column has no gaps after removal.
            foreach (DataGridViewRow row in dataGridNumbers.Rows) {
                row.Cells[0].Value = row.Index + 1;
            }
        }
    }
}
