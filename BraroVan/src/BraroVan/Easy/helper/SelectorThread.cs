/*
 * Holds at most one Select form in a static field and exposes its state. ShowSplashScreen opens
 * the form modally, which blocks the caller until it closes. The field is set before that, so
 * other code can reach the form in the meantime. All queries return false when no form exists.
 */
using System;
using System.Windows.Forms;

namespace BraroVan.Easy.helper
{
    public static class SelectorThread
    {
        static Select sf = null;

        public static void ShowSplashScreen()
        {
            if (sf == null)
            {
                sf = new Select(null);
                sf.ShowDialog();
            }
        }

        public static void CloseSplashScreen()
        {
            if (sf != null)
            {
                sf.CloseSplashScreen();
                sf = null;
            }
        }

        public static void UdpateStatusText(string Text)
        {
            if (sf != null)
                sf.UdpateStatusText(Text);
        }

        public static Boolean Selected()
        {
            return sf != null ? sf.Selected : false;
        }

        public static Boolean Easy()
        {
            return sf != null ? sf.Easy : false;
        }

        public static Boolean Closed()
        {
            return sf != null ? sf.Closed : false;
        }
    }
}
