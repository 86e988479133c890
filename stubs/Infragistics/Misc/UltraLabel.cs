// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a label that
// takes its background colour from its Appearance.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null)
                    appearance.Changed -= ApplyAppearance;
                appearance = value;
                if (appearance != null)
                {
                    appearance.Changed += ApplyAppearance;
                    ApplyAppearance(appearance, EventArgs.Empty);
                }
            }
        }

        private void ApplyAppearance(object sender, EventArgs e)
        {
            BackColor = appearance.BackColor;
        }
    }
}
