/*
 * Shows an error message box with the localized license-expiring text, an empty caption and one OK
 * button.
 */
using System.Windows.Forms;

namespace ZWNesting
{
    public class ExpiringLicense
    {
        public static void Run()
        {
            MessageBox.Show(ZWNestingText.Get("IDS_ZWNestingLicenseExpiring"),
                                "", MessageBoxButtons.OK
                                , MessageBoxIcon.Error
                                , MessageBoxDefaultButton.Button1);
        }
    }
}
