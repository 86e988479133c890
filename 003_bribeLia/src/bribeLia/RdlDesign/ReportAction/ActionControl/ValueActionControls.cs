/*
 * Gives actions that hold a single text value one shared control: a captioned multi-line editor
 * with an expression-editor button. Initialize copies the value from the action object into the
 * editor, and every read of ActionObject copies it back. Each subclass maps Value onto its own
 * action object's property, which fixes the object type ActionObject must hold.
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
    /// Визуальное отображение действия с одним значением: as in OpenDictionaryItemsListActionControl
    /// the value is typed or made in the expression editor; it is kept in the action object's own
    /// property (Value).
    /// </summary>
    public abstract class ValueActionControl : BaseActionControl
    {
        private readonly UltraTextEditor uteValue = new UltraTextEditor { Dock = DockStyle.Top, Multiline = true, Height = 105 };

        protected ValueActionControl(string caption)
        {
            uteValue.ButtonsRight.Add(new EditorButton());
            uteValue.EditorButtonClick += uteValue_EditorButtonClick;
            // The label is added after the editor, so it docks first and sits above it.
            Controls.Add(uteValue);
            Controls.Add(new UltraLabel { Text = caption, Dock = DockStyle.Top, Height = 20 });
            Size = new Size(400, 400);
            CommonUtilsWin.SetApplicationFont(this, true);
            uteValue.ButtonsRight[0].Appearance.Image = ReportingResourcesHelper.GetImageFromCoreResources("function");
        }

        /// <summary>
        /// Read by Initialize and written by each read of ActionObject; the subclasses cast
        /// actionObject here, so an object of another type throws.
        /// </summary>
        protected abstract string Value { get; set; }

        public override BaseActionObject ActionObject
        {
            get
            {
                // Writes the editor text into the object before returning it, so the reader always
                // gets the current text.
                Value = uteValue.Text;
                return actionObject;
            }
            set { actionObject = value; }
        }

        public override void Initialize(DesignXmlDraw _dxDraw, string _dsName)
        {
            base.Initialize(_dxDraw, _dsName);
            // Needs ActionObject set first, since Value reads from it.
            uteValue.Text = Value;
        }

        private void uteValue_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Reloaded on each click because the dialog is shared and reused; only Cancel discards
            // the edit.
            ExprEditor.Expression = uteValue.Text;
            if (ExprEditor.ShowDialog() == DialogResult.Cancel) return;
            uteValue.Text = ExprEditor.Expression;
        }
    }

    /// <summary>
    /// Визуальное отображение действия типа "Открыть ссылку"
    /// </summary>
    public class OpenHyperlinkActionControl : ValueActionControl
    {
        /// <summary>
        /// The caption is all each subclass passes up besides its Value mapping.
        /// </summary>
        public OpenHyperlinkActionControl() : base("Ссылка:") { }

        protected override string Value
        {
            get { return ((OpenHyperlinkActionObject)actionObject).Hyperlink; }
            set { ((OpenHyperlinkActionObject)actionObject).Hyperlink = value; }
        }
    }

    /// <summary>
    /// Визуальное отображение действия типа "Перейти к закладке"
    /// </summary>
    public class GotoBookmarkActionControl : ValueActionControl
    {
        public GotoBookmarkActionControl() : base("Закладка:") { }

        protected override string Value
        {
            get { return ((GotoBookmarkActionObject)actionObject).Bookmark; }
            set { ((GotoBookmarkActionObject)actionObject).Bookmark = value; }
        }
    }

    /// <summary>
    /// Визуальное отображение действия типа "Открыть файл"
    /// </summary>
    public class OpenFileActionControl : ValueActionControl
    {
        public OpenFileActionControl() : base("Ид файла:") { }

        protected override string Value
        {
            get { return ((OpenFileActionObject)actionObject).FileId; }
            set { ((OpenFileActionObject)actionObject).FileId = value; }
        }
    }
}
