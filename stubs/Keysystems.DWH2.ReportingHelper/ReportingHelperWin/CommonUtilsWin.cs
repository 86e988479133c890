// Stand-in for the DWH helper library (outside code, not to be had here): window helpers shared by
// the DWH programs.
using System.Windows.Forms;

namespace Keysystems.DWH2.ReportingHelperWin
{
    public static class CommonUtilsWin
    {
        /// <summary>
        /// Gives the control, and with recursive every control inside it, the application's font:
        /// here the WinForms default font.
        /// </summary>
        public static void SetApplicationFont(Control control, bool recursive)
        {
            control.Font = Control.DefaultFont;
            if (!recursive)
                return;
            foreach (Control child in control.Controls)
                SetApplicationFont(child, true);
        }
    }
}
