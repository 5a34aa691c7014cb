/*
 * Tab control whose tab headers can be hidden at run time. When HeaderVisible is false, it answers
 * TCM_ADJUSTRECT itself and skips the default handling, so the pages are not shrunk to make room
 * for the tabs. In the designer the tabs still show.
 */
using System;
using System.Windows.Forms;

namespace BraroVan.Easy.helper
{
    public class TabControlWithoutHeader : TabControl
    {
        private const int TCM_ADJUSTRECT = 0x1328;

        private bool _headervisible = true;

        public bool HeaderVisible
        {
            get { return _headervisible; }
            set { _headervisible = value; }
        }

        protected override void WndProc(ref Message m)
        {

            if (_headervisible == false)
            {
                // Hide tabs by trapping the TCM_ADJUSTRECT message
                if (m.Msg == TCM_ADJUSTRECT && !DesignMode)
                {
                    m.Result = (IntPtr)1;
                }
                else
                    base.WndProc(ref m);
            }
            else
                base.WndProc(ref m);
        }
    } 
}
