/*
 * Shows an error message box with the localized license-expired text, an empty caption and one OK
 * button.
 */
using System.Windows.Forms;

namespace ZWNesting
{
    public class NoLicense
    {
        public static void Run()
        {
            MessageBox.Show(ZWNestingText.Get("IDS_ZWNestingLicenseExpired"),
                               "", MessageBoxButtons.OK
                               , MessageBoxIcon.Error
                               , MessageBoxDefaultButton.Button1);
        }
    }
}
