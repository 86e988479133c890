// Stand-in: the designer program's data-set dialog is not part of this code base. The filter
// dialogs opened from it read only the report parameters it lists.
using System.Windows.Forms;

namespace bribeLia.RdlDesign
{
    public class DialogDatabase : Form
    {
        /// <summary>The report's parameters (ReportParm items).</summary>
        public ListBox lbParameters = new ListBox();

        public DialogDatabase()
        {
            lbParameters.Dock = DockStyle.Fill;
            Controls.Add(lbParameters);
        }
    }
}
