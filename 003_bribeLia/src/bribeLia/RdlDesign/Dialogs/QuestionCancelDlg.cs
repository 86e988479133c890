/*
 * A fixed-size modal question: the caller sets Caption and Question, shows the form, then reads
 * the pressed button from the dialog result and the tick from NoMore.
 */
using System.Drawing;
using System.Windows.Forms;

namespace bribeLia.RdlDesign.Dialogs
{
    /// <summary>
    /// A Yes / No / Cancel question with a "don't ask again" box; NoMore tells whether the user
    /// ticked it.
    /// </summary>
    public class QuestionCancelDlg : Form
    {
        private readonly Label lQuestion = new Label { Dock = DockStyle.Fill, Padding = new Padding(10), TextAlign = ContentAlignment.MiddleLeft };
        private readonly CheckBox cbNoMore = new CheckBox { Text = "Больше не спрашивать", Dock = DockStyle.Bottom, Padding = new Padding(10, 0, 0, 0) };

        public QuestionCancelDlg()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(380, 130);

            // Right-to-left flow puts the first-added Cancel at the right edge, then No, then Yes.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button bCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
            Button bNo = new Button { Text = "Нет", DialogResult = DialogResult.No };
            Button bYes = new Button { Text = "Да", DialogResult = DialogResult.Yes };
            buttons.Controls.AddRange(new Control[] { bCancel, bNo, bYes });
            Controls.Add(lQuestion);
            Controls.Add(cbNoMore);
            // The button panel is added last, so it docks first at the very bottom with the check
            // box just above it; the label fills the rest.
            Controls.Add(buttons);
            // Enter answers Yes and Escape cancels; each button closes the form with its own
            // result.
            AcceptButton = bYes;
            CancelButton = bCancel;
        }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Question
        {
            get { return lQuestion.Text; }
            set { lQuestion.Text = value; }
        }

        public bool NoMore
        {
            get { return cbNoMore.Checked; }
        }
    }
}
