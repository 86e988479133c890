// Stand-in for the DWH helper library (outside code, not to be had here): the DWH tree control, an
// UltraTree with a description line under it; its top level can be kept in alphabetical order.
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace Keysystems.DWH2.ReportingHelperWin.Tree
{
    public class DwhUltraTree : UserControl
    {
        private bool disableSorting;

        public DwhUltraTree()
        {
            Tree = new UltraTree { Dock = DockStyle.Fill };
            DescriptionControl = new Label { Dock = DockStyle.Bottom, Height = 20, AutoEllipsis = true };
            Controls.Add(Tree);
            Controls.Add(DescriptionControl);
        }

        public UltraTree Tree { get; private set; }

        /// <summary>The line under the tree that names the selected item.</summary>
        public Label DescriptionControl { get; private set; }

        /// <summary>Disabling sorting leaves the top level in the order the nodes are added.</summary>
        public bool DisableSorting
        {
            get { return disableSorting; }
            set
            {
                disableSorting = value;
                if (value)
                    Tree.Nodes.Override.Sort = SortType.Default;
            }
        }

        /// <summary>Sorts the top level alphabetically and keeps it so, unless sorting is disabled.</summary>
        public void Sort()
        {
            if (!disableSorting)
                Tree.Nodes.Override.Sort = SortType.Ascending;
        }
    }
}
