// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a plain button
// that shows its Appearance's image.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                appearance.Changed += delegate { Image = appearance.Image as Image; };
                Image = appearance.Image as Image;
            }
        }
    }
}
