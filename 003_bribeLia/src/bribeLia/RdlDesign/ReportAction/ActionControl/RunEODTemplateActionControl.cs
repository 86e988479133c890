/*
 * Edits a "run EOD template" action: the user picks a template in the navigator dialog, two
 * checkboxes set run flags, and a grid lists each parameter of each template query with an
 * expression value. Initialize copies the action object into the controls and fills the grid
 * through RefreshParameters, then restores saved values by matching names. The ActionObject getter
 * rebuilds the parameter list from the controls on every read. The saved list keeps a fixed
 * layout: the protocol flag at index 0, the ask-path flag at index 1, then one entry per non-empty
 * grid value.
 */
namespace bribeLia.RdlDesign.ReportAction.ActionControl {
    using System.Data;
    using System.Linq;
    using Infragistics.Win.UltraWinEditors;
    using bribeLia.RDL;
    using Keysystems.DWH2.ReportingHelper;
    using ReportingHelperWin = Keysystems.DWH2.ReportingHelperWin;
    using System.Windows.Forms;
    using ActionObject;

    /// <summary>
    /// Контрол для конфигурирования действия "запустить шаблон ЭОД"
    /// </summary>
    public class RunEODTemplateActionControl : BaseActionControl {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCalcName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCalcId;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceNotShowProtocol;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugParameters;
        /// <summary>
        /// Backs the grid through its single table Table1. Per RefreshParameters, column "query"
        /// holds a query's full name and column "id" its short name.
        /// </summary>
        private System.Data.DataSet dsParameters;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAskPath;
        
        /// <summary>
        /// Объект, представляющий действие "запустить шаблон ЭОД"
        /// </summary>
        public override BaseActionObject ActionObject {
            get {
                // Clearing first means each read replaces the list wholesale. Grid rows with empty
                // values are dropped, so they come back blank after Initialize.
                actionObject.Parameters.Clear();
                // Checked.ToString() yields "True" or "False", which bool.TryParse in Initialize
                // reads back, since that parse ignores case.
                actionObject.Parameters.Add(new DrillParameter("Не показывать протокол", uceNotShowProtocol.Checked.ToString(), "false", "false"));
                actionObject.Parameters.Add(new DrillParameter("Запрашивать путь", uceAskPath.Checked.ToString(), "false", "false"));
                foreach (DataRow row in dsParameters.Tables[0].Rows) {
                    var value = row["value"].ToString();
                    if (!string.IsNullOrEmpty(value)) {
                        // The name is the query short name, the separator, then the parameter
                        // name. For example, short name Q1 and parameter date give Q1, separator,
                        // date. Initialize matches rows by the same string.
                        actionObject.Parameters.Add(new DrillParameter(row["id"] + ReportingSystemParameters.ReportParametersSeparator + row["param"], value, "false", "false"));
                    }
                }

                return actionObject;
            }
            set { actionObject = value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public RunEODTemplateActionControl() {
            InitializeComponent();
            ReportingHelperWin.CommonUtilsWin.SetApplicationFont(this, true);
            navigatorFormTitle = "Шаблоны ЭОД";
            actionObjectType = DwhActionObject.EodTemplate;
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        /// <param name="_dxDraw">Объект рисования XML</param>
        /// <param name="_dsName">Имя общего источника данных</param>
        public override void Initialize(DesignXmlDraw _dxDraw, string _dsName) {
            dxDraw = _dxDraw;
            DsName = _dsName;
            // Reads actionObject, so the setter must have been called before Initialize.
            uteCalcName.Text = actionObject.ObjectName;
            uteCalcId.Text = actionObject.ObjectId.ToString();

            if (actionObject.Parameters == null) {
                actionObject.Parameters = new System.Collections.Generic.List<DrillParameter>();
            }
            // A fresh list gets the protocol flag at index 0, so the fixed-index reads below have
            // entries.
            if (actionObject.Parameters.Count == 0) {
                actionObject.Parameters.Add(new DrillParameter("Не показывать протокол", "false", "false", "false"));
            }
            // On an older list without this flag, it is inserted at position 1, where the
            // ActionObject getter writes it and where it is read below.
            if (!actionObject.Parameters.Any(p => p.ParameterName == "Запрашивать путь")) {
                actionObject.Parameters.Insert(1, new DrillParameter("Запрашивать путь", "false", "false", "false"));
            }

            var flag = false;
            // TryParse writes false on text it cannot parse, so an unreadable value leaves the box
            // unchecked.
            bool.TryParse(actionObject.Parameters[0].ParameterValue, out flag);
            uceNotShowProtocol.Checked = flag;

            flag = false;
            bool.TryParse(actionObject.Parameters[1].ParameterValue, out flag);
            uceAskPath.Checked = flag;

            // Clears the grid and loads blank rows. This must come before the loop below, or it
            // would wipe the restored values.
            RefreshParameters(actionObject.ObjectId);

            

            if (actionObject.Parameters.Count > 1) {
                var rows = dsParameters.Tables[0].Rows.Cast<DataRow>();
                // Entries with no row of the same composite name, such as those from queries the
                // template no longer has, are skipped.
                for (var i = 1; i < actionObject.Parameters.Count; i++) {

                    var runEodTemplateParameter = actionObject.Parameters[i];

                    var row = rows.FirstOrDefault(r => r["id"] + ReportingSystemParameters.ReportParametersSeparator + r["param"] == runEodTemplateParameter.ParameterName);

                    if (row != null) {
                        row["value"] = runEodTemplateParameter.ParameterValue;
                    }
                }
            }
        }

        // выбор шаблона ЭОД
        private void uteCalcName_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            // Cancel or an empty selection leaves the name, id and grid unchanged.
            if (NavigatorForm.ShowDialog() == DialogResult.Cancel || NavigatorForm.SelectedObjects.Count == 0) { return; }

            // Only the first selected node is used.
            var node = NavigatorForm.SelectedObjects[0];
            uteCalcName.Text = node.Name;
            uteCalcId.Text = node.Id.ToString();
            actionObject.ObjectName = node.Name;
            actionObject.ObjectId = node.Id;
            actionObject.Tag = node.Value;
            
            // обновление  запросов и параметров
            RefreshParameters(node.Id);
        }

        /// <summary>
        /// Обновление списка параметров и запросов
        /// </summary>
        /// <param name="eodId"></param>
        private void RefreshParameters(int eodId) {
            // Clears rows in all tables, so values entered for the previous template are
            // discarded.
            dsParameters.Clear();
            // Without a loader delegate the grid simply stays empty.
            if (dxDraw.LoadEodTemplateQueries != null) {
                var queries = dxDraw.LoadEodTemplateQueries(eodId);
                foreach (RdlQueryInfo query in queries) {
                    foreach (RdlParameterInfo parameter in query.parameters) {
                        // Arguments follow the column order query, param, label, type, value, id.
                        // The value starts as an empty string and the id gets the short name.
                        dsParameters.Tables[0].Rows.Add(query.fullName, parameter.paramName, parameter.paramCaption, parameter.paramType, "", query.shortName);
                    }
                }

                ugParameters.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows, Infragistics.Win.UltraWinGrid.AutoResizeColumnWidthOptions.All);
            }
            
        }

        // Клик по кнопке ячейки таблицы параметров запросов
        private void ugParameters_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e) {
            // Grid updates are disabled, so this dialog is the only way a value changes. Cancel
            // keeps the old value.
            ExprEditor.Expression = e.Cell.Value.ToString();
            if (ExprEditor.ShowDialog() == DialogResult.Cancel) {
                return;
            }

            e.Cell.Value = ExprEditor.Expression;
        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing">Освобождать управляемые ресурсы</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid band's columns bind by name to the Table1 columns. Only the value column uses
        /// the Edit click action with a cell button, and that button raises ClickCellButton.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Table1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("query");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("param");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("label");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("value");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunEODTemplateActionControl));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id");
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uteCalcName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteCalcId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceNotShowProtocol = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugParameters = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsParameters = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.uceAskPath = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteCalcName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCalcId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceNotShowProtocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAskPath)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uteCalcName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.uteCalcId, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uceNotShowProtocol, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ugParameters, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.uceAskPath, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 400);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(106, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Имя шаблона ЭОД";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 30);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(101, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Ид. шаблона ЭОД";
            // 
            // uteCalcName
            // 
            editorButton1.Text = "...";
            this.uteCalcName.ButtonsRight.Add(editorButton1);
            this.uteCalcName.Location = new System.Drawing.Point(115, 3);
            this.uteCalcName.Name = "uteCalcName";
            this.uteCalcName.Size = new System.Drawing.Size(252, 21);
            this.uteCalcName.TabIndex = 2;
            this.uteCalcName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteCalcName_EditorButtonClick);
            // 
            // uteCalcId
            // 
            this.uteCalcId.Location = new System.Drawing.Point(115, 30);
            this.uteCalcId.Name = "uteCalcId";
            this.uteCalcId.ReadOnly = true;
            this.uteCalcId.Size = new System.Drawing.Size(100, 21);
            this.uteCalcId.TabIndex = 3;
            // 
            // uceNotShowProtocol
            // 
            this.uceNotShowProtocol.AutoSize = true;
            this.uceNotShowProtocol.Location = new System.Drawing.Point(115, 56);
            this.uceNotShowProtocol.Name = "uceNotShowProtocol";
            this.uceNotShowProtocol.Size = new System.Drawing.Size(152, 17);
            this.uceNotShowProtocol.TabIndex = 5;
            this.uceNotShowProtocol.Text = "Не показывать протокол";
            // 
            // ugParameters
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ugParameters, 2);
            this.ugParameters.DataMember = "Table1";
            this.ugParameters.DataSource = this.dsParameters;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Never;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 69;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Width = 71;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Width = 71;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 71;
            ultraGridColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance1.Image = resources.GetObject("appearance1.Image");
            ultraGridColumn5.CellButtonAppearance = appearance1;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn5.Width = 71;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.ugParameters.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugParameters.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugParameters.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugParameters.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugParameters.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugParameters.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugParameters.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugParameters.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.ugParameters.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.ugParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugParameters.Location = new System.Drawing.Point(3, 102);
            this.ugParameters.Name = "ugParameters";
            this.ugParameters.Size = new System.Drawing.Size(394, 295);
            this.ugParameters.TabIndex = 6;
            this.ugParameters.Text = "Параметры запросов шаблона  ЭОД";
            this.ugParameters.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugParameters_ClickCellButton);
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
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Запрос";
            this.dataColumn1.ColumnName = "query";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Параметр";
            this.dataColumn2.ColumnName = "param";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Метка";
            this.dataColumn3.ColumnName = "label";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Тип";
            this.dataColumn4.ColumnName = "type";
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Значение";
            this.dataColumn5.ColumnName = "value";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Ид";
            this.dataColumn6.ColumnName = "id";
            // 
            // uceAskPath
            // 
            this.uceAskPath.AutoSize = true;
            this.uceAskPath.Location = new System.Drawing.Point(115, 79);
            this.uceAskPath.Name = "uceAskPath";
            this.uceAskPath.Size = new System.Drawing.Size(118, 17);
            this.uceAskPath.TabIndex = 7;
            this.uceAskPath.Text = "Запрашивать путь";
            // 
            // RunEODTemplateActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RunEODTemplateActionControl";
            this.Size = new System.Drawing.Size(400, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteCalcName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCalcId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceNotShowProtocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAskPath)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
