/*
 * Three WinForms controls edit drill-through actions in the report designer. The first two each
 * show one multiline text field, and its text becomes the only DrillParameter of their action
 * object. An editor button opens the inherited expression editor to replace that text. The third
 * control lets the user pick a document through the inherited navigator form, shows the document's
 * name and id, and passes the action's parameters to a SchemaFilterControl loaded with that
 * document's schema tree. In each control, Initialize creates any missing action object, parameter
 * list or placeholder parameter, so the getter and button handlers can rely on them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin;
using bribeLia.RdlDesign.ReportAction.ActionObject;
using bribeLia.RdlDesign.ReportAction.Common.SchemaFilter;
using bribeLia.RDL;

namespace bribeLia.RdlDesign.ReportAction.ActionControl
{
    /// <summary>
    /// Визуальное отображение действия типа "Открыть справочник"
    /// </summary>
    public class OpenDictionaryItemsListActionControl : BaseActionControl
    {
        /// <summary>
        /// InitializeComponent never creates this container, so Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel ultraLabel1;
        /// <summary>
        /// The getter reads this editor's text as the parameter value, so whatever the editor shows
        /// is what gets saved.
        /// </summary>
        private UltraTextEditor ultraTextEditor1;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Each read rebuilds the parameter list from the editor, which drops every earlier entry.
        /// For example, a list of two parameters becomes a single "Код справочника" entry holding
        /// the current text. The setter only stores the reference, and the editor is not refreshed
        /// until Initialize runs.
        /// </summary>
        public override BaseActionObject ActionObject
        {
            get
            {
                actionObject.Parameters.Clear();
                actionObject.Parameters.Add(new DrillParameter("Код справочника", ultraTextEditor1.Text, "false", "false"));
                return actionObject;
            }
            set
            {
                actionObject = value;
            }
        }

        public OpenDictionaryItemsListActionControl()
            : base()
        {
            InitializeComponent();
            CommonUtilsWin.SetApplicationFont(this, true);
            // ButtonsRight[0] exists only after InitializeComponent has added editorButton1, so
            // the image must be set after that call.
            ultraTextEditor1.ButtonsRight[0].Appearance.Image = ReportingResourcesHelper.GetImageFromCoreResources("function");
        }

        /// <summary>
        /// Fills in a missing object, list or first parameter, so Parameters[0] is always present
        /// for the button handler.
        /// </summary>
        public override void Initialize(DesignXmlDraw _dxDraw, string _dsName)
        {
            dxDraw = _dxDraw;
            DsName = _dsName;
            if (actionObject == null)
            {
                actionObject = new OpenDictionaryItemsListActionObject();
            }
            if(actionObject.Parameters==null)
            {
                actionObject.Parameters = new List<DrillParameter>();
            }
            if (actionObject.Parameters.Count == 0)
            {
                actionObject.Parameters.Add(new DrillParameter("Код справочника", "", "false", "false"));
            }
            if (actionObject.Parameters[0] != null)
            {
                // An empty saved value leaves the editor's current text as it is and does not
                // clear it.
                if (!String.IsNullOrEmpty(actionObject.Parameters[0].ParameterValue))
                {
                    ultraTextEditor1.Text = actionObject.Parameters[0].ParameterValue;
                }
            }
        }

        /// <summary>
        /// Seeds the expression editor with the current text. On Cancel, both the editor and the
        /// parameter stay unchanged.
        /// </summary>
        private void ultraTextEditor1_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ExprEditor.Expression = ultraTextEditor1.Text;
            if (ExprEditor.ShowDialog() == DialogResult.Cancel) return;
            ultraTextEditor1.Text = ExprEditor.Expression;
            // The getter replaces this parameter on its next read, so the editor text is the value
            // that persists.
            actionObject.Parameters[0].ParameterValue = ExprEditor.Expression;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the label in row 0 and the editor in row 1, and leaves row 2 as an empty 20-pixel
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            EditorButton editorButton1 = new EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ultraLabel1 = new UltraLabel();
            this.ultraTextEditor1 = new UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this.ultraGroupBox1.Dock = DockStyle.Fill;
            this.ultraGroupBox1.Location = new Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(400, 400);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraTextEditor1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(400, 400);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = Color.Transparent;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(98, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Код справочника:";
            // 
            // ultraTextEditor1
            // 
            appearance2.ImageHAlign = HAlign.Center;
            appearance2.ImageVAlign = VAlign.Middle;
            editorButton1.Appearance = appearance2;
            editorButton1.Text = "";
            this.ultraTextEditor1.ButtonsRight.Add(editorButton1);
            this.ultraTextEditor1.Dock = DockStyle.Fill;
            this.ultraTextEditor1.Location = new Point(3, 23);
            this.ultraTextEditor1.Multiline = true;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new Size(394, 105);
            this.ultraTextEditor1.TabIndex = 0;
            this.ultraTextEditor1.EditorButtonClick += new EditorButtonEventHandler(this.ultraTextEditor1_EditorButtonClick);
            // 
            // OpenDictionaryItemsListActionControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "OpenDictionaryItemsListActionControl";
            this.Size = new Size(400, 400);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Визуальное отображение действия типа "Открыть реестр документов"
    /// </summary>
    public class OpenDocumentItemsListActionControl : BaseActionControl
    {
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel ultraLabel1;
        private UltraTextEditor ultraTextEditor1;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Follows the same rebuild-on-read pattern as the dictionary control, but names the single
        /// parameter "Код документа".
        /// </summary>
        public override BaseActionObject ActionObject
        {
            get
            {
                actionObject.Parameters.Clear();
                actionObject.Parameters.Add(new DrillParameter("Код документа", ultraTextEditor1.Text, "false", "false"));
                return actionObject;
            }
            set
            {
                actionObject = value;
            }
        }

        public OpenDocumentItemsListActionControl()
            : base()
        {
            InitializeComponent();
            CommonUtilsWin.SetApplicationFont(this, true);
            // This assignment must come after InitializeComponent, because the button it targets
            // is created there.
            ultraTextEditor1.ButtonsRight[0].Appearance.Image = ReportingResourcesHelper.GetImageFromCoreResources("function");
        }

        /// <summary>
        /// Uses the same normalization as the dictionary control, so Parameters[0] exists before
        /// the button handler touches it.
        /// </summary>
        public override void Initialize(DesignXmlDraw _dxDraw, string _dsName)
        {
            dxDraw = _dxDraw;
            DsName = _dsName;
            if (actionObject == null)
            {
                actionObject = new OpenDocumentItemsListActionObject();
            }

            if (actionObject.Parameters == null)
            {
                actionObject.Parameters = new List<DrillParameter>();
            }

            if (actionObject.Parameters.Count == 0)
            {
                actionObject.Parameters.Add(new DrillParameter("Код документа", "", "false", "false"));
            }

            if (actionObject.Parameters[0] != null)
            {
                if (!String.IsNullOrEmpty(actionObject.Parameters[0].ParameterValue))
                {
                    ultraTextEditor1.Text = actionObject.Parameters[0].ParameterValue;
                }
            }
        }

        /// <summary>
        /// Cancel returns early. Otherwise the chosen expression goes to both the editor and the
        /// first parameter.
        /// </summary>
        private void ultraTextEditor1_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ExprEditor.Expression = ultraTextEditor1.Text;
            if (ExprEditor.ShowDialog() == DialogResult.Cancel) return;
            ultraTextEditor1.Text = ExprEditor.Expression;
            actionObject.Parameters[0].ParameterValue = ExprEditor.Expression;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            EditorButton editorButton1 = new EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ultraLabel1 = new UltraLabel();
            this.ultraTextEditor1 = new UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this.ultraGroupBox1.Dock = DockStyle.Fill;
            this.ultraGroupBox1.Location = new Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(400, 400);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraTextEditor1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(400, 400);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = Color.Transparent;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(98, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Код документа:";
            // 
            // ultraTextEditor1
            // 
            appearance2.ImageHAlign = HAlign.Center;
            appearance2.ImageVAlign = VAlign.Middle;
            editorButton1.Appearance = appearance2;
            editorButton1.Text = "";
            this.ultraTextEditor1.ButtonsRight.Add(editorButton1);
            this.ultraTextEditor1.Dock = DockStyle.Fill;
            this.ultraTextEditor1.Location = new Point(3, 23);
            this.ultraTextEditor1.Multiline = true;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new Size(394, 105);
            this.ultraTextEditor1.TabIndex = 0;
            this.ultraTextEditor1.EditorButtonClick += new EditorButtonEventHandler(this.ultraTextEditor1_EditorButtonClick);
            // 
            // OpenDocumentItemsListActionControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "OpenDictionaryItemsListActionControl";
            this.Size = new Size(400, 400);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Визуальное отображение действия типа "Открыть документ"
    /// </summary>
    public class OpenDocumentActionControl : BaseActionControl
    {
        /// <summary>
        /// Dispose frees this container only when it is non-null, and InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBox1;
        private UltraTextEditor uteObjectId;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraTextEditor uteObject;
        private UltraLabel ultraLabel3;
        /// <summary>
        /// After Initialize, this control holds the parameter list, and the getter takes its
        /// DrillParameters as the action's parameters.
        /// </summary>
        private SchemaFilterControl schemaDocument;
        private TableLayoutPanel tableLayoutPanel1;
        // The schema the filter tree is loaded with; the dictionary-item controls set Dictionary.
        protected ActionObjectSchema schema = ActionObjectSchema.Document;

        /// <summary>
        /// Объект действия
        /// </summary>
        public override BaseActionObject ActionObject
        {
            // Replaces the action's list with the filter control's list as it stands, instead of
            // building entries from text fields.
            get
            {
                actionObject.Parameters = schemaDocument.DrillParameters;
                
                return actionObject;
            }
            set
            {
                actionObject = value;
            }
        }

        public OpenDocumentActionControl() : base()
        {
            InitializeComponent();
            CommonUtilsWin.SetApplicationFont(this, true);

            navigatorFormTitle = "Документы";
            // Sets inherited state for the document variant before any use of NavigatorForm.
            actionObjectType = DwhActionObject.Document;
        }

        public override void Initialize(DesignXmlDraw _dxDraw, string _dsName)
        {
            dxDraw = _dxDraw;
            DsName = _dsName;

            if (actionObject == null)
            {
                actionObject = new OpenDocumentActionObject();
            }
            if (actionObject.Parameters == null)
            {
                actionObject.Parameters = new List<DrillParameter>();
            }

            // The schema tree is fetched through a delegate on dxDraw for the current ObjectId. It
            // is built before the filter control is initialized with the saved parameters, so that
            // existing filters show against it.
            SchemaFilterTree filterObjects = dxDraw.getSchemaTree.Invoke(actionObject.ObjectId, schema, true);
            schemaDocument.Initialize(dxDraw, DsName, actionObject.Parameters, filterObjects, false, false);

            uteObject.Text = actionObject.ObjectName;
            // Both editors are read-only and are filled from the action object, so they change
            // only here and in the picker handler.
            uteObjectId.Text = actionObject.ObjectId.ToString();
        }

        private void uteObject_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Returns when the dialog is cancelled or nothing is selected, and otherwise uses only
            // the first selected item.
            if (NavigatorForm.ShowDialog() == DialogResult.Cancel || NavigatorForm.SelectedObjects.Count == 0) return;
            TreePoint point = NavigatorForm.SelectedObjects[0];
            uteObject.Text = point.Name;
            uteObjectId.Text = point.Id.ToString();

            actionObject.ObjectName = point.Name;
            actionObject.ObjectId = point.Id;
            // Name, id and the point's value all come from the same selected item, so they stay
            // consistent with each other.
            actionObject.Tag = point.Value;

            // Reloads the filter tree for the newly chosen document and passes along the parameter
            // list as it stands.
            SchemaFilterTree filterObjects = dxDraw.getSchemaTree.Invoke(actionObject.ObjectId, schema, true);
            schemaDocument.Initialize(dxDraw, DsName, actionObject.Parameters, filterObjects, false, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two columns, with name and id side by side in rows 0 and 1. The filter control
        /// spans both columns in row 3.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            EditorButton editorButton1 = new EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.schemaDocument = new SchemaFilterControl();
            this.ultraLabel1 = new UltraLabel();
            this.uteObject = new UltraTextEditor();
            this.ultraLabel3 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.uteObjectId = new UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteObjectId)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this.ultraGroupBox1.Dock = DockStyle.Fill;
            this.ultraGroupBox1.Location = new Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(400, 400);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.schemaDocument, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uteObject, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.uteObjectId, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(400, 400);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // schemaDocument
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.schemaDocument, 2);
            this.schemaDocument.Dock = DockStyle.Fill;
            this.schemaDocument.Location = new Point(3, 70);
            this.schemaDocument.Name = "schemaDocument";
            this.schemaDocument.Size = new Size(394, 327);
            this.schemaDocument.TabIndex = 8;
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = Color.Transparent;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(146, 14);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "Наименование документа:";
            // 
            // uteObject
            // 
            editorButton1.Text = "...";
            this.uteObject.ButtonsRight.Add(editorButton1);
            this.uteObject.Dock = DockStyle.Fill;
            this.uteObject.Location = new Point(3, 23);
            this.uteObject.Name = "uteObject";
            this.uteObject.ReadOnly = true;
            this.uteObject.Size = new Size(184, 21);
            this.uteObject.TabIndex = 4;
            this.uteObject.EditorButtonClick += new EditorButtonEventHandler(this.uteObject_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            appearance2.BackColor = Color.Transparent;
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new Point(3, 50);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(122, 14);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "Фильтр по атрибутам:";
            // 
            // ultraLabel2
            // 
            appearance3.BackColor = Color.Transparent;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new Point(193, 3);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(151, 14);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Идентификатор документа:";
            // 
            // uteObjectId
            // 
            this.uteObjectId.Location = new Point(193, 23);
            this.uteObjectId.Name = "uteObjectId";
            this.uteObjectId.ReadOnly = true;
            this.uteObjectId.Size = new Size(100, 21);
            this.uteObjectId.TabIndex = 7;
            // 
            // OpenDocumentActionControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "OpenDocumentActionControl";
            this.Size = new Size(400, 400);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteObjectId)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
