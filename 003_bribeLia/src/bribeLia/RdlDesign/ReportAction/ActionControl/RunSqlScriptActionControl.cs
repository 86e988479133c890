/*
 * Edits a SQL-script action as a two-column form: captioned editors with optional flags beside
 * them, plus two report flags at the end. Initialize copies every field of the action object into
 * the editors, and each read of ActionObject copies them all back. The object therefore holds the
 * latest edits whenever it is read. The script editor's button opens the base class's shared
 * expression editor. ActionObject must hold a RunSqlScriptActionObject and be set before
 * Initialize, or the casts throw.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin;
using bribeLia.RdlDesign.ReportAction.ActionObject;

namespace bribeLia.RdlDesign.ReportAction.ActionControl
{
    /// <summary>
    /// Визуальное отображение действия типа "Выполнить SQL скрипт": the script (typed or made in the
    /// expression editor), the question asked before it, the messages shown while and after it runs,
    /// and its flags, read and written through the action object's properties.
    /// </summary>
    public class RunSqlScriptActionControl : BaseActionControl
    {
        private readonly TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly UltraTextEditor uteScript = new UltraTextEditor { Multiline = true, Height = 105 };
        private readonly UltraTextEditor uteRunQuestion = new UltraTextEditor();
        private readonly UltraTextEditor uteEndMessage = new UltraTextEditor();
        private readonly UltraTextEditor uteProcessMessage = new UltraTextEditor();
        private readonly UltraTextEditor uteErrorMessage = new UltraTextEditor();
        private readonly UltraCheckEditor uceRunQuestionOmit = new UltraCheckEditor { Text = "Не спрашивать", AutoSize = true };
        private readonly UltraCheckEditor uceEndMessageOmit = new UltraCheckEditor { Text = "Не выводить", AutoSize = true };
        private readonly UltraCheckEditor uceRefreshReport = new UltraCheckEditor { Text = "Обновить отчет", AutoSize = true };
        private readonly UltraCheckEditor uceShowProto = new UltraCheckEditor { Text = "Вывести протокол", AutoSize = true };

        public RunSqlScriptActionControl()
        {
            // Column 0 takes all spare width for the editors; column 1, with a default style,
            // sizes to its flag check boxes.
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            // Five calls of two grid rows each leave RowCount at 10, so the two report flags below
            // go to rows 10 and 11 of column 0.
            AddRow("SQL скрипт:", uteScript, null);
            AddRow("Вопрос перед выполнением:", uteRunQuestion, uceRunQuestionOmit);
            AddRow("Сообщение о завершении:", uteEndMessage, uceEndMessageOmit);
            AddRow("Сообщение во время выполнения:", uteProcessMessage, null);
            AddRow("Сообщение об ошибке:", uteErrorMessage, null);
            tableLayoutPanel1.Controls.Add(uceRefreshReport, 0, tableLayoutPanel1.RowCount);
            tableLayoutPanel1.Controls.Add(uceShowProto, 0, tableLayoutPanel1.RowCount + 1);
            uteScript.ButtonsRight.Add(new EditorButton());
            uteScript.EditorButtonClick += uteScript_EditorButtonClick;
            Controls.Add(tableLayoutPanel1);
            Size = new Size(400, 400);
            CommonUtilsWin.SetApplicationFont(this, true);
            // The image goes on the one button added above, after it has joined the editor.
            uteScript.ButtonsRight[0].Appearance.Image = ReportingResourcesHelper.GetImageFromCoreResources("function");
        }

        public override BaseActionObject ActionObject
        {
            get
            {
                // Every read overwrites all nine fields from the editors, so changes made to the
                // object outside this control are replaced on the next read.
                RunSqlScriptActionObject sql = (RunSqlScriptActionObject)actionObject;
                sql.SqlScript = uteScript.Text;
                sql.SqlScriptRunQuestion = uteRunQuestion.Text;
                sql.SqlScriptRunQuestionOmit = uceRunQuestionOmit.Checked;
                sql.SqlScriptEndMessage = uteEndMessage.Text;
                sql.SqlScriptEndMessageOmit = uceEndMessageOmit.Checked;
                sql.SqlScriptProcessMessage = uteProcessMessage.Text;
                sql.SqlScriptErrorMessage = uteErrorMessage.Text;
                sql.RefreshReport = uceRefreshReport.Checked;
                sql.ShowProto = uceShowProto.Checked;
                return actionObject;
            }
            set { actionObject = value; }
        }

        public override void Initialize(DesignXmlDraw _dxDraw, string _dsName)
        {
            base.Initialize(_dxDraw, _dsName);
            // The reverse of the getter, field for field; it needs actionObject already set to
            // this type.
            RunSqlScriptActionObject sql = (RunSqlScriptActionObject)actionObject;
            uteScript.Text = sql.SqlScript;
            uteRunQuestion.Text = sql.SqlScriptRunQuestion;
            uceRunQuestionOmit.Checked = sql.SqlScriptRunQuestionOmit;
            uteEndMessage.Text = sql.SqlScriptEndMessage;
            uceEndMessageOmit.Checked = sql.SqlScriptEndMessageOmit;
            uteProcessMessage.Text = sql.SqlScriptProcessMessage;
            uteErrorMessage.Text = sql.SqlScriptErrorMessage;
            uceRefreshReport.Checked = sql.RefreshReport;
            uceShowProto.Checked = sql.ShowProto;
        }

        // A caption over the editor, the editor's flag beside it.
        private void AddRow(string caption, Control editor, Control flag)
        {
            // The caption takes the first new row across both columns, and the editor and optional
            // flag share the second; on the first call the caption goes to row 0, the editor to
            // row 1, and RowCount becomes 2.
            int row = tableLayoutPanel1.RowCount;
            tableLayoutPanel1.RowCount += 2;
            UltraLabel label = new UltraLabel { Text = caption, AutoSize = true };
            tableLayoutPanel1.Controls.Add(label, 0, row);
            tableLayoutPanel1.SetColumnSpan(label, 2);
            editor.Dock = DockStyle.Fill;
            tableLayoutPanel1.Controls.Add(editor, 0, row + 1);
            if (flag != null) tableLayoutPanel1.Controls.Add(flag, 1, row + 1);
        }

        private void uteScript_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // The shared editor is reused between clicks, so the current script is loaded each
            // time; it is first created from the drawing and data set given to Initialize. Any
            // result other than Cancel copies its expression back.
            ExprEditor.Expression = uteScript.Text;
            if (ExprEditor.ShowDialog() == DialogResult.Cancel) return;
            uteScript.Text = ExprEditor.Expression;
        }
    }
}
