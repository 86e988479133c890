// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a group box.
// The border style is kept but drawn as the standard frame.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default, Rounded4, RectangularSolid }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public GroupBoxBorderStyle BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
