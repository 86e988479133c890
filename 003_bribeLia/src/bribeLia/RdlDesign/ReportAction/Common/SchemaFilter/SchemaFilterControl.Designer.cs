namespace bribeLia.RdlDesign.ReportAction.Common.SchemaFilter
{
    partial class SchemaFilterControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (exprEditor != null))
            {
                exprEditor.Dispose();
                exprDesign.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn("name");
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn("is_mask");
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn("expression");
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn("id");
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn("key");
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn6 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn("type");
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this.utSchema = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ubExpand = new Infragistics.Win.Misc.UltraButton();
            this.ubCollapse = new Infragistics.Win.Misc.UltraButton();
            this.ubFind = new Infragistics.Win.Misc.UltraButton();
            this.ubNext = new Infragistics.Win.Misc.UltraButton();
            this.uteFind = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.utSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteFind)).BeginInit();
            this.SuspendLayout();
            // 
            // utSchema
            // 
            ultraTreeColumnSet1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.WhenSelected;
            ultraTreeColumnSet1.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.WithinGroup;
            this.utSchema.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.None;
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn1.DataType = typeof(string);
            ultraTreeNodeColumn1.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn1.Text = "Наименование";
            ultraTreeNodeColumn2.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.WhenSelected;
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn2.DataType = typeof(bool);
            ultraTreeNodeColumn2.Text = "Маска";
            ultraTreeNodeColumn3.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.WhenSelected;
            ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn3.DataType = typeof(string);
            ultraTreeNodeColumn3.Text = "Выражение";
            ultraTreeNodeColumn4.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.None;
            ultraTreeNodeColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn4.DataType = typeof(int);
            ultraTreeNodeColumn4.Text = "Ид";
            ultraTreeNodeColumn5.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.None;
            ultraTreeNodeColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn5.DataType = typeof(string);
            ultraTreeNodeColumn5.Text = "Ключ";
            ultraTreeNodeColumn6.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.None;
            ultraTreeNodeColumn6.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn6.DataType = typeof(string);
            ultraTreeNodeColumn6.Text = "Тип";
            this.utSchema.ColumnSettings.RootColumnSet.Columns.Add(ultraTreeNodeColumn1);
            this.utSchema.ColumnSettings.RootColumnSet.Columns.Add(ultraTreeNodeColumn2);
            this.utSchema.ColumnSettings.RootColumnSet.Columns.Add(ultraTreeNodeColumn3);
            this.utSchema.ColumnSettings.RootColumnSet.Columns.Add(ultraTreeNodeColumn4);
            this.utSchema.ColumnSettings.RootColumnSet.Columns.Add(ultraTreeNodeColumn5);
            this.utSchema.ColumnSettings.RootColumnSet.Columns.Add(ultraTreeNodeColumn6);
            this.utSchema.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.Office2007;
            this.utSchema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utSchema.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.TopLevelNodes;
            this.utSchema.Location = new System.Drawing.Point(0, 31);
            this.utSchema.Name = "utSchema";
            this.utSchema.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.RootOnly;
            _override1.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.Edit;
            _override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.utSchema.Override = _override1;
            this.utSchema.Size = new System.Drawing.Size(300, 269);
            this.utSchema.TabIndex = 0;
            this.utSchema.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.utSchema.CellValueChanged += new Infragistics.Win.UltraWinTree.CellValueChangedEventHandler(this.utSchema_CellValueChanged);
            this.utSchema.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.utSchema_MouseEnterElement);
            this.utSchema.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.utSchema_MouseLeaveElement);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
            this.ultraGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(300, 31);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ubExpand, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubCollapse, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubFind, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubNext, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.uteFind, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 31);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // ubExpand
            // 
            appearance16.Image = global::bribeLia.RdlDesign.Properties.Resources.treeexpand;
            appearance16.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance16.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubExpand.Appearance = appearance16;
            this.ubExpand.AutoSize = true;
            this.ubExpand.Location = new System.Drawing.Point(3, 3);
            this.ubExpand.Name = "ubExpand";
            this.ubExpand.Size = new System.Drawing.Size(26, 26);
            this.ubExpand.TabIndex = 0;
            this.ubExpand.Click += new System.EventHandler(this.ubExpand_Click);
            // 
            // ubCollapse
            // 
            appearance17.Image = global::bribeLia.RdlDesign.Properties.Resources.treecollapse;
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubCollapse.Appearance = appearance17;
            this.ubCollapse.AutoSize = true;
            this.ubCollapse.Location = new System.Drawing.Point(35, 3);
            this.ubCollapse.Name = "ubCollapse";
            this.ubCollapse.Size = new System.Drawing.Size(26, 26);
            this.ubCollapse.TabIndex = 1;
            this.ubCollapse.Click += new System.EventHandler(this.ubCollapse_Click);
            // 
            // ubFind
            // 
            appearance5.Image = global::bribeLia.RdlDesign.Properties.Resources.search;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubFind.Appearance = appearance5;
            this.ubFind.AutoSize = true;
            this.ubFind.Location = new System.Drawing.Point(239, 3);
            this.ubFind.Name = "ubFind";
            this.ubFind.Size = new System.Drawing.Size(26, 26);
            this.ubFind.TabIndex = 2;
            this.ubFind.Click += new System.EventHandler(this.ubFind_Click);
            // 
            // ubNext
            // 
            appearance7.Image = global::bribeLia.RdlDesign.Properties.Resources.search_next;
            this.ubNext.Appearance = appearance7;
            this.ubNext.AutoSize = true;
            this.ubNext.Location = new System.Drawing.Point(271, 3);
            this.ubNext.Name = "ubNext";
            this.ubNext.Size = new System.Drawing.Size(26, 26);
            this.ubNext.TabIndex = 3;
            this.ubNext.Click += new System.EventHandler(this.ubNext_Click);
            // 
            // uteFind
            // 
            this.uteFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uteFind.Location = new System.Drawing.Point(67, 3);
            this.uteFind.Name = "uteFind";
            this.uteFind.NullText = "Задайте строку для поиска";
            appearance21.ForeColor = System.Drawing.Color.Silver;
            this.uteFind.NullTextAppearance = appearance21;
            this.uteFind.Size = new System.Drawing.Size(166, 21);
            this.uteFind.TabIndex = 4;
            this.uteFind.TextChanged += new System.EventHandler(this.uteFind_TextChanged);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // SchemaFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utSchema);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "SchemaFilterControl";
            this.Size = new System.Drawing.Size(300, 300);
            ((System.ComponentModel.ISupportInitialize)(this.utSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteFind)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree utSchema;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton ubCollapse;
        private Infragistics.Win.Misc.UltraButton ubExpand;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraButton ubFind;
        private Infragistics.Win.Misc.UltraButton ubNext;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteFind;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    }
}
