// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a plain button.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
    }
}
