using System.Windows.Forms;
using bribeLia.RdlDesign.ReportAction.ActionObject;
using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin;

namespace bribeLia.RdlDesign.ReportAction.ActionControl
{
    /// <summary>
    /// Общая часть визуального отображения действий: the action object, the drawing and data set
    /// the control was initialized with, and the two dialogs the controls share, the expression
    /// editor and the DWH object navigator. Both dialogs are made on first use, once Initialize and
    /// the derived constructor have set what they need, and reused.
    /// </summary>
    public class BaseActionControl : UserControl, IActionControl
    {
        protected BaseActionObject actionObject;
        protected DesignXmlDraw dxDraw;
        protected string DsName;
        protected string navigatorFormTitle;
        protected DwhActionObject actionObjectType;

        private ExprEditorDlg exprEditor;
        private DwhNavigatorForm navigatorForm;

        /// <summary>
        /// Объект действия. Derived controls write their fields into it on every read.
        /// </summary>
        public virtual BaseActionObject ActionObject
        {
            get { return actionObject; }
            set { actionObject = value; }
        }

        public virtual void Initialize(DesignXmlDraw _dxDraw, string _dsName)
        {
            dxDraw = _dxDraw;
            DsName = _dsName;
        }

        /// <summary>
        /// Asked by the designer before it saves the action; false keeps the action dialog open.
        /// </summary>
        public virtual bool ValidateAction()
        {
            return true;
        }

        protected ExprEditorDlg ExprEditor
        {
            get { return exprEditor ?? (exprEditor = new ExprEditorDlg(dxDraw, "", null, false, DsName)); }
        }

        protected DwhNavigatorForm NavigatorForm
        {
            get { return navigatorForm ?? (navigatorForm = new DwhNavigatorForm(navigatorFormTitle, actionObjectType)); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (exprEditor != null) exprEditor.Dispose();
                if (navigatorForm != null) navigatorForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
