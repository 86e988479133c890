// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the text
// editor a tree column edits its cells with: a text box with buttons at its right, which the tree
// places over the cell being edited. Setting Value puts it in the cell.
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win
{
    public abstract class EmbeddableEditorBase
    {
    }

    public class EditorWithText : EmbeddableEditorBase
    {
        public EditorWithText()
        {
            Control = new Panel();
            TextBox = new TextBox { Dock = DockStyle.Fill };
            Control.Controls.Add(TextBox);
            ButtonsRight = new EditorButtonsCollection(Control, b => OnEditorButtonClick(new EditorButtonEventArgs(b)));
        }

        public EditorButtonsCollection ButtonsRight { get; private set; }

        public event EditorButtonEventHandler EditorButtonClick;

        /// <summary>The text of the cell being edited.</summary>
        public object Value
        {
            get { return TextBox.Text; }
            set
            {
                TextBox.Text = Convert.ToString(value);
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The editing control: the text box and the buttons.</summary>
        internal Panel Control { get; private set; }

        internal TextBox TextBox { get; private set; }

        internal event EventHandler ValueChanged;

        protected virtual void OnEditorButtonClick(EditorButtonEventArgs e)
        {
            if (EditorButtonClick != null)
                EditorButtonClick(this, e);
        }
    }
}
