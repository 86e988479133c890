/*
 * Gives actions that point at a single DWH object one shared control: a read-only name and id,
 * filled from the action object by Initialize and replaced by the navigator's pick. Each concrete
 * class supplies only the navigator title and object type. The action object must be set before
 * Initialize, which reads it.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin;

namespace bribeLia.RdlDesign.ReportAction.ActionControl
{
    /// <summary>
    /// Визуальное отображение действия над объектом DWH: as in RunCalcMeasureActionControl the object
    /// is picked in the navigator; its name and id are all the action holds.
    /// </summary>
    public abstract class ObjectActionControl : BaseActionControl
    {
        private readonly UltraTextEditor uteObject = new UltraTextEditor { ReadOnly = true, Width = 250 };
        private readonly UltraTextEditor uteObjectId = new UltraTextEditor { ReadOnly = true, Width = 100 };

        protected ObjectActionControl(string title, DwhActionObject objectType)
        {
            TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, AutoScroll = true };
            tableLayoutPanel1.Controls.Add(new UltraLabel { Text = "Наименование:", AutoSize = true }, 0, 0);
            tableLayoutPanel1.Controls.Add(uteObject, 1, 0);
            tableLayoutPanel1.Controls.Add(new UltraLabel { Text = "Идентификатор:", AutoSize = true }, 0, 1);
            tableLayoutPanel1.Controls.Add(uteObjectId, 1, 1);
            uteObject.ButtonsRight.Add(new EditorButton { Text = "..." });
            uteObject.EditorButtonClick += uteObject_EditorButtonClick;
            Controls.Add(tableLayoutPanel1);
            Size = new Size(400, 400);
            CommonUtilsWin.SetApplicationFont(this, true);
            // Stored for the base class's NavigatorForm, which reads them only when it first
            // creates the navigator, so they must be set before any button click.
            navigatorFormTitle = title;
            actionObjectType = objectType;
        }

        public override void Initialize(DesignXmlDraw _dxDraw, string _dsName)
        {
            base.Initialize(_dxDraw, _dsName);
            // Needs ActionObject set first; both editors then show the object it already names.
            uteObject.Text = actionObject.ObjectName;
            uteObjectId.Text = actionObject.ObjectId.ToString();
        }

        private void uteObject_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Cancel or an empty selection keeps the current object; only the first one is used.
            if (NavigatorForm.ShowDialog() == DialogResult.Cancel || NavigatorForm.SelectedObjects.Count == 0) return;
            TreePoint point = NavigatorForm.SelectedObjects[0];
            uteObject.Text = point.Name;
            uteObjectId.Text = point.Id.ToString();
            // The pick goes straight into the action object, so this class needs no ActionObject
            // override; Tag keeps the navigator point's value beside the name and id.
            actionObject.ObjectName = point.Name;
            actionObject.ObjectId = point.Id;
            actionObject.Tag = point.Value;
        }
    }

    /// <summary>
    /// Each subclass differs only in the navigator title and object type it passes up.
    /// </summary>
    public class OpenCalcTableActionControl : ObjectActionControl
    {
        public OpenCalcTableActionControl() : base("Расчетные таблицы", DwhActionObject.CalcTable) { }
    }

    public class OpenPivotTableActionControl : ObjectActionControl
    {
        public OpenPivotTableActionControl() : base("Сводные таблицы", DwhActionObject.PivotTable) { }
    }

    public class ExportReportActionControl : ObjectActionControl
    {
        public ExportReportActionControl() : base("Отчеты", DwhActionObject.Report) { }
    }

    public class EditDataActionControl : ObjectActionControl
    {
        public EditDataActionControl() : base("Формы ввода данных", DwhActionObject.InputForm) { }
    }

    public class CallControlProtocolActionControl : ObjectActionControl
    {
        public CallControlProtocolActionControl() : base("Протоколы контроля", DwhActionObject.ControlProtocol) { }
    }
}
