// Stand-in for the DWH helper library (outside code, not to be had here): the colours of the DWH
// programs' window style.
using System.Drawing;

namespace Keysystems.DWH2.ReportingHelperWin
{
    public static class ReportingWinParameters
    {
        public static readonly Color styleColorSuperLight = Color.FromArgb(235, 242, 250);
        public static readonly Color styleColorDark = Color.FromArgb(176, 200, 230);
    }
}
