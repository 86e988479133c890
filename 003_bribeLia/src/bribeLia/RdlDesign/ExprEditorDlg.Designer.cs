using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;

namespace bribeLia.RdlDesign
{
    partial class ExprEditorDlg
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExprEditorDlg));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tvOp = new Keysystems.DWH2.ReportingHelperWin.Tree.DwhUltraTree();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tvOpSorted = new Keysystems.DWH2.ReportingHelperWin.Tree.DwhUltraTree();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tvOpFavorite = new Keysystems.DWH2.ReportingHelperWin.Tree.DwhUltraTree();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.eteExpr = new Keysystems.DWH2.ReportingHelperWin.RichTextEditor.RichTextEditorControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbErrors = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.ultraExplorerBar2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.eteDescription = new Keysystems.DWH2.ReportingHelperWin.RichTextEditor.RichTextEditorControl();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar2)).BeginInit();
            this.ultraExplorerBar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.tvOp);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(3, 27);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(277, 435);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            // 
            // tvOp
            // 
            this.tvOp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvOp.Location = new System.Drawing.Point(0, 0);
            this.tvOp.Margin = new System.Windows.Forms.Padding(1);
            this.tvOp.Name = "tvOp";
            this.tvOp.Size = new System.Drawing.Size(277, 435);
            this.tvOp.TabIndex = 0;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.tvOpSorted);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(277, 435);
            this.ultraExplorerBarContainerControl4.TabIndex = 1;
            this.ultraExplorerBarContainerControl4.Visible = false;
            // 
            // tvOpSorted
            // 
            this.tvOpSorted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvOpSorted.Location = new System.Drawing.Point(0, 0);
            this.tvOpSorted.Margin = new System.Windows.Forms.Padding(1);
            this.tvOpSorted.Name = "tvOpSorted";
            this.tvOpSorted.Size = new System.Drawing.Size(277, 435);
            this.tvOpSorted.TabIndex = 0;
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.tvOpFavorite);
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(277, 435);
            this.ultraExplorerBarContainerControl5.TabIndex = 2;
            this.ultraExplorerBarContainerControl5.Visible = false;
            // 
            // tvOpFavorite
            // 
            this.tvOpFavorite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvOpFavorite.Location = new System.Drawing.Point(0, 0);
            this.tvOpFavorite.Margin = new System.Windows.Forms.Padding(1);
            this.tvOpFavorite.Name = "tvOpFavorite";
            this.tvOpFavorite.Size = new System.Drawing.Size(277, 435);
            this.tvOpFavorite.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "dict");
            this.imageList1.Images.SetKeyName(1, "argument");
            this.imageList1.Images.SetKeyName(2, "field");
            this.imageList1.Images.SetKeyName(3, "view");
            this.imageList1.Images.SetKeyName(4, "help");
            this.imageList1.Images.SetKeyName(5, "arrows_right");
            this.imageList1.Images.SetKeyName(6, "group");
            this.imageList1.Images.SetKeyName(7, "sort");
            this.imageList1.Images.SetKeyName(8, "folder_user");
            this.imageList1.Images.SetKeyName(9, "control");
            this.imageList1.Images.SetKeyName(10, "grid");
            this.imageList1.Images.SetKeyName(11, "add");
            this.imageList1.Images.SetKeyName(12, "Omega");
            this.imageList1.Images.SetKeyName(13, "function");
            this.imageList1.Images.SetKeyName(14, "sigma");
            this.imageList1.Images.SetKeyName(15, "keysystems");
            this.imageList1.Images.SetKeyName(16, "calc");
            this.imageList1.Images.SetKeyName(17, "calendar");
            this.imageList1.Images.SetKeyName(18, "currency");
            this.imageList1.Images.SetKeyName(19, "edit");
            this.imageList1.Images.SetKeyName(20, "heracly");
            this.imageList1.Images.SetKeyName(21, "transfer");
            this.imageList1.Images.SetKeyName(22, "functionDwh");
            this.imageList1.Images.SetKeyName(23, "load_data");
            this.imageList1.Images.SetKeyName(24, "docs_unmark");
            this.imageList1.Images.SetKeyName(25, "journal");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ultraButton1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraButton2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 499);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(522, 30);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton1.AutoSize = true;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButton1.Location = new System.Drawing.Point(376, 3);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(71, 24);
            this.ultraButton1.TabIndex = 6;
            this.ultraButton1.Text = "Сохранить";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton2.AutoSize = true;
            this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton2.Location = new System.Drawing.Point(453, 3);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(66, 24);
            this.ultraButton2.TabIndex = 7;
            this.ultraButton2.Text = "Отменить";
            this.ultraButton2.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton8,
            this.toolStripButton5,
            this.toolStripButton4,
            this.toolStripButton9,
            this.toolStripButton2,
            this.toolStripButton3});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(283, 23);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton8.Text = "Копировать функцию";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton5.Text = "Добавить в историю";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton4.Text = "Очистить историю";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton9.Text = "Очистить выражение";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton2.Text = "Проверить выражение";
            this.toolStripButton2.Click += new System.EventHandler(this.btnCheckSyntax_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton3.Text = "Вставить в выражение";
            this.toolStripButton3.Click += new System.EventHandler(this.bCopy_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.ultraGroupBox2);
            this.splitContainer2.Panel2.Controls.Add(this.ultraGroupBox1);
            this.splitContainer2.Size = new System.Drawing.Size(522, 478);
            this.splitContainer2.SplitterDistance = 438;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 1;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.eteExpr);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(522, 438);
            this.ultraGroupBox2.TabIndex = 0;
            this.ultraGroupBox2.Text = "Выражение:";
            // 
            // eteExpr
            // 
            this.eteExpr.CaretOffset = 0;
            this.eteExpr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eteExpr.EditorText = "";
            this.eteExpr.EnableIntelliSense = true;
            this.eteExpr.FontSize = 13.333333333333332D;
            this.eteExpr.HighlightingName = "C#";
            this.eteExpr.HighlightingType = Keysystems.DWH2.ReportingHelperWin.RichTextEditor.EditorHighlightingStrategy.CSharp;
            this.eteExpr.IsReadOnly = false;
            this.eteExpr.IsReadOnlyWithToolbar = false;
            this.eteExpr.IsSpecifiedHighlight = false;
            this.eteExpr.Location = new System.Drawing.Point(3, 16);
            this.eteExpr.Margin = new System.Windows.Forms.Padding(0);
            this.eteExpr.Name = "eteExpr";
            this.eteExpr.Size = new System.Drawing.Size(516, 419);
            this.eteExpr.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.tbErrors);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(522, 38);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Результат проверки:";
            // 
            // tbErrors
            // 
            this.tbErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbErrors.Location = new System.Drawing.Point(3, 16);
            this.tbErrors.Multiline = true;
            this.tbErrors.Name = "tbErrors";
            this.tbErrors.ReadOnly = true;
            this.tbErrors.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.tbErrors.Size = new System.Drawing.Size(516, 19);
            this.tbErrors.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.LineColor = System.Drawing.Color.Empty;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(178, 346);
            this.treeView1.TabIndex = 3;
            // 
            // ultraExplorerBar2
            // 
            this.ultraExplorerBar2.AnimationEnabled = false;
            this.ultraExplorerBar2.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.None;
            appearance1.FontData.SizeInPoints = 10F;
            this.ultraExplorerBar2.Appearance = appearance1;
            this.ultraExplorerBar2.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar2.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.ultraExplorerBar2.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.ultraExplorerBar2.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Text = "По категориям";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup2.Text = "По алфавиту";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup3.Text = "История";
            this.ultraExplorerBar2.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            appearance2.FontData.SizeInPoints = 8F;
            this.ultraExplorerBar2.GroupSettings.AppearancesLarge.ActiveHeaderAppearance = appearance2;
            appearance3.FontData.SizeInPoints = 8F;
            this.ultraExplorerBar2.GroupSettings.AppearancesLarge.HeaderAppearance = appearance3;
            appearance4.FontData.SizeInPoints = 8F;
            this.ultraExplorerBar2.GroupSettings.AppearancesLarge.HeaderHotTrackAppearance = appearance4;
            appearance5.FontData.SizeInPoints = 8F;
            this.ultraExplorerBar2.GroupSettings.AppearancesLarge.SelectedHeaderAppearance = appearance5;
            this.ultraExplorerBar2.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookInCaptionView;
            this.ultraExplorerBar2.Location = new System.Drawing.Point(0, 23);
            this.ultraExplorerBar2.Name = "ultraExplorerBar2";
            this.ultraExplorerBar2.NavigationMaxGroupHeaders = 0;
            this.ultraExplorerBar2.Size = new System.Drawing.Size(283, 506);
            this.ultraExplorerBar2.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.ultraExplorerBar2.TabIndex = 3;
            this.ultraExplorerBar2.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar2.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.Location = new System.Drawing.Point(283, 0);
            this.ultraSplitter1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 0;
            this.ultraSplitter1.Size = new System.Drawing.Size(6, 529);
            this.ultraSplitter1.TabIndex = 19;
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraExpandableGroupBox1.Expanded = false;
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(522, 205);
            this.ultraExpandableGroupBox1.ExpansionIndicatorCollapsed = global::bribeLia.RdlDesign.Properties.Resources.arrow_up;
            this.ultraExpandableGroupBox1.ExpansionIndicatorExpanded = global::bribeLia.RdlDesign.Properties.Resources.arrow_down;
            this.ultraExpandableGroupBox1.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansionIndicator;
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 478);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(522, 21);
            this.ultraExpandableGroupBox1.TabIndex = 0;
            this.ultraExpandableGroupBox1.Text = "Описание функции:";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.eteDescription);
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(515, 183);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel1.Visible = false;
            // 
            // eteDescription
            // 
            this.eteDescription.CaretOffset = 0;
            this.eteDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eteDescription.EditorText = "";
            this.eteDescription.EnableIntelliSense = true;
            this.eteDescription.FontSize = 13.333333333333332D;
            this.eteDescription.HighlightingName = "C#";
            this.eteDescription.HighlightingType = Keysystems.DWH2.ReportingHelperWin.RichTextEditor.EditorHighlightingStrategy.CSharp;
            this.eteDescription.IsReadOnly = false;
            this.eteDescription.IsReadOnlyWithToolbar = false;
            this.eteDescription.IsSpecifiedHighlight = false;
            this.eteDescription.Location = new System.Drawing.Point(0, 0);
            this.eteDescription.Margin = new System.Windows.Forms.Padding(0);
            this.eteDescription.Name = "eteDescription";
            this.eteDescription.Size = new System.Drawing.Size(515, 183);
            this.eteDescription.TabIndex = 0;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox3.Controls.Add(this.ultraExplorerBar2);
            this.ultraGroupBox3.Controls.Add(this.toolStrip1);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(283, 529);
            this.ultraGroupBox3.TabIndex = 21;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox4.Controls.Add(this.splitContainer2);
            this.ultraGroupBox4.Controls.Add(this.ultraExpandableGroupBox1);
            this.ultraGroupBox4.Controls.Add(this.tableLayoutPanel1);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox4.Location = new System.Drawing.Point(289, 0);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(522, 529);
            this.ultraGroupBox4.TabIndex = 22;
            // 
            // ExprEditorDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.ultraButton2;
            this.ClientSize = new System.Drawing.Size(811, 529);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.ultraGroupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExprEditorDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Редактор выражений";
            this.Activated += new System.EventHandler(this.ExprEditorDlg_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExprEditorDlg_FormClosing);
            this.Shown += new System.EventHandler(this.ExprEditorDlg_Shown);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar2)).EndInit();
            this.ultraExplorerBar2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.TreeView treeView1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Keysystems.DWH2.ReportingHelperWin.RichTextEditor.RichTextEditorControl eteExpr;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton8;

        private Keysystems.DWH2.ReportingHelperWin.RichTextEditor.RichTextEditorControl eteDescription;
        private bool isModified;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar2;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbErrors;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Keysystems.DWH2.ReportingHelperWin.Tree.DwhUltraTree tvOp;
        private Keysystems.DWH2.ReportingHelperWin.Tree.DwhUltraTree tvOpSorted;
        private Keysystems.DWH2.ReportingHelperWin.Tree.DwhUltraTree tvOpFavorite;

    }
}
