// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a tree on the
// WinForms tree view, with typed nodes (UltraTreeNode), left images and a selection event that
// hands over the new selection.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public class SelectedNodesCollection : ReadOnlyCollection<UltraTreeNode>
    {
        internal SelectedNodesCollection(IList<UltraTreeNode> nodes)
            : base(nodes)
        {
        }
    }

    public class SelectEventArgs : EventArgs
    {
        internal SelectEventArgs(SelectedNodesCollection newSelections)
        {
            NewSelections = newSelections;
        }

        public SelectedNodesCollection NewSelections { get; private set; }
    }

    public class UltraTree : TreeView
    {
        private readonly Dictionary<Image, int> imageIndexes = new Dictionary<Image, int>();

        public UltraTree()
        {
            Nodes = new TreeNodesCollection(base.Nodes);
            Appearance = new Appearance();
            Appearance.Changed += delegate { BackColor = Appearance.BackColor; };
            // Image 0 is blank, for the nodes that have no image of their own.
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            ImageList.Images.Add(new Bitmap(16, 16));
            HideSelection = false;
        }

        public new TreeNodesCollection Nodes { get; private set; }

        public Appearance Appearance { get; private set; }

        public new event AfterNodeSelectEventHandler AfterSelect;

        public SelectedNodesCollection SelectedNodes
        {
            get
            {
                UltraTreeNode node = SelectedNode as UltraTreeNode;
                return new SelectedNodesCollection(node == null ? new UltraTreeNode[0] : new[] { node });
            }
        }

        internal int ImageIndexOf(Image image)
        {
            int index;
            if (!imageIndexes.TryGetValue(image, out index))
            {
                index = ImageList.Images.Count;
                ImageList.Images.Add(image);
                imageIndexes.Add(image, index);
            }
            return index;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (AfterSelect != null)
                AfterSelect(this, new SelectEventArgs(SelectedNodes));
        }
    }
}
