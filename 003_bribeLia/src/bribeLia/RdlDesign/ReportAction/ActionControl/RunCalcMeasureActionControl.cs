/*
 * Provides the editing panel for a report action that runs a calculated measure. The ActionObject
 * setter must run before Initialize, which copies the object's name, id and drill parameters into
 * the name and id boxes and the parameter editor. The name box's button opens the navigator dialog
 * to pick a measure. Reading ActionObject writes the editor's values back as drill parameters.
 */
using System.ComponentModel;
using System.Windows.Forms;

using bribeLia.RdlDesign.ReportAction.ActionObject;
using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin;

namespace bribeLia.RdlDesign.ReportAction.ActionControl
{
    public class RunCalcMeasureActionControl : BaseActionControl
    {
        private IContainer components;
        private CalcMeasureParameterCtl calcMeasureParameterCtl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCalcName;
        /// <summary>
        /// Read-only; it changes only through Initialize or the navigator pick.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCalcId;

        public override BaseActionObject ActionObject
        {
            get
            {
                // Each read rebuilds the parameters from the editor's current state, changing the
                // shared action object as a side effect.
                actionObject.Parameters.Clear();

                CalcMeasureParameter calcMeasureParameter = calcMeasureParameterCtl1.CalcParameter;

                actionObject.Parameters = RDL.DrillParameter.ConvertCalcToDrill(calcMeasureParameter);
                return actionObject;
            }
            set
            {
                actionObject = value;
            }
        }

        public RunCalcMeasureActionControl()
        {
            InitializeComponent();

            CommonUtilsWin.SetApplicationFont(this, true);

            navigatorFormTitle = "Расчетные показатели";
            actionObjectType = DwhActionObject.RunCalcMeasure;
        }

        public override void Initialize(DesignXmlDraw _dxDraw, string _dsName)
        {
            dxDraw = _dxDraw;
            DsName = _dsName;

            uteCalcName.Text = actionObject.ObjectName;
            uteCalcId.Text = actionObject.ObjectId.ToString();

            // This is the reverse of the getter's conversion, so stored parameters reappear in the
            // editor.
            CalcMeasureParameter calcMeasureParameter = RDL.DrillParameter.ConvertDrillToCalc(actionObject.Parameters);
            calcMeasureParameterCtl1.CalcParameter = calcMeasureParameter;
        }

        private void uteCalcName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Cancelling the dialog, or confirming with nothing selected, keeps the previous
            // measure.
            if (NavigatorForm.ShowDialog() == DialogResult.Cancel) return;

            if (NavigatorForm.SelectedObjects.Count == 0) return;

            // With several selections, only the first is used.
            TreePoint tp = NavigatorForm.SelectedObjects[0];

            uteCalcName.Text = tp.Name;
            uteCalcId.Text = tp.Id.ToString();

            actionObject.ObjectName = tp.Name;
            actionObject.ObjectId = tp.Id;
            // The tree point's value is kept in Tag alongside its name and id.
            actionObject.Tag = tp.Value;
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
        /// Layout: the name and id table is docked on top, and the parameter editor fills the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            var calcMeasureParameter = new CalcMeasureParameter();
            var editorButton = new Infragistics.Win.UltraWinEditors.EditorButton();

            calcMeasureParameterCtl1 = new CalcMeasureParameterCtl();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            uteCalcName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            uteCalcId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(uteCalcName)).BeginInit();
            ((ISupportInitialize)(uteCalcId)).BeginInit();
            SuspendLayout();
            //
            // calcMeasureParameterCtl1
            //
            calcMeasureParameterCtl1.CalcParameter = calcMeasureParameter;
            calcMeasureParameterCtl1.Dock = System.Windows.Forms.DockStyle.Fill;
            calcMeasureParameterCtl1.DsName = null;
            calcMeasureParameterCtl1.DxDraw = null;
            calcMeasureParameterCtl1.Location = new System.Drawing.Point(0, 53);
            calcMeasureParameterCtl1.Name = "calcMeasureParameterCtl1";
            calcMeasureParameterCtl1.Size = new System.Drawing.Size(400, 347);
            calcMeasureParameterCtl1.TabIndex = 0;
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(ultraLabel1, 0, 0);
            tableLayoutPanel1.Controls.Add(ultraLabel2, 0, 1);
            tableLayoutPanel1.Controls.Add(uteCalcName, 1, 0);
            tableLayoutPanel1.Controls.Add(uteCalcId, 1, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(400, 53);
            tableLayoutPanel1.TabIndex = 1;
            //
            // ultraLabel1
            //
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new System.Drawing.Point(3, 3);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(124, 14);
            ultraLabel1.TabIndex = 0;
            ultraLabel1.Text = "Имя расч. показателя.";
            //
            // ultraLabel2
            //
            ultraLabel2.AutoSize = true;
            ultraLabel2.Location = new System.Drawing.Point(3, 30);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(116, 14);
            ultraLabel2.TabIndex = 1;
            ultraLabel2.Text = "Ид. расч. показателя";
            //
            // uteCalcName
            //
            editorButton.Text = "...";
            uteCalcName.ButtonsRight.Add(editorButton);
            uteCalcName.Location = new System.Drawing.Point(133, 3);
            uteCalcName.Name = "uteCalcName";
            uteCalcName.Size = new System.Drawing.Size(200, 21);
            uteCalcName.TabIndex = 2;
            uteCalcName.EditorButtonClick += uteCalcName_EditorButtonClick;
            //
            // uteCalcId
            //
            uteCalcId.Location = new System.Drawing.Point(133, 30);
            uteCalcId.Name = "uteCalcId";
            uteCalcId.ReadOnly = true;
            uteCalcId.Size = new System.Drawing.Size(100, 21);
            uteCalcId.TabIndex = 3;
            //
            // RunCalcMeasureActionControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(calcMeasureParameterCtl1);
            Controls.Add(tableLayoutPanel1);
            Name = "RunCalcMeasureActionControl";
            Size = new System.Drawing.Size(400, 400);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(uteCalcName)).EndInit();
            ((ISupportInitialize)(uteCalcId)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
