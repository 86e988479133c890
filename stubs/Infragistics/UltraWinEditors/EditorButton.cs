// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the buttons at
// an editor's right. Each shows as a small framed box on the editor (its text, or "…" as the art
// is not here; a WinForms button that low draws no text) and reports its clicks to the editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase button)
        {
            Button = button;
        }

        public EditorButtonBase Button { get; private set; }
    }

    public abstract class EditorButtonBase
    {
        private Appearance appearance;
        private string text;

        public string Key { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; Apply(this, EventArgs.Empty); }
        }

        public Appearance Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set
            {
                if (appearance != null)
                    appearance.Changed -= Apply;
                appearance = value;
                appearance.Changed += Apply;
                Apply(this, EventArgs.Empty);
            }
        }

        /// <summary>The button as the owning editor shows it.</summary>
        internal Label Control { get; set; }

        private void Apply(object sender, EventArgs e)
        {
            if (Control == null)
                return;
            Control.Text = string.IsNullOrEmpty(text) ? "…" : text;
            Control.Image = appearance == null ? null : appearance.Image as Image;
        }
    }

    public class EditorButton : EditorButtonBase
    {
    }

    public class EditorButtonUIElement : UIElement
    {
        public EditorButtonUIElement(EditorButtonBase button, Rectangle rect)
            : base(rect)
        {
            Button = button;
        }

        public EditorButtonBase Button { get; private set; }
    }

    public class EditorButtonsCollection : IEnumerable<EditorButtonBase>
    {
        private readonly List<EditorButtonBase> buttons = new List<EditorButtonBase>();
        private readonly Control host;
        private readonly Action<EditorButtonBase> click;

        internal EditorButtonsCollection(Control host, Action<EditorButtonBase> click)
        {
            this.host = host;
            this.click = click;
        }

        public int Count
        {
            get { return buttons.Count; }
        }

        public EditorButtonBase this[int index]
        {
            get { return buttons[index]; }
        }

        public void Add(EditorButtonBase button)
        {
            buttons.Add(button);
            button.Control = new Label { Dock = DockStyle.Right, Width = 22, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Default };
            button.Control.Click += delegate { click(button); };
            button.Text = button.Text;
            host.Controls.Add(button.Control);
        }

        public IEnumerator<EditorButtonBase> GetEnumerator()
        {
            return buttons.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
