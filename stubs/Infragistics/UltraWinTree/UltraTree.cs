// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a tree on the
// WinForms tree view, with typed nodes (UltraTreeNode), left images and a selection event that
// hands over the new selection. With a column set it draws each node's cells right of the names
// and edits a cell in place when it is clicked on a selected node (a check cell toggles).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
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

    public class UltraTree : TreeView, ISupportInitialize
    {
        private const TextFormatFlags CellFormat = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
        private readonly Dictionary<Image, int> imageIndexes = new Dictionary<Image, int>();
        private readonly HashSet<EditorWithText> hostedEditors = new HashSet<EditorWithText>();
        private UltraTreeNodeCell editCell;

        public UltraTree()
        {
            Nodes = new TreeNodesCollection(base.Nodes);
            Appearance = new Appearance();
            Appearance.Changed += delegate { BackColor = Appearance.BackColor; };
            // Image 0 is blank, for the nodes that have no image of their own.
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            ImageList.Images.Add(new Bitmap(16, 16));
            HideSelection = false;
            ColumnSettings = new UltraTreeColumnSettings(this);
        }

        public UltraTreeColumnSettings ColumnSettings { get; private set; }

        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode as UltraTreeNode; }
            set { SelectedNode = value; }
        }

        /// <summary>
        /// Stored only, like the three properties below and Override; this stub draws nothing by
        /// them, while Infragistics changes the tree's look with them.
        /// </summary>
        public UltraTreeDisplayStyle DisplayStyle { get; set; }

        public HideExpansionIndicators HideExpansionIndicators { get; set; }

        public NodeConnectorStyle NodeConnectorStyle { get; set; }

        public ViewStyle ViewStyle { get; set; }

        public Override Override { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;

        /// <summary>
        /// Raised here only for the text box and buttons of a hosted editor; Infragistics raises it
        /// for each element the mouse enters.
        /// </summary>
        public event UIElementEventHandler MouseEnterElement;

        public event UIElementEventHandler MouseLeaveElement;

        public new TreeNodesCollection Nodes { get; private set; }

        public Appearance Appearance { get; private set; }

        public new event AfterNodeSelectEventHandler AfterSelect;

        /// <summary>
        /// Holds at most the one selected node in this stub; the Infragistics tree can have several
        /// nodes selected.
        /// </summary>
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

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Every node, depth first.</summary>
        internal IEnumerable<UltraTreeNode> AllNodes()
        {
            Stack<UltraTreeNode> stack = new Stack<UltraTreeNode>(Nodes.Reverse());
            while (stack.Count > 0)
            {
                UltraTreeNode node = stack.Pop();
                yield return node;
                foreach (UltraTreeNode child in node.Nodes.Reverse())
                    stack.Push(child);
            }
        }

        /// <summary>The node's cells after the first column, at fixed places right of the names.</summary>
        private IEnumerable<KeyValuePair<UltraTreeNodeCell, Rectangle>> CellBounds(UltraTreeNode node)
        {
            List<UltraTreeNodeColumn> columns = ColumnSettings.RootColumnSet.Columns.ToList();
            int x = NamesRight();
            foreach (UltraTreeNodeColumn column in columns.Skip(1).Where(c => c.Visible))
            {
                yield return new KeyValuePair<UltraTreeNodeCell, Rectangle>(node.Cells[column], new Rectangle(x, node.Bounds.Y, column.Width, node.Bounds.Height));
                x += column.Width;
            }
        }

        private int NamesRight()
        {
            return Indent * 2 + 20 + ColumnSettings.RootColumnSet.Columns.First().Width;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            UltraTreeNode node = e.Node as UltraTreeNode;
            if (ColumnSettings.RootColumnSet == null || node == null)
            {
                base.OnDrawNode(e);
                return;
            }
            Color color = node.Enabled ? ForeColor : SystemColors.GrayText;
            Rectangle name = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(0, NamesRight() - e.Bounds.X), e.Bounds.Height);
            if ((e.State & TreeNodeStates.Selected) != 0)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, name);
            TextRenderer.DrawText(e.Graphics, node.Text, Font, name, (e.State & TreeNodeStates.Selected) != 0 ? SystemColors.HighlightText : color, CellFormat);
            foreach (KeyValuePair<UltraTreeNodeCell, Rectangle> cell in CellBounds(node))
            {
                if (cell.Key.Column.DataType == typeof(bool))
                    ControlPaint.DrawCheckBox(e.Graphics, new Rectangle(cell.Value.X + 4, cell.Value.Y + (cell.Value.Height - 13) / 2, 13, 13),
                        (true.Equals(cell.Key.Value) ? ButtonState.Checked : ButtonState.Normal) | (node.Enabled ? ButtonState.Normal : ButtonState.Inactive));
                else
                    TextRenderer.DrawText(e.Graphics, Convert.ToString(cell.Key.Value), Font, cell.Value, color, CellFormat);
            }
        }

        /// <summary>A click on a cell of the selected node edits the cell; a click elsewhere selects the node.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            UltraTreeNode node = ColumnSettings.RootColumnSet == null ? null : AllNodes().FirstOrDefault(n => n.IsVisible && e.Y >= n.Bounds.Top && e.Y < n.Bounds.Bottom);
            bool selected = node != null && node == SelectedNode;
            base.OnMouseDown(e);
            if (node == null || e.Button != MouseButtons.Left)
                return;
            if (!selected)
            {
                SelectedNode = node;
                return;
            }
            foreach (KeyValuePair<UltraTreeNodeCell, Rectangle> cell in CellBounds(node).Where(c => c.Value.Contains(e.Location)))
                BeginEdit(cell.Key, cell.Value);
        }

        private void BeginEdit(UltraTreeNodeCell cell, Rectangle bounds)
        {
            EndEdit(true);
            if (!cell.Editable)
                return;
            if (cell.Column.DataType == typeof(bool))
            {
                Commit(cell, !true.Equals(cell.Value));
                return;
            }
            EditorWithText editor = cell.Column.TextEditor;
            Host(editor);
            editCell = cell;
            editor.TextBox.Text = Convert.ToString(cell.Value);
            editor.Control.Bounds = new Rectangle(bounds.X, bounds.Y - 2, Math.Max(bounds.Width, 160), bounds.Height + 4);
            editor.Control.Visible = true;
            editor.TextBox.Focus();
        }

        private void EndEdit(bool commit)
        {
            if (editCell == null)
                return;
            UltraTreeNodeCell cell = editCell;
            editCell = null;
            EditorWithText editor = cell.Column.TextEditor;
            editor.Control.Visible = false;
            if (commit)
                Commit(cell, editor.TextBox.Text);
        }

        private void Commit(UltraTreeNodeCell cell, object value)
        {
            if (Convert.ToString(cell.Value) == Convert.ToString(value))
                return;
            cell.Value = value;
            Invalidate();
            if (CellValueChanged != null)
                CellValueChanged(this, new CellValueChangedEventArgs(cell.Node, cell.Column, value));
        }

        /// <summary>Puts an editor's control on the tree once, and reports the mouse over its text and buttons.</summary>
        private void Host(EditorWithText editor)
        {
            if (!hostedEditors.Add(editor))
                return;
            Controls.Add(editor.Control);
            editor.ValueChanged += delegate { if (editCell != null) Commit(editCell, editor.TextBox.Text); };
            editor.Control.Leave += delegate { EndEdit(true); };
            editor.TextBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                    EndEdit(e.KeyCode == Keys.Enter);
            };
            editor.TextBox.MouseEnter += delegate { OnMouseEnterElement(new UIElementEventArgs(new EditorWithTextUIElement(editor, ClientBounds(editor.Control)))); };
            editor.TextBox.MouseLeave += delegate { OnMouseLeaveElement(new UIElementEventArgs(new EditorWithTextUIElement(editor, ClientBounds(editor.Control)))); };
            foreach (UltraWinEditors.EditorButtonBase button in editor.ButtonsRight)
            {
                UltraWinEditors.EditorButtonBase b = button;
                b.Control.MouseEnter += delegate { OnMouseEnterElement(new UIElementEventArgs(new UltraWinEditors.EditorButtonUIElement(b, ClientBounds(b.Control)))); };
                b.Control.MouseLeave += delegate { OnMouseLeaveElement(new UIElementEventArgs(new UltraWinEditors.EditorButtonUIElement(b, ClientBounds(b.Control)))); };
            }
        }

        private Rectangle ClientBounds(Control control)
        {
            return new Rectangle(PointToClient(control.PointToScreen(Point.Empty)), control.Size);
        }

        protected virtual void OnMouseEnterElement(UIElementEventArgs e)
        {
            if (MouseEnterElement != null)
                MouseEnterElement(this, e);
        }

        protected virtual void OnMouseLeaveElement(UIElementEventArgs e)
        {
            if (MouseLeaveElement != null)
                MouseLeaveElement(this, e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (AfterSelect != null)
                AfterSelect(this, new SelectEventArgs(SelectedNodes));
        }
    }
}
