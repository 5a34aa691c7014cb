/*
 * User control for choosing how an alarm rearms, with a type list, a delay and a seconds or
 * minutes unit. The types are Automatic and Time based, plus Manual unless AutoOnly is set, and
 * the delay and unit apply only to Time based. Index 1 of the type list means Time based
 * throughout, and Delay converts the input to seconds. The choice round-trips through a view-state
 * dictionary and through the REARM, REARM-UNIT and REARM-DELAY XML attributes. Each status update
 * raises OnChange.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace BraroVan.Easy.elements
{
    public partial class rearm : TElement
    {
        private bool _auto_only = false;
        /// <summary>
        /// Raised with null EventArgs from UpdateStatus. The constructor's own call runs before any
        /// handler can be attached.
        /// </summary>
        public EventHandler OnChange;

        private string DEFAULT_TIME = "1";

        public bool AutoOnly
        {
            get
            {
                return _auto_only;
            }
            set
            {
                _auto_only = value;

                // Setting the flag rebuilds the type list, which also resets the selection to
                // Automatic.
                UpdateStatus(true);
            }
        }

        public string DefaultTime
        {
            set
            {
                DEFAULT_TIME = value;
            }
        }

        public rearm()
        {            
            InitializeComponent();

            InitRearms();
            comboUnit.SelectedIndex = 0;

            UpdateStatus();
        }

        private void InitRearms()
        {
            // The designer's item list is replaced so that index 0 is always Automatic and index 1
            // Time based. Manual, when present, sits at index 2, which is the index Auto checks.
            rearmType.Items.Clear();
            rearmType.Items.Add("Automatic");
            rearmType.Items.Add("Time based");
            if(!_auto_only) rearmType.Items.Add("Manual");
            rearmType.SelectedIndex = 0;
        }

        private void rearmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any type change resets the delay to DEFAULT_TIME; leaving Time based also puts the
            // unit back to seconds.
            if(rearmType.SelectedIndex == 1) delay.Text = DEFAULT_TIME;
            else
            {
                delay.Text = DEFAULT_TIME;
                comboUnit.SelectedIndex = 0;
            }

            UpdateStatus();
        }

        public void UpdateStatus(bool Refresh = false)
        {
            if(Refresh) InitRearms();

            // The delay, its label and the unit are usable only for Time based.
            delay.Enabled = rearmType.SelectedIndex == 1;
            labelWait.Enabled = rearmType.SelectedIndex == 1;
            comboUnit.Enabled = rearmType.SelectedIndex == 1;

            if(OnChange != null) OnChange(this, null); 
        }

        public decimal Delay
        {
            get
            {
                // The result is in seconds and is 0 unless the type is Time based; the typed value
                // is multiplied by 60 for minutes, so 5 with min gives 300. Text that is not a
                // number makes Convert.ToDecimal throw.
                if(rearmType.SelectedIndex != 1) return 0;
                else return Convert.ToDecimal(delay.Text) * (comboUnit.SelectedIndex == 1 ? 60 : 1);
            }
        }

        /// <summary>
        /// Ritaorna true se il rearm è automatico
        /// </summary>
        public bool Auto
        {
            get
            {
                // True for Automatic and Time based, false only for Manual at index 2; with
                // AutoOnly set there is no Manual, so this is always true.
                return rearmType.SelectedIndex != 2;
            }
        }

        public Dictionary<string, object> getViewState(Dictionary<string, object> res = null)
        {
            // A caller-supplied dictionary is filled in place, but Add throws if any REARM_ key is
            // already in it.
            if (res == null) res = new Dictionary<string, object>();
            res.Add("REARM_SELECTED", rearmType.SelectedIndex);
            res.Add("REARM_UNIT", comboUnit.SelectedIndex);
            res.Add("REARM_DELAY", delay.Text);
            return res;
        }

        public void setViewState(Dictionary<string, object> config)
        {
            // An empty dictionary means nothing was saved, so the type returns to Automatic and
            // the delay to DEFAULT_TIME; otherwise all three keys must be present or the indexer
            // throws.
            if (config.Count > 0)
            {
                // Order matters: changing the type fires rearmType_SelectedIndexChanged, which
                // overwrites the delay and unit, so those are restored after it.
                rearmType.SelectedIndex = Convert.ToInt32(config["REARM_SELECTED"]);
                comboUnit.SelectedIndex = Convert.ToInt32(config["REARM_UNIT"]);
                delay.Text = Convert.ToString(config["REARM_DELAY"]);
            }
            else
            {
                rearmType.SelectedIndex = 0;
                delay.Text = DEFAULT_TIME;
            }
        }

        public void LoadFromXml(XmlNode Element)
        {
            // The same order applies here. Setting the unit before the delay also lets
            // comboUnit_SelectedIndexChanged set the matching maximum first.
            rearmType.SelectedIndex = XMLHelper.LoadIntAttribute(Element, "REARM");
            comboUnit.SelectedIndex = XMLHelper.LoadIntAttribute(Element, "REARM-UNIT");
            try
            {
                // If loading the delay throws, for example because the value is above the
                // control's Maximum, the delay falls back to DEFAULT_TIME.
                delay.Value = XMLHelper.LoadDecAttribute(Element, "REARM-DELAY", delay);
            }
            catch
            {
                delay.Text = DEFAULT_TIME;
            }
        }

        public void SaveToXml(XmlDocument xDoc, XmlElement Element)
        {
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "REARM", rearmType.SelectedIndex.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "REARM-UNIT", comboUnit.SelectedIndex.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "REARM-DELAY", delay.Value.ToString()));
        }

        private void comboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 1092 minutes is the largest whole number of minutes within the seconds cap: 1092 ×
            // 60 = 65520, while 1093 × 60 = 65580 would exceed 65535.
            if (comboUnit.SelectedIndex == 1) delay.Maximum = 1092;
            else delay.Maximum = 65535;
        }
    }
}
