/*
 * Lets the user pick a report to open as a drill action and edit the parameters passed to it.
 * Initialize copies the stored action object into the text boxes, the modal checkbox and the
 * in-memory parameter table. The ActionObject getter writes the UI state back, and ValidateAction
 * checks the table. The picker button, the refresh button and the grid's cell button change the
 * shared actionObject and the table between these calls. The "ModalFrame" entry is stored among
 * the parameters but shown only as the checkbox.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using bribeLia.RDL;
using bribeLia.RdlDesign.ReportAction.ActionObject;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin;
using Appearance = Infragistics.Win.Appearance;

namespace bribeLia.RdlDesign.ReportAction.ActionControl
{
    public class OpenReportActionControl : BaseActionControl
    {
        private IContainer components;
        private UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteObject;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraButton ubRefreshParameters;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteObjectId;
        private DataSet dsParameters;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private UltraGrid ugParameters;
        private TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceModal;

        public override BaseActionObject ActionObject
        {
            get
            {
                // The list is rebuilt from scratch on every read, so reading the property twice
                // does not duplicate entries. For example, a checked box plus a row Year/""/skip
                // gives ("ModalFrame","True","false","false") then ("Year","","true","false").
                actionObject.Parameters.Clear();
                // Добавление параметра 'режим отображения'
                actionObject.Parameters.Add(new DrillParameter("ModalFrame", uceModal.Checked.ToString(), "false", "false"));
                // Добавление параметров открываемого отчета
                foreach (DataRow item in dsParameters.Tables[0].Rows)
                    actionObject.Parameters.Add(new DrillParameter(item["name"].ToString(), item["value"].ToString(), (bool)item["skip"] ? "true" : "false", (bool)item["unblock"] ? "true" : "false"));
                return actionObject;
            }
            set { actionObject = value; }
        }

        public OpenReportActionControl()
        {
            InitializeComponent();
            CommonUtilsWin.SetApplicationFont(this, true);
            navigatorFormTitle = "Отчеты";
            actionObjectType = DwhActionObject.Report;
        }

        /// <summary>
        /// Expects actionObject to be set beforehand through the ActionObject setter, because every
        /// value shown here is read from it.
        /// </summary>
        public override void Initialize(DesignXmlDraw _dxDraw, string _dsName)
        {
            dxDraw = _dxDraw;
            DsName = _dsName;
            uteObject.Text = actionObject.ObjectName;
            uteObjectId.Text = actionObject.ObjectId.ToString();
            // Установка режима отображения
            var paramModalFrame = actionObject.Parameters.FirstOrDefault(p => p.ParameterName == "ModalFrame");
            bool modalFrame;
            // If the entry is missing or unparseable, the checkbox keeps its current state.
            // TryParse ignores case, so the "True" written by the getter reads back correctly.
            if (paramModalFrame != null && bool.TryParse(paramModalFrame.ParameterValue, out modalFrame))
                uceModal.Checked = modalFrame;

            // "ModalFrame" is filtered out below so it cannot reappear as a grid row and be
            // written twice by the getter.
            dsParameters.Tables[0].Clear();
            // Заполнение параметров открываемого отчета
            foreach (var item in actionObject.Parameters.Where(p => p.ParameterName != "ModalFrame"))
                dsParameters.Tables[0].Rows.Add(item.ParameterName, item.ParameterValue, item.ParameterOmit == "true", item.ParameterUnblock == "true");
        }

        /// <summary>
        /// Rows with an empty value and no skip flag trigger a prompt. Cancel stops at that row and
        /// returns false, Yes marks the row skipped, and any other answer leaves the row unchanged
        /// and continues with the result still true.
        /// </summary>
        public override bool ValidateAction()
        {
            bool result = true;

            foreach (DataRow item in dsParameters.Tables[0].Rows)
            {
                string paramName = item["name"].ToString();
                string paramValue = item["value"].ToString();
                bool paramSkip = (bool)item["skip"];

                if (string.IsNullOrEmpty(paramValue) && !paramSkip)
                {
                    var dialogResult = DwhWrapperWin.Instance.QuestionCancel($"Для параметра '{paramName}' не задано значение и не установлено свойство 'Игнорировать'.\r\nУстановить свойство 'Игнорировать'?");

                    if (dialogResult == DialogResult.Cancel)
                    {
                        result = false;
                        break;
                    }
                    else if (dialogResult == DialogResult.Yes)
                        item["skip"] = true;
                }
            }

            return result;
        }

        private void uteObject_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // A cancelled dialog or an empty selection leaves both the fields and actionObject
            // unchanged. Only the first selected object is used.
            if (NavigatorForm.ShowDialog() == DialogResult.Cancel || NavigatorForm.SelectedObjects.Count == 0)
                return;
            var selectedObject = NavigatorForm.SelectedObjects[0];
            uteObject.Text = selectedObject.Name;
            uteObjectId.Text = selectedObject.Id.ToString();
            actionObject.ObjectName = selectedObject.Name;
            actionObject.ObjectId = selectedObject.Id;
            actionObject.Tag = selectedObject.Value;
        }

        private void ugParameters_ClickCellButton(object sender, CellEventArgs e)
        {
            // Only the "value" column has the EditButton style, so this is where a parameter value
            // is edited through the expression editor. The editor starts with the cell's current
            // text.
            ExprEditor.Expression = e.Cell.Value.ToString();

            if (ExprEditor.ShowDialog() == DialogResult.Cancel)
                return;

            e.Cell.Value = ExprEditor.Expression;
        }

        private void ubRefreshParameters_Click(object sender, EventArgs e)
        {
            // An id of zero or less means no report has been picked yet.
            if (actionObject.ObjectId <= 0)
                return;
            var rep = dxDraw.getTemplate(actionObject.ObjectId.ToString());
            RefreshReportParameters(rep);
        }

        /// <summary>
        /// Clears the table first, so an empty template or a parse failure leaves no rows. Every
        /// user parameter of the parsed report gets a fresh row with an empty value and both flags
        /// false, which discards any values entered earlier.
        /// </summary>
        private void RefreshReportParameters(string source)
        {
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                dsParameters.Tables[0].Clear();
                if (string.IsNullOrEmpty(source))
                    return;

                Report report = GetReport(source);

                if (report == null)
                    return;

                var reportParameters = report.UserReportParameters;
                // The array is reused each time. Rows.Add copies its values into a new row, so
                // overwriting the array does not change rows already added.
                var rowValues = new object[4];

                foreach (UserReportParameter reportParameter in reportParameters)
                {
                    rowValues[0] = reportParameter.Name;
                    rowValues[1] = "";
                    rowValues[2] = false;
                    rowValues[3] = false;
                    dsParameters.Tables[0].Rows.Add(rowValues);
                }
            }
            finally
            {
                // Runs on the early returns as well, so the wait cursor never stays on.
                Cursor.Current = current;
            }
        }

        private Report GetReport(string prog)
        {
            try
            {
                // Parse errors are reported in a message box and turned into null, which the
                // caller treats like an empty source.
                return new RDLParser(prog).Parse();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка анализа отчета");
                return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Table1", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("name");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("value");
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("skip");
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("unblock");
            Appearance appearance16 = new Appearance();
            Appearance appearance17 = new Appearance();
            Appearance appearance18 = new Appearance();
            Appearance appearance19 = new Appearance();
            Appearance appearance20 = new Appearance();
            Appearance appearance21 = new Appearance();
            Appearance appearance22 = new Appearance();
            Appearance appearance23 = new Appearance();
            Appearance appearance24 = new Appearance();
            Appearance appearance25 = new Appearance();
            Appearance appearance26 = new Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Appearance appearance27 = new Appearance();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabel1 = new UltraLabel();
            this.ugParameters = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsParameters = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.uteObject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ubRefreshParameters = new UltraButton();
            this.ultraLabel2 = new UltraLabel();
            this.uteObjectId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceModal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteObjectId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceModal)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(400, 400);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ugParameters, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.uteObject, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubRefreshParameters, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uteObjectId, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uceModal, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 400);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // ultraLabel1
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance14;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(125, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Наименование отчета:";
            // 
            // ugParameters
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ugParameters, 3);
            this.ugParameters.DataMember = "Table1";
            this.ugParameters.DataSource = this.dsParameters;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugParameters.DisplayLayout.Appearance = appearance15;
            this.ugParameters.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 64;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn2.Width = 102;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Width = 101;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 106;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.ugParameters.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugParameters.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugParameters.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.ugParameters.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugParameters.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.ugParameters.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugParameters.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.ugParameters.DisplayLayout.MaxColScrollRegions = 1;
            this.ugParameters.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugParameters.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugParameters.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.ugParameters.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugParameters.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugParameters.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugParameters.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.ugParameters.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugParameters.DisplayLayout.Override.CellAppearance = appearance22;
            this.ugParameters.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugParameters.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.ugParameters.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.ugParameters.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.ugParameters.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugParameters.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.ugParameters.DisplayLayout.Override.RowAppearance = appearance25;
            this.ugParameters.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ugParameters.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugParameters.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.ugParameters.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugParameters.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugParameters.Location = new System.Drawing.Point(3, 83);
            this.ugParameters.Name = "ugParameters";
            this.ugParameters.Size = new System.Drawing.Size(394, 314);
            this.ugParameters.TabIndex = 5;
            this.ugParameters.ClickCellButton += new CellEventHandler(this.ugParameters_ClickCellButton);
            // 
            // dsParameters
            // 
            this.dsParameters.DataSetName = "NewDataSet";
            this.dsParameters.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Имя";
            this.dataColumn1.ColumnName = "name";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Значение";
            this.dataColumn2.ColumnName = "value";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Игнор.";
            this.dataColumn3.ColumnName = "skip";
            this.dataColumn3.DataType = typeof(bool);
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Разбл.";
            this.dataColumn4.ColumnName = "unblock";
            this.dataColumn4.DataType = typeof(bool);
            // 
            // uteObject
            // 
            editorButton2.Text = "...";
            this.uteObject.ButtonsRight.Add(editorButton2);
            this.tableLayoutPanel1.SetColumnSpan(this.uteObject, 2);
            this.uteObject.Location = new System.Drawing.Point(139, 3);
            this.uteObject.Name = "uteObject";
            this.uteObject.ReadOnly = true;
            this.uteObject.Size = new System.Drawing.Size(212, 21);
            this.uteObject.TabIndex = 0;
            this.uteObject.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteObject_EditorButtonClick);
            // 
            // ubRefreshParameters
            // 
            this.ubRefreshParameters.AutoSize = true;
            this.ubRefreshParameters.Location = new System.Drawing.Point(245, 30);
            this.ubRefreshParameters.Name = "ubRefreshParameters";
            this.ubRefreshParameters.Size = new System.Drawing.Size(126, 24);
            this.ubRefreshParameters.TabIndex = 4;
            this.ubRefreshParameters.Text = "Получить параметры";
            this.ubRefreshParameters.Click += new System.EventHandler(this.ubRefreshParameters_Click);
            // 
            // ultraLabel2
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance27;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 30);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(130, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Идентификатор отчета:";
            // 
            // uteObjectId
            // 
            this.uteObjectId.Location = new System.Drawing.Point(139, 30);
            this.uteObjectId.Name = "uteObjectId";
            this.uteObjectId.ReadOnly = true;
            this.uteObjectId.Size = new System.Drawing.Size(100, 21);
            this.uteObjectId.TabIndex = 3;
            // 
            // uceModal
            // 
            this.uceModal.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.uceModal, 3);
            this.uceModal.Location = new System.Drawing.Point(3, 60);
            this.uceModal.Name = "uceModal";
            this.uceModal.Size = new System.Drawing.Size(184, 17);
            this.uceModal.TabIndex = 6;
            this.uceModal.Text = "Отобразить в модальном окне";
            // 
            // OpenReportActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "OpenReportActionControl";
            this.Size = new System.Drawing.Size(400, 400);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteObjectId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceModal)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
