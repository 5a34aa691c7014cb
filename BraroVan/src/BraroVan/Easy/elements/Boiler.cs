/*
 * Shows a day as 48 half-hour panels in a row with hour labels beneath, plus CON and ECO buttons
 * that switch every slot on or off. Each panel's Tag is the key of its Schedule, and each
 * Schedule's Tag is its panel, so clicks map a panel to its slot and redraws map a slot back to
 * its panel. A click toggles one slot only when Checkable allows it. The buttons and LoadFromXML
 * change Checked in bulk, then RedrawSchedules repaints. SaveToXML and LoadFromXML persist one
 * attribute per slot, named from its hour and minute.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace BraroVan.Easy.elements
{
    public partial class Boiler : UserControl
    {
        /// <summary>
        /// Colours for slots that are on and off, plus the background, hour label and button border
        /// colours applied in Init.
        /// </summary>
        private Color ON_COLOR = Color.Red;
        private Color OFF_COLOR = Color.Blue;
        private Color BG_COLOR = Color.White;
        private Color LB_COLOR = Color.Silver;
        private Color BR_COLOR = Color.Silver;

        /// <summary>
        /// Keyed 0 to 47: slot k starts at hour k / 2, minute 0 for even k and 30 for odd k. Every
        /// call to Init clears the controls and rebuilds this dictionary, so any earlier states are
        /// dropped.
        /// </summary>
        private Dictionary<int, Schedule> Schedules;

        public Boiler()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Zero-pads both parts to two digits, so 9 and 30 give "0930". SaveToXML and LoadFromXML
        /// use this to build attribute names.
        /// </summary>
        private string FormtHM(int H, int M)
        {
            return string.Format("{0}{1}", H.ToString().PadLeft(2, '0'), M.ToString().PadLeft(2, '0'));
        }

        public void Init()
        {
            int h = 24; //Metà altezza
            int w = 10; //Larghezza blocchi

            this.Controls.Clear();
            BackColor = BG_COLOR;

            Schedules = new Dictionary<int, Schedule>();

            for (int i = 0; i <= 23; i++)
            {
                //Blocco primi 30 min
                Panel pS1 = new Panel()
                {
                    Height = h,
                    Width = w,
                    BackColor = OFF_COLOR,
                    Tag = i * 2,
                    Name= "H"+i.ToString()+"_00"
                };

                //Blocco secondi 30 min
                Panel pS2 = new Panel()
                {
                    Height = h,
                    Width = w,
                    BackColor = OFF_COLOR,
                    Tag = i * 2 + 1,
                    Name = "H" + i.ToString() + "_30"
                };

                // Each hour takes 22 pixels, with a 1-pixel gap after each block; hour 5 puts its
                // blocks at 110 and 121.
                pS1.Left = i * (w + 1) * 2; //Separazione blocchi
                pS2.Left = pS1.Left + w + 1; //Separazione blocchi

                // The key equals the panel's Tag, which is how OnClick finds the Schedule behind a
                // clicked panel.
                Schedules.Add(i * 2, new Schedule() { ID = i * 2, H = i, M = 0, Tag = pS1 });
                Schedules.Add(i * 2 + 1, new Schedule() { ID = i * 2 + 1, H = i, M = 30, Tag = pS2 });

                Label lS = new Label()
                {
                    ForeColor = Color.White,
                    BackColor = LB_COLOR,
                    AutoSize = false,
                    Height = 15,
                    Width = w * 2 + 1,
                    Top = h,
                    Left = i * (w + 1) * 2,
                    Font = new Font(Font.FontFamily, 7),
                    TextAlign = ContentAlignment.MiddleCenter
                };

                lS.Text = string.Format("{0}{1}", i < 10 ? "0" : "", i);
                pS1.Click += new EventHandler(OnClick);
                pS2.Click += new EventHandler(OnClick);

                this.Controls.Add(lS);
                
                this.Controls.Add(pS1);
                this.Controls.Add(pS2);
            }

            //Tasto ON all
            {
                // Both buttons sit to the right of the 24 hours: CON at 20 * 26 + 10 = 530 and ECO
                // at 530 + 40 + 1 = 571. Each is 40 wide, so ECO ends at 611, inside the fixed
                // 612-pixel width set by the designer.
                Button bON = new Button()
                {
                    Text = "CON",
                    Top = 0,
                    Left = ((2 * w) * 26) + w,
                    Width = w * 4,
                    Height = Height,
                    ForeColor = ON_COLOR
                };

                //Tasto OFF all
                Button bOFF = new Button()
                {
                    Text = "ECO",
                    Top = 0,
                    Left = ((2 * w) * 26) + w + bON.Width + 1,
                    Width = w * 4,
                    Height = Height,
                    ForeColor = OFF_COLOR
                };

                bON.FlatAppearance.BorderColor = BR_COLOR;
                bOFF.FlatAppearance.BorderColor = BR_COLOR;

                bON.Click += new EventHandler(BtnOnClick);
                bOFF.Click += new EventHandler(BtnOffClick);

                this.Controls.Add(bON);
                this.Controls.Add(bOFF);
            }
        }

        /// <summary>
        /// Sets every slot on, bypassing Checkable, then repaints all panels from the new states.
        /// </summary>
        private void BtnOnClick(object sender, EventArgs e)
        {
            foreach (int k in Schedules.Keys)
                Schedules[k].Checked = true;
            RedrawSchedules();
        }

        private void BtnOffClick(object sender, EventArgs e)
        {
            foreach (int k in Schedules.Keys)
                Schedules[k].Checked = false;
            RedrawSchedules();
        }



        /// <summary>
        /// Recolours only the clicked panel, not the whole row.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            Schedule s = Schedules[(int)(((Panel)sender).Tag)];

            if (!Checkable(s.ID)) return; //Non cliccabile

            s.Checked = !s.Checked;
            ((Panel)sender).BackColor = s.Checked ? ON_COLOR : OFF_COLOR;
        }

        /// <summary>
        /// Returns true whenever fewer than eight separate runs of on-slots exist. With eight or
        /// more runs, a slot may change only if it is off and an adjacent slot is on, so the change
        /// extends a run; no slot can be switched off then. Slot 0 checks only slot 1 and slot 47
        /// only slot 46, with no wrap across midnight.
        /// </summary>
        private bool Checkable(int Index)
        {
            int sc = 0;
            bool pc = false;
            bool p = false;
            // True when the slot is currently off, meaning the click would switch it on.
            bool c = !Schedules[Index].Checked ;

            //Conto quante sezioni sono accese
            foreach (int k in Schedules.Keys)
            {
                // Keys are walked in enumeration order. With slots 2, 3 and 10 on, this gives sc =
                // 2; runs at 47 and 0 count separately.
                if ((!p) && (Schedules[k].Checked)) sc++; //Incremento canto all'inizio della sequenza
                p = Schedules[k].Checked;
            }

            if (Index > 0 && Index < 47)
                   pc = sc < 8 || ((Schedules[Index - 1].Checked || Schedules[Index + 1].Checked) && c);

            else if (Index == 0)
                   pc = sc < 8 || (Schedules[Index + 1].Checked && c);

                else pc = sc < 8 || (Schedules[Index - 1].Checked && c);
           

            return pc;
        }

        /// <summary>
        /// Takes each panel's colour from its Schedule and refreshes it, then refreshes the
        /// control.
        /// </summary>
        private void RedrawSchedules()
        {
            foreach (int k in Schedules.Keys)
            {
                ((Panel)Schedules[k].Tag).BackColor = Schedules[k].Checked ? ON_COLOR : OFF_COLOR;
                ((Panel)Schedules[k].Tag).Refresh();
            }
            Refresh();
        }

        /// <summary>
        /// Creates an element called Name with one attribute per slot. For example, slot 19 is
        /// written as Time0930 holding Checked as text.
        /// </summary>
        public XmlElement SaveToXML(XmlDocument xDoc, string Name)
        {
            XmlElement Elem;

            Elem = xDoc.CreateElement(Name);

            foreach (int k in Schedules.Keys)
                Elem.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "Time" + FormtHM(Schedules[k].H, Schedules[k].M), Schedules[k].Checked.ToString()));

            return Elem;
        }

        /// <summary>
        /// Reads the same attribute names SaveToXML writes and assigns Checked for each slot, then
        /// repaints. Checkable is not consulted, so any pattern can be loaded.
        /// </summary>
        public void LoadFromXML(XmlNode Element)
        {
            foreach (int k in Schedules.Keys)
            {
                Schedules[k].Checked = XMLHelper.LoadBoolAttribute(Element, "Time" + FormtHM(Schedules[k].H, Schedules[k].M));
            }

            RedrawSchedules();
        }




    }
}
