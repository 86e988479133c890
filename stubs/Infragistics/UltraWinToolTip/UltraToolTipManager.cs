// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the tooltip
// manager of a form; it shows nothing of its own here.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipManager : Component
    {
        public UltraToolTipManager(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl ContainingControl { get; set; }
    }
}
