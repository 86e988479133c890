/*
 * Edits one packed string of keyword/value pairs as a grid with one row per keyword. The
 * MultiValue setter unpacks the string into the value cells, and the user types a value or builds
 * it in the expression editor. The getter then packs the non-empty cells back. Rows are found by
 * keyword index, so their order must match Keywords; the grid allows no added or deleted rows,
 * which keeps all seven in place.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace bribeLia.RdlDesign.Customs.Src.StaticFunctions
{
    /// <summary>
    /// Конструктор значений: builds the value of a filter attribute from its keywords, one row each
    /// (ParameterValue, DefaultValue, ReadOnly, Filter, AddRow, Clear, Find). MultiValue holds the
    /// keywords that have a value, "Keyword=value" joined by ';'; a text that starts with no keyword
    /// is a ParameterValue. A value is typed, or made in the expression editor (button "ƒ").
    /// </summary>
    public class AttributeValueConstructor : Form
    {
        static readonly string[] Keywords = { "ParameterValue", "DefaultValue", "ReadOnly", "Filter", "AddRow", "Clear", "Find" };
        /// <summary>
        /// Matches a text that opens with a keyword and '=', as "Filter=x" does and "x;Filter=y"
        /// does not; no keyword is a prefix of another, so the alternation cannot stop short.
        /// </summary>
        static readonly Regex KeywordStart = new Regex("^(" + string.Join("|", Keywords) + ")=");

        readonly DesignXmlDraw dxDraw;
        readonly string dsName;
        readonly DataGridView dgValues = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public AttributeValueConstructor(DesignXmlDraw _dxDraw, string _dsName)
        {
            dxDraw = _dxDraw;
            dsName = _dsName;
            Text = "Конструктор значений";
            ClientSize = new Size(420, 240);
            StartPosition = FormStartPosition.CenterParent;
            dgValues.Columns.Add(new DataGridViewTextBoxColumn { Name = "keyword", HeaderText = "Ключевое слово", ReadOnly = true });
            dgValues.Columns.Add(new DataGridViewTextBoxColumn { Name = "value", HeaderText = "Значение", FillWeight = 200 });
            dgValues.Columns.Add(new DataGridViewButtonColumn { Name = "expr", HeaderText = "", Text = "ƒ", UseColumnTextForButtonValue = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, Width = 24 });
            foreach (string keyword in Keywords)
                dgValues.Rows.Add(keyword, "");
            dgValues.CellContentClick += dgValues_CellContentClick;

            Button bOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button bCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { bOK, bCancel });
            // The Fill grid is added before the bottom-docked button panel, so the panel docks
            // first and the grid takes the space above it.
            Controls.Add(dgValues);
            Controls.Add(buttons);
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        public string MultiValue
        {
            get
            {
                // Commits a cell still being edited, so a value typed but not yet left is
                // included.
                dgValues.EndEdit();
                // Null or empty cells are skipped: DefaultValue "5" and Find "a" give
                // "DefaultValue=5;Find=a", always in Keywords order.
                return string.Join(";", dgValues.Rows.Cast<DataGridViewRow>()
                    .Where(r => !string.IsNullOrEmpty(Convert.ToString(r.Cells[1].Value)))
                    .Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value));
            }
            set
            {
                // Every value is cleared first, so keywords absent from the new text end up empty.
                foreach (DataGridViewRow row in dgValues.Rows)
                    row.Cells[1].Value = "";
                if (string.IsNullOrEmpty(value))
                    return;
                // A text with no leading keyword becomes the ParameterValue: "a;b" turns into
                // "ParameterValue=a;b", and since no keyword follows the ';', the whole "a;b"
                // lands in that row.
                if (!KeywordStart.IsMatch(value))
                    value = Keywords[0] + "=" + value;
                // A ';' starts the next part only before a keyword, so values may hold ';' too.
                foreach (string part in Regex.Split(value, ";(?=(?:" + string.Join("|", Keywords) + ")=)"))
                {
                    // Each part starts with a keyword and '=', so the first '=' ends the keyword
                    // and the rest, later '=' included, is the value; a keyword given twice keeps
                    // the later value.
                    int eq = part.IndexOf('=');
                    dgValues.Rows[Array.IndexOf(Keywords, part.Substring(0, eq))].Cells[1].Value = part.Substring(eq + 1);
                }
            }
        }

        void dgValues_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and clicks outside the ƒ column do nothing.
            if (e.RowIndex < 0 || e.ColumnIndex != 2)
                return;
            // The editor starts from the row's current value, and only OK writes its expression
            // back.
            using (ExprEditorDlg dlg = new ExprEditorDlg(dxDraw, Convert.ToString(dgValues.Rows[e.RowIndex].Cells[1].Value), null, false, dsName))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    dgValues.Rows[e.RowIndex].Cells[1].Value = dlg.Expression;
            }
        }
    }
}
