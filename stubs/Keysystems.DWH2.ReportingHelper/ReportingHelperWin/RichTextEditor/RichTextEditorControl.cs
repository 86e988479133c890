// Stand-in for the DWH helper library (outside code, not to be had here): the expression text
// editor, on the WinForms rich text box. Ctrl+Space offers the reserved words that start with the
// word before the caret. Syntax highlighting, line numbers and the editor toolbar are not drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Keysystems.DWH2.ReportingHelperWin.RichTextEditor
{
    public class RichTextEditorControl : RichTextBox
    {
        private List<IntelliSenseItem> reservedWords = new List<IntelliSenseItem>();

        public RichTextEditorControl()
        {
            EnableIntelliSense = true;
            DetectUrls = false;
        }

        /// <summary>Raised when the text changes, by the user or by the editor's own methods.</summary>
        public event EventHandler EditorTextChanged;

        public string EditorText
        {
            get { return Text; }
            set { Text = value; }
        }

        public bool EnableIntelliSense { get; set; }
        public EditorHighlightingStrategy HighlightingType { get; set; }
        public string HighlightingName { get; set; }
        public bool IsSpecifiedHighlight { get; set; }
        public bool IsReadOnlyWithToolbar { get; set; }
        public bool ShowLineNumbers { get; set; }
        public bool HighlightCurrentLine { get; set; }

        public bool IsReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public int CaretOffset
        {
            get { return SelectionStart; }
            set { SelectionStart = value; }
        }

        /// <summary>Size in device-independent units (1/96 inch).</summary>
        public double FontSize
        {
            get { return Font.SizeInPoints * 96 / 72; }
            set { Font = new Font(Font.FontFamily, (float)(value * 72 / 96)); }
        }

        public List<IntelliSenseItem> ReservedWords
        {
            get { return reservedWords; }
            set { reservedWords = value ?? new List<IntelliSenseItem>(); }
        }

        /// <summary>Replaces the selection, or inserts at the caret when nothing is selected.</summary>
        public void ReplaceSelected(string text)
        {
            SelectedText = text;
        }

        public void ClearText()
        {
            Clear();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditorTextChanged != null)
                EditorTextChanged(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Control && e.KeyCode == Keys.Space && EnableIntelliSense && !ReadOnly)
            {
                e.SuppressKeyPress = true;
                ShowCompletion();
            }
        }

        private void ShowCompletion()
        {
            int start = SelectionStart;
            while (start > 0 && (char.IsLetterOrDigit(Text[start - 1]) || Text[start - 1] == '!' || Text[start - 1] == '.' || Text[start - 1] == '_'))
                start--;
            string word = Text.Substring(start, SelectionStart - start);

            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (IntelliSenseItem item in reservedWords.Where(w => w.Text.StartsWith(word, StringComparison.OrdinalIgnoreCase)).GroupBy(w => w.Text).Select(g => g.First()).Take(30))
            {
                string text = item.Text;
                ToolStripItem menuItem = menu.Items.Add(text, null, delegate
                {
                    Select(start, word.Length);
                    SelectedText = text;
                });
                menuItem.ToolTipText = item.Description;
            }
            if (menu.Items.Count > 0)
                menu.Show(this, GetPositionFromCharIndex(SelectionStart));
        }
    }
}
