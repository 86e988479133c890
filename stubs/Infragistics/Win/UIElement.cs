// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the parts of a
// control the mouse moves over (an editor's text, its buttons), as the control reports them.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element)
        {
            Element = element;
        }

        public UIElement Element { get; private set; }
    }

    public class UIElement
    {
        public UIElement(Rectangle rect)
        {
            Rect = rect;
        }

        /// <summary>Where the part is, in the control's client coordinates.</summary>
        public Rectangle Rect { get; private set; }
    }

    public class EditorWithTextUIElement : UIElement
    {
        public EditorWithTextUIElement(EmbeddableEditorBase editor, Rectangle rect)
            : base(rect)
        {
            Editor = editor;
        }

        public EmbeddableEditorBase Editor { get; private set; }
    }
}
