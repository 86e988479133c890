// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a splitter.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraSplitter : Splitter
    {
        /// <summary>Extent to restore to after a collapse; this splitter does not collapse.</summary>
        public int RestoreExtent { get; set; }
    }
}
