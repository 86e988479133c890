// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a text editor
// on the WinForms text box; its Appearance gives the text colour.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public UltraTextEditor()
        {
            Appearance = new Appearance();
            Appearance.Changed += delegate
            {
                // A read-only box shows its ForeColor only once its BackColor is set.
                BackColor = BackColor;
                ForeColor = Appearance.ForeColor;
            };
        }

        public Appearance Appearance { get; private set; }

        public ScrollBars Scrollbars
        {
            get { return ScrollBars; }
            set { ScrollBars = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
