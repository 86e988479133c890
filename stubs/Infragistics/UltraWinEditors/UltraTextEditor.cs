// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a text editor
// on the WinForms text box; its Appearance gives the text colour. Buttons at its right raise
// EditorButtonClick.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public UltraTextEditor()
        {
            Appearance = new Appearance();
            Appearance.Changed += delegate
            {
                // A read-only box shows its ForeColor only once its BackColor is set.
                BackColor = BackColor;
                ForeColor = Appearance.ForeColor;
            };
            ButtonsRight = new EditorButtonsCollection(this, b => OnEditorButtonClick(new EditorButtonEventArgs(b)));
        }

        public Appearance Appearance { get; private set; }

        public EditorButtonsCollection ButtonsRight { get; private set; }

        public event EditorButtonEventHandler EditorButtonClick;

        /// <summary>The prompt for an empty editor; kept, not drawn.</summary>
        public string NullText { get; set; }

        public Appearance NullTextAppearance { get; set; }

        public ScrollBars Scrollbars
        {
            get { return ScrollBars; }
            set { ScrollBars = value; }
        }

        protected virtual void OnEditorButtonClick(EditorButtonEventArgs e)
        {
            if (EditorButtonClick != null)
                EditorButtonClick(this, e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
