// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the tree's
// node, its child collection (keys, ascending sort through Override) and its left images; its
// cells (see UltraTreeColumns.cs), and whether it can be edited.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum SortType { Default, Ascending }

    public class Override
    {
        private SortType sort;

        internal event EventHandler Changed;

        public DefaultableBoolean ShowColumns { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public SortType Sort
        {
            get { return sort; }
            set
            {
                sort = value;
                if (Changed != null)
                    Changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// This stub node is built on the WinForms TreeNode, so TreeView, Name, IsVisible and
    /// EnsureVisible come from WinForms here, whereas the Infragistics node is not a WinForms
    /// TreeNode.
    /// </summary>
    public class UltraTreeNode : TreeNode
    {
        private bool enabled = true;

        public UltraTreeNode(string key, string text)
            : base(text)
        {
            Name = key;
            Nodes = new TreeNodesCollection(base.Nodes);
            LeftImages = new ImagesCollection(this);
            Override = new Override();
            Cells = new UltraTreeNodeCellsCollection(this);
        }

        public Override Override { get; private set; }

        public UltraTreeNodeCellsCollection Cells { get; private set; }

        /// <summary>A disabled node is drawn grey and its cells are not edited.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (TreeView != null)
                    TreeView.Invalidate();
            }
        }

        public bool Selected
        {
            get { return IsSelected; }
            set
            {
                // Setting false does nothing in this stub, whereas in Infragistics it takes the
                // node out of the selection.
                if (value && TreeView != null)
                    TreeView.SelectedNode = this;
            }
        }

        public bool IsInView
        {
            get { return IsVisible; }
        }

        public void BringIntoView()
        {
            EnsureVisible();
        }

        public void BringCellIntoView(UltraTreeNodeColumn column)
        {
            // The column is ignored in this stub, which only scrolls the node into view, whereas
            // Infragistics also scrolls that column's cell into view.
            EnsureVisible();
        }

        public void SetCellValue(UltraTreeNodeColumn column, object value)
        {
            Cells[column].Value = value;
            if (TreeView != null)
                TreeView.Invalidate();
        }

        public string GetCellText(UltraTreeNodeColumn column)
        {
            return Convert.ToString(Cells[column].Value);
        }

        public string Key
        {
            get { return Name; }
        }

        public new TreeNodesCollection Nodes { get; private set; }

        public new UltraTreeNode Parent
        {
            get { return base.Parent as UltraTreeNode; }
        }

        public bool HasNodes
        {
            get { return Nodes.Count > 0; }
        }

        /// <summary>The first image is shown left of the text once the node is in a tree.</summary>
        public ImagesCollection LeftImages { get; private set; }

        internal void ShowImages()
        {
            UltraTree tree = TreeView as UltraTree;
            if (tree == null)
                return;
            if (LeftImages.Count > 0)
                ImageIndex = SelectedImageIndex = tree.ImageIndexOf(LeftImages[0]);
            foreach (UltraTreeNode child in Nodes)
                child.ShowImages();
        }
    }

    public class ImagesCollection : Collection<Image>
    {
        private readonly UltraTreeNode node;

        internal ImagesCollection(UltraTreeNode node)
        {
            this.node = node;
        }

        protected override void InsertItem(int index, Image item)
        {
            base.InsertItem(index, item);
            node.ShowImages();
        }
    }

    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection nodes;

        internal TreeNodesCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
            Override = new Override();
            Override.Changed += delegate { SortIfAscending(); };
        }

        public Override Override { get; private set; }

        public int Count
        {
            get { return nodes.Count; }
        }

        public UltraTreeNode this[int index]
        {
            get { return (UltraTreeNode)nodes[index]; }
        }

        public void Add(UltraTreeNode node)
        {
            nodes.Add(node);
            Placed(node);
        }

        /// <summary>Adds a node with no key and no text.</summary>
        public UltraTreeNode Add()
        {
            UltraTreeNode node = new UltraTreeNode(null, "");
            Add(node);
            return node;
        }

        /// <summary>Adds a node whose key and text are both the given key.</summary>
        public UltraTreeNode Add(string key)
        {
            UltraTreeNode node = new UltraTreeNode(key, key);
            Add(node);
            return node;
        }

        public UltraTreeNode Insert(int index, string key)
        {
            UltraTreeNode node = new UltraTreeNode(key, key);
            nodes.Insert(index, node);
            Placed(node);
            return node;
        }

        public void Clear()
        {
            nodes.Clear();
        }

        public bool Exists(string key)
        {
            return this.Any(n => n.Key == key);
        }

        /// <summary>Puts the nodes in ascending order of their text.</summary>
        private void SortByText()
        {
            TreeNode[] sorted = nodes.Cast<TreeNode>().OrderBy(n => n.Text, StringComparer.CurrentCulture).ToArray();
            nodes.Clear();
            nodes.AddRange(sorted);
            foreach (UltraTreeNode node in this)
                node.ShowImages();
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return nodes.Cast<UltraTreeNode>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void Placed(UltraTreeNode node)
        {
            node.ShowImages();
            SortIfAscending();
        }

        private void SortIfAscending()
        {
            if (Override.Sort == SortType.Ascending)
                SortByText();
        }
    }
}
