// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a group box.
// The border style is kept but drawn as the standard frame; without a caption the contents take
// the whole box but its frame.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default, Rounded4, RectangularSolid, HeaderLine }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public GroupBoxBorderStyle BorderStyle { get; set; }

        public override Rectangle DisplayRectangle
        {
            get { return string.IsNullOrEmpty(Text) ? Rectangle.Inflate(ClientRectangle, -2, -2) : base.DisplayRectangle; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
