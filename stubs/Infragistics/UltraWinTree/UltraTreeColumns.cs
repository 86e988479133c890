// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the tree's
// columns. A column set gives each node cells beside its text (one per column, by key); a cell
// holds a value, is drawn by the tree and edited in place when its column allows it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinTree
{
    public enum AllowCellEdit { Default, None, WhenSelected }

    public enum ButtonDisplayStyle { Default, Always }

    public enum CellClickAction { Default, Edit }

    public enum ColumnAutoSizeMode { Default, DataInView }

    public enum UltraTreeDisplayStyle { Default, Office2007 }

    public enum HideExpansionIndicators { Default, TopLevelNodes }

    public enum NodeConnectorStyle { Default, RootOnly }

    public enum ViewStyle { Default, OutlookExpress }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(UltraTreeNode node, UltraTreeNodeColumn column, object currentValue)
        {
            Node = node;
            Column = column;
            CurrentValue = currentValue;
        }

        public UltraTreeNode Node { get; private set; }

        public UltraTreeNodeColumn Column { get; private set; }

        public object CurrentValue { get; private set; }
    }

    public class UltraTreeColumnSettings
    {
        private readonly UltraTree tree;
        private UltraTreeColumnSet rootColumnSet;

        internal UltraTreeColumnSettings(UltraTree tree)
        {
            this.tree = tree;
        }

        /// <summary>The columns of every node; with a column set the tree draws the cells itself.</summary>
        public UltraTreeColumnSet RootColumnSet
        {
            get { return rootColumnSet; }
            set
            {
                rootColumnSet = value;
                value.Tree = tree;
                tree.DrawMode = TreeViewDrawMode.OwnerDrawText;
            }
        }
    }

    public class UltraTreeColumnSet
    {
        public UltraTreeColumnSet()
        {
            Columns = new UltraTreeNodeColumnsCollection(this);
        }

        public AllowCellEdit AllowCellEdit { get; set; }

        public GridBagLayoutAllowMoving AllowColMoving { get; set; }

        public UltraTreeNodeColumnsCollection Columns { get; private set; }

        internal UltraTree Tree { get; set; }
    }

    public class UltraTreeNodeColumnsCollection : IEnumerable<UltraTreeNodeColumn>
    {
        private readonly List<UltraTreeNodeColumn> columns = new List<UltraTreeNodeColumn>();
        private readonly UltraTreeColumnSet owner;

        internal UltraTreeNodeColumnsCollection(UltraTreeColumnSet owner)
        {
            this.owner = owner;
        }

        public UltraTreeNodeColumn this[string key]
        {
            get { return columns.First(c => c.Key == key); }
        }

        public void Add(UltraTreeNodeColumn column)
        {
            column.ColumnSet = owner;
            columns.Add(column);
        }

        public IEnumerator<UltraTreeNodeColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraTreeNodeColumnLayoutInfo
    {
        public Size PreferredLabelSize { get; set; }
    }

    public class UltraTreeNodeColumn
    {
        private readonly EditorWithText defaultEditor = new EditorWithText();
        private bool visible = true;

        public UltraTreeNodeColumn(string key)
        {
            Key = key;
            LayoutInfo = new UltraTreeNodeColumnLayoutInfo();
        }

        public string Key { get; private set; }

        public AllowCellEdit AllowCellEdit { get; set; }

        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }

        public Type DataType { get; set; }

        public SortType SortType { get; set; }

        /// <summary>The header text.</summary>
        public string Text { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (ColumnSet != null && ColumnSet.Tree != null)
                    ColumnSet.Tree.Invalidate();
            }
        }

        /// <summary>The editor of the column's cells; a plain text editor when none is set.</summary>
        public EmbeddableEditorBase Editor { get; set; }

        public UltraTreeNodeColumnLayoutInfo LayoutInfo { get; private set; }

        internal UltraTreeColumnSet ColumnSet { get; set; }

        internal EditorWithText TextEditor
        {
            get { return Editor as EditorWithText ?? defaultEditor; }
        }

        /// <summary>The drawn width: the preferred label width, else 80.</summary>
        internal int Width
        {
            get { return LayoutInfo.PreferredLabelSize.Width > 0 ? LayoutInfo.PreferredLabelSize.Width : 80; }
        }

        /// <summary>Fits the width to the header and to the cell texts of all nodes, with room for the editor's buttons.</summary>
        public void PerformAutoResize(ColumnAutoSizeMode mode)
        {
            // The mode argument is ignored in this stub, which always measures the header and the
            // cell text of every node in the tree, whereas Infragistics sizes the column by the
            // given mode, such as only the data in view.
            UltraTree tree = ColumnSet == null ? null : ColumnSet.Tree;
            if (tree == null)
                return;
            IEnumerable<string> texts = tree.AllNodes().Select(n => this == ColumnSet.Columns.First() ? n.Text : n.GetCellText(this));
            int width = texts.Concat(new[] { Text ?? "" }).Max(t => TextRenderer.MeasureText(t, tree.Font).Width) + 8;
            if (DataType == typeof(bool))
                width = Math.Max(width, 24);
            width += TextEditor.ButtonsRight.Count * 22;
            LayoutInfo.PreferredLabelSize = new Size(width, LayoutInfo.PreferredLabelSize.Height);
            tree.Invalidate();
        }
    }

    public class UltraTreeNodeCell : IDisposable
    {
        internal UltraTreeNodeCell(UltraTreeNode node, UltraTreeNodeColumn column)
        {
            Node = node;
            Column = column;
        }

        public UltraTreeNode Node { get; private set; }

        public UltraTreeNodeColumn Column { get; private set; }

        public object Value { get; internal set; }

        /// <summary>Default: as the column, then as the column set.</summary>
        public AllowCellEdit AllowEdit { get; set; }

        internal bool Editable
        {
            get
            {
                AllowCellEdit allow = AllowEdit != AllowCellEdit.Default ? AllowEdit
                    : Column.AllowCellEdit != AllowCellEdit.Default ? Column.AllowCellEdit : Column.ColumnSet.AllowCellEdit;
                return allow == AllowCellEdit.WhenSelected && Node.Enabled;
            }
        }

        /// <summary>Makes the cell's node the tree's active node.</summary>
        public void Activate()
        {
            UltraTree tree = Node.TreeView as UltraTree;
            if (tree != null)
                tree.ActiveNode = Node;
        }

        public void Dispose()
        {
        }
    }

    public class UltraTreeNodeCellsCollection : IEnumerable<UltraTreeNodeCell>
    {
        private readonly UltraTreeNode node;
        private readonly Dictionary<string, UltraTreeNodeCell> cells = new Dictionary<string, UltraTreeNodeCell>();

        internal UltraTreeNodeCellsCollection(UltraTreeNode node)
        {
            this.node = node;
        }

        public UltraTreeNodeCell this[string key]
        {
            get { return this.First(c => c.Column.Key == key); }
        }

        internal UltraTreeNodeCell this[UltraTreeNodeColumn column]
        {
            get
            {
                UltraTreeNodeCell cell;
                if (!cells.TryGetValue(column.Key, out cell))
                    cells.Add(column.Key, cell = new UltraTreeNodeCell(node, column));
                return cell;
            }
        }

        /// <summary>The cells in the order of the tree's columns.</summary>
        public IEnumerator<UltraTreeNodeCell> GetEnumerator()
        {
            UltraTree tree = node.TreeView as UltraTree;
            IEnumerable<UltraTreeNodeColumn> columns = tree != null && tree.ColumnSettings.RootColumnSet != null
                ? tree.ColumnSettings.RootColumnSet.Columns.ToList() : cells.Values.Select(c => c.Column).ToList();
            return columns.Select(c => this[c]).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
