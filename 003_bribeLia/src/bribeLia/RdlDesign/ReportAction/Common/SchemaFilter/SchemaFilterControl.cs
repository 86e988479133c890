/*
 * Lets the user attach an expression to each item of a schema filter tree and turns those
 * expressions into drill parameters. Initialize must run first: it puts an editor with two dialog
 * buttons into the expression column, merges existing drill parameters into the
 * SchemaFilterTreeItem objects by key, and builds one tree node per item, keeping the item in the
 * node's Tag. Cell edits write straight back into those items, and reading DrillParameters walks
 * the same items to rebuild the parameter list. Expand, collapse, a resumable search over node
 * cells and hover tooltips work on the same tree.
 */
using bribeLia.RDL;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using bribeLia.RdlDesign.Customs.Src.StaticFunctions;
using Keysystems.DWH2.ReportingHelperWin;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;

namespace bribeLia.RdlDesign.ReportAction.Common.SchemaFilter
{
    public partial class SchemaFilterControl : UserControl
    {
        /// <summary>
        /// Параметры выборочной отчета
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DrillParameter> DrillParameters
        {
            get
            {
                // Needs Initialize to have set schemaFilter; the null check only covers a list
                // that was never supplied.
                if (drillParameters == null)
                {
                    drillParameters = new List<DrillParameter>();
                }
                // This is the list passed to Initialize when that was not null, so the caller's
                // own list is emptied and refilled on every read from the items' current
                // Expression, Enable and IsMask values.
                drillParameters.Clear();
                BuildParameters(schemaFilter.Nodes);
                return drillParameters;
            }
        }

        /// <summary>
        /// Root items shown in the tree; the node Tags point into this same structure, so edits
        /// land here.
        /// </summary>
        SchemaFilterTree schemaFilter;
        /// <summary>
        /// Output list shared with the caller; filled by BuildParameters and read by BuildTree to
        /// preload items.
        /// </summary>
        List<DrillParameter> drillParameters;
        ExprEditorDlg exprEditor;
        DesignXmlDraw dxDraw;
        string DsName;
        /// <summary>
        /// Value-constructor dialog opened by the "design" button; reused across cells like
        /// exprEditor.
        /// </summary>
        AttributeValueConstructor exprDesign;
        /// <summary>
        /// When true, a node with a non-empty expression disables all of its descendants.
        /// </summary>
        bool blockChildStatus;

        /// <summary>
        /// for find
        /// </summary>
        UltraTreeNode currentNode;
        /// <summary>
        /// Cell of the last search hit inside currentNode, or null when the hit was the node text;
        /// Search resumes just after it.
        /// </summary>
        UltraTreeNodeCell currentCell;
        /// <summary>
        /// At most one tooltip exists at a time; it is replaced on each hover and released on leave
        /// or Dispose.
        /// </summary>
        Infragistics.Win.ToolTip toolTip;


        /// <summary>
        ///  Инициализация
        /// </summary>
        public SchemaFilterControl()
        {
            InitializeComponent();
            CommonUtilsWin.SetApplicationFont(this, true);
        }

        /// <summary>
        /// Declared with new, so this runs only when called through a SchemaFilterControl
        /// reference; calls through Control or IDisposable go straight to the base disposal.
        /// </summary>
        public new void Dispose()
        {
            if (currentCell != null)
            {
                currentCell.Dispose();
                currentCell = null;
            }
            if (toolTip != null)
            {
                toolTip.Dispose();
                toolTip = null;
            }

            base.Dispose();
        }

        /// <summary>
        /// Метод для инициализации
        /// </summary>
        /// <param name="_dxDraw"></param>
        /// <param name="_dsName"></param>
        /// <param name="_drillParameters"></param>
        /// <param name="_schemaFilter"></param>
        public void Initialize(DesignXmlDraw _dxDraw, string _dsName, List<DrillParameter> _drillParameters, SchemaFilterTree _schemaFilter, bool hide_Mask = false, bool block_child_status = false)
        {
            // Stored before BuildTree and SetChildBlockStatus run below, since both depend on it.
            blockChildStatus = block_child_status;

            // One shared editor instance serves every cell of the expression column; the button
            // key tells which dialog to open.
            EditorWithText editor = new EditorWithText();
            editor.EditorButtonClick += new EditorButtonEventHandler(editor_EditorButtonClick);
            // The keys "expr" and "design" are matched by editor_EditorButtonClick and
            // utSchema_MouseEnterElement; having exactly two right buttons is how the hover code
            // recognises this editor.
            EditorButton button = new EditorButton { Key = "expr" };
            button.Appearance.Image = Keysystems.DWH2.ReportingHelper.ReportingResourcesHelper.GetImageFromCoreResources("function");
            button.Appearance.ImageHAlign = HAlign.Center;
            button.Appearance.ImageVAlign = VAlign.Middle;
            editor.ButtonsRight.Add(button);
            button = new EditorButton { Key = "design" };
            button.Appearance.Image = Keysystems.DWH2.ReportingHelper.ReportingResourcesHelper.GetImageFromCoreResources("argument");
            button.Appearance.ImageHAlign = HAlign.Center;
            button.Appearance.ImageVAlign = VAlign.Middle;
            editor.ButtonsRight.Add(button);
            utSchema.ColumnSettings.RootColumnSet.Columns["expression"].Editor = editor;

            dxDraw = _dxDraw;
            DsName = _dsName;
            schemaFilter = _schemaFilter;
            // Kept by reference, not copied, so later reads of DrillParameters refill this same
            // list.
            drillParameters = _drillParameters;
            // Clears nodes from a previous Initialize so calling it again rebuilds rather than
            // appends.
            utSchema.Nodes.Clear();
            // Both dialogs are created once per Initialize and reused for every cell; the previous
            // pair is released here, the last one when the control is disposed.
            if (exprEditor != null) exprEditor.Dispose();
            if (exprDesign != null) exprDesign.Dispose();
            exprEditor = new ExprEditorDlg(dxDraw, "", null, false, DsName);
            exprDesign = new AttributeValueConstructor(dxDraw, DsName);

            // Without a list, BuildTree finds no match for any key and the items keep their own
            // values.
            if (drillParameters == null)
            {
                drillParameters = new List<DrillParameter>();
            }
            if (schemaFilter == null)
            {
                schemaFilter = new SchemaFilterTree();
            }
            // Only hides the column; IsMask values are still loaded and written into the
            // parameters.
            utSchema.ColumnSettings.RootColumnSet.Columns["is_mask"].Visible = !hide_Mask;
            BuildTree(utSchema.Nodes, schemaFilter.Nodes);
            foreach (UltraTreeNode node in utSchema.Nodes)
            {
                // Each root passes "my expression is empty" as the enable flag, so a root with an
                // expression blocks its whole subtree when blockChildStatus is set; this runs
                // after BuildTree and can override the Enable values loaded from ParameterOmit.
                SetChildBlockStatus(string.IsNullOrEmpty(node.GetCellText(utSchema.ColumnSettings.RootColumnSet.Columns["expression"])), node);

            }
            foreach (UltraTreeNodeColumn column in utSchema.ColumnSettings.RootColumnSet.Columns)
            {
                // Sizes each column to the data currently visible, then the expression and name
                // columns are capped at 300 and 200 pixels so long values don't push the other
                // columns away.
                column.PerformAutoResize(ColumnAutoSizeMode.DataInView);
                if (column.Key == "expression")
                {
                    if (column.LayoutInfo.PreferredLabelSize.Width > 300)
                    {
                        column.LayoutInfo.PreferredLabelSize = new Size(300, column.LayoutInfo.PreferredLabelSize.Height);
                    }
                }
                if (column.Key == "name")
                {
                    if (column.LayoutInfo.PreferredLabelSize.Width > 200)
                    {
                        column.LayoutInfo.PreferredLabelSize = new Size(200, column.LayoutInfo.PreferredLabelSize.Height);
                    }
                }
            }
        }

        void editor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // A null cell value becomes an empty string here, so the dialogs always receive a
            // string.
            string value = System.Convert.ToString((sender as EditorWithText).Value);

            // Any key other than "expr" is treated as the "design" button.
            if (e.Button.Key == "expr")
            {
                exprEditor.Expression = value;
                // On Cancel the cell keeps its old value; only an accepted dialog writes back to
                // the editor.
                if (exprEditor.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                value = exprEditor.Expression;
            }
            else
            {
                exprDesign.MultiValue = value;
                if (exprDesign.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                value = exprDesign.MultiValue;
            }

            (sender as EditorWithText).Value = value;
        }

        private void utSchema_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Nodes without a SchemaFilterTreeItem in Tag are ignored, so their edits change only
            // the cell.
            SchemaFilterTreeItem item = e.Node.Tag as SchemaFilterTreeItem;
            if (item != null)
            {
                if (e.Column.Key == "is_mask")
                {
                    // The is_mask column is declared bool, so the value is unboxed directly.
                    item.IsMask = (bool)e.CurrentValue;
                    return;
                }
                if (e.Column.Key == "expression")
                {
                    item.Expression = (string)e.CurrentValue;
                    // An item counts as enabled exactly when it has an expression; clearing the
                    // text disables it and, with blocking on, re-enables its descendants.
                    item.Enable = !string.IsNullOrEmpty(item.Expression);
                    SetChildBlockStatus(string.IsNullOrEmpty(item.Expression), e.Node);
                }
            }
        }

        /// <summary>
        /// Устанавливает доступность дочерних элементов в зависимости от флага блокировки дочерних узлов
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="parent"></param>
        private void SetChildBlockStatus(bool enable, UltraTreeNode parent)
        {
            // With blocking off, child nodes and their Enable flags are never touched after
            // loading.
            if (!blockChildStatus)
            {
                return;
            }

            foreach (UltraTreeNode node in parent.Nodes)
            {
                if (node.Tag is SchemaFilterTreeItem)
                {
                    (node.Tag as SchemaFilterTreeItem).Enable = enable;
                }
                node.Enabled = enable;
                // A child stays open for its own children only if it is enabled and has no
                // expression; e.g. parent empty, child "=X": the child is enabled but every
                // grandchild is disabled.
                bool ch_enable = enable && string.IsNullOrEmpty(node.GetCellText(utSchema.ColumnSettings.RootColumnSet.Columns["expression"]));
                SetChildBlockStatus(ch_enable, node);
            }
        }

        /// <summary>
        /// Метод для заполнения дерева
        /// </summary>
        /// <param name="nodes"></param>
        private void BuildTree(TreeNodesCollection nodes, List<SchemaFilterTreeItem> childs)
        {
            foreach (SchemaFilterTreeItem child in childs)
            {
                // Items are matched to parameters by Key, first match only; a parameter with an
                // empty value leaves the item's own values intact.
                DrillParameter drillParam = drillParameters.FirstOrDefault(p => p.ParameterName == child.Key);
                if (drillParam != null && !string.IsNullOrEmpty(drillParam.ParameterValue))
                {
                    // Compared case-insensitively to "true"/"false": IsMask "True" gives true, and
                    // ParameterOmit "False" gives Enable true, so an omitted parameter loads as
                    // disabled.
                    child.IsMask = drillParam.IsMask.ToLower() == bool.TrueString.ToLower();
                    child.Expression = drillParam.ParameterValue;
                    child.Enable = drillParam.ParameterOmit.ToLower() == bool.FalseString.ToLower();
                }


                // Node text and the name cell both hold the item name; Search uses the text when a
                // node does not show columns.
                UltraTreeNode node = nodes.Add();
                node.Tag = child;
                node.Text = child.Name;
                node.SetCellValue(utSchema.ColumnSettings.RootColumnSet.Columns["name"], child.Name);
                node.SetCellValue(utSchema.ColumnSettings.RootColumnSet.Columns["is_mask"], child.IsMask);
                node.SetCellValue(utSchema.ColumnSettings.RootColumnSet.Columns["expression"], child.Expression);
                node.SetCellValue(utSchema.ColumnSettings.RootColumnSet.Columns["id"], child.Id);
                node.SetCellValue(utSchema.ColumnSettings.RootColumnSet.Columns["key"], child.Key);
                node.SetCellValue(utSchema.ColumnSettings.RootColumnSet.Columns["type"], child.DataType.ToString());
                // The mask flag is editable only for string-typed items; other types show it
                // read-only.
                node.Cells["is_mask"].AllowEdit = (child.DataType == System.TypeCode.String ? AllowCellEdit.WhenSelected : AllowCellEdit.None);

                // Recursion mirrors the item hierarchy, so the tree depth equals the Childs depth.
                BuildTree(node.Nodes, child.Childs);
            }
        }

        /// <summary>
        /// Метод для формирования параметров
        /// </summary>
        /// <param name="childs"></param>
        private void BuildParameters(List<SchemaFilterTreeItem> childs)
        {
            foreach (SchemaFilterTreeItem child in childs)
            {
                // Items without an expression produce no parameter, but their children are still
                // visited.
                if (!string.IsNullOrEmpty(child.Expression))
                {
                    // The third argument is the omit flag as lowercase text: Enable false gives
                    // "true"; IsMask is also stored as "true" or "false".
                    DrillParameter drillParam = new DrillParameter(child.Key, child.Expression, (!child.Enable).ToString().ToLower(), bool.FalseString.ToLower())
                    {
                            IsMask = child.IsMask.ToString().ToLower()
                    };
                    drillParameters.Add(drillParam);
                }

                BuildParameters(child.Childs);
            }
        }

        private void ubExpand_Click(object sender, System.EventArgs e)
        {
            utSchema.ExpandAll();
        }

        private void ubCollapse_Click(object sender, System.EventArgs e)
        {
            utSchema.CollapseAll();
        }

        private void ubFind_Click(object sender, System.EventArgs e)
        {
            // Forgetting the last hit makes the search start again from the first root node.
            currentNode = null;
            currentCell = null;
            Find();
        }

        private void ubNext_Click(object sender, System.EventArgs e)
        {
            // Keeps currentNode/currentCell, so the search continues after the previous hit.
            Find();
        }

        private void Find()
        {
            // Border is reset first; green then means a hit and maroon means no further hit.
            uteFind.Appearance.BorderColor = Color.Black;
            if (string.IsNullOrEmpty(uteFind.Text))
            {
                return;
            }

            // Both sides are upper-cased, making the match case-insensitive.
            uteFind.Appearance.BorderColor = Search(utSchema.Nodes, uteFind.Text.ToUpper()) ? Color.Green : Color.Maroon;
        }

        /// <summary>
        /// Depth-first walk that resumes after the last hit: while currentNode is set it only skips
        /// forward until that node is reached, then scans cells or text. A miss leaves both markers
        /// null, so the next call restarts from the top.
        /// </summary>
        private bool Search(TreeNodesCollection nodes, string search_string)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                UltraTreeNode current = nodes[i];
                // Scan mode: no earlier hit remains to be skipped.
                if (currentNode == null)
                {
                    if (current.Override.ShowColumns == DefaultableBoolean.True)
                    {
                        foreach (UltraTreeNodeCell cell in current.Cells)
                        {
                            // When resuming inside a node, cells before currentCell are passed
                            // over; reaching currentCell clears it so scanning starts with the
                            // next cell.
                            if (currentCell == null || currentCell == cell)
                            {
                                if (currentCell != null && currentCell == cell)
                                {
                                    currentCell = null;
                                    continue;
                                }

                                if (cell.Value != null && cell.Value.ToString().ToUpper().Contains(search_string))
                                {
                                    current.Selected = true;
                                    utSchema.ActiveNode = current;
                                    if (!current.IsInView)
                                    {
                                        current.BringIntoView();
                                    }
                                    // The cell is activated and scrolled into view so the hit is
                                    // visible even in a wide row.
                                    cell.Activate();
                                    current.BringCellIntoView(cell.Column);
                                    currentNode = current;
                                    currentCell = cell;
                                    return true;
                                }
                            }
                        }
                    }
                    else if (current.Text.ToUpper().Contains(search_string))
                    {
                        current.Selected = true;
                        utSchema.ActiveNode = current;
                        if (!current.IsInView)
                        {
                            current.BringIntoView();
                        }
                        currentNode = current;
                        currentCell = null;
                        return true;
                    }
                    // After a node without a hit, later nodes are scanned from their first cell.
                    currentCell = null;
                }
                else if (currentNode == current)
                {
                    // Reached the last hit: skip mode ends here.
                    currentNode = null;
                    if (currentCell != null)
                    {
                        // The hit was a cell, so this node is visited again in scan mode to check
                        // its remaining cells; for a text hit, the search moves on to its children
                        // instead.
                        i--;
                        continue;
                    }
                }

                // Children are searched in both modes, since the node to skip to may lie deeper.
                if (current.HasNodes && Search(current.Nodes, search_string))
                {
                    return true;
                }
            }
            return false;
        }

        private void uteFind_TextChanged(object sender, System.EventArgs e)
        {
            // Editing the text only resets the colour; the position of the last hit is kept for
            // Next.
            uteFind.Appearance.BorderColor = Color.Black;
        }

        private void utSchema_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Hovering a dialog button shows which dialog it opens, chosen by the same key as the
            // click handler.
            if (e.Element is EditorButtonUIElement)
            {
                var button = ((EditorButtonUIElement)e.Element).Button;
                CloseToolTip();
                toolTip = new Infragistics.Win.ToolTip(utSchema);
                toolTip.ToolTipText = button.Key == "expr" ? "Редактор выражений" : "Конструктор значений";
                toolTip.Show(utSchema.PointToScreen(e.Element.Rect.Location));
            }
            else if (e.Element is EditorWithTextUIElement)
            {
                var editor = ((EditorWithTextUIElement)e.Element).Editor as EditorWithText;
                if (editor != null)
                {
                    // Two right buttons identify the expression editor built in Initialize; the
                    // balloon lists the value keywords it accepts.
                    if (editor.ButtonsRight.Count == 2)
                    {
                        CloseToolTip();
                        toolTip = new Infragistics.Win.ToolTip(utSchema);
                        toolTip.DisplayStyle = ToolTipDisplayStyle.BalloonTip;

                        toolTip.ToolTipText = "Передача параметра:"
                            + "\r\n\tParameterValue - передача значения, блокировка атрибута - да, перебивает старое значение - да."
                            + "\r\nЗначение по умолчанию:"
                            + "\r\n\tDefaultValue - значение по умолчанию, блокировка атрибута - нет, перебивает старое значение - нет."
                            + "\r\nТолько для чтения:"
                            + "\r\n\tReadOnly - блокирует атрибут, грид"
                            + "\r\nФильтр списка элементов:"
                            + "\r\n\tFilter - фильтрует список элементов справочника/документа (как ограничение на ввод)"
                            + "\r\nДобавление записи:"
                            + "\r\n\tAddRow - добавляет значения в строки 2 уровня (верхний грид)"
                            + "\r\nОчищение:"
                            + "\r\n\tClear- чистит значения/грид"
                            + "\r\nПоиск значения:"
                            + "\r\n\tFind- ищет значение в колонке атрибута/справочника в гриде (вставляет значение в строку фильтрации грида)"
                            ;
                        // Shown at the element's top-left corner, converted from tree to screen
                        // coordinates.
                        toolTip.Show(utSchema.PointToScreen(e.Element.Rect.Location));
                    }
                }
            }
        }

        /// <summary>
        /// Disposing the old tooltip before creating a new one keeps only one on screen.
        /// </summary>
        private void CloseToolTip()
        {
            if (toolTip != null)
            {
                toolTip.Dispose();
                toolTip = null;
            }
        }

        private void utSchema_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            CloseToolTip();
        }
    }
}
