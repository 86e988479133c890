/*
 * Opens the sample report in a design surface with a report-item selector above it, keeps the
 * selector in step with the designer's selection, and prints the selection at each change and
 * again when the form closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace bribeLia.RdlDesign.Example
{
    /// <summary>`selector`: the report-item selector above the design surface; each change of the designer's selection is printed.</summary>
    static class SelectorCommand
    {
        public static int Run()
        {
            DesignXmlDraw draw = SampleReport.Load();
            DesignCtl designCtl = new DesignCtl(draw) { Dock = DockStyle.Fill };
            ReportItemSelectorCtl selector = new ReportItemSelectorCtl { Dock = DockStyle.Top };
            designCtl.SelectionChanged += delegate
            {
                selector.ResetSelection(draw, designCtl);
                Console.WriteLine("Selection: " + Describe(draw));
            };
            selector.ResetSelection(draw, designCtl);
            using (Form form = new Form { Text = "Sample.rdl", ClientSize = new Size(320, 300) })
            {
                // The Fill control is added before the top-docked selector: WinForms docks
                // later-added controls first, so the selector takes its strip and the surface
                // fills the rest.
                form.Controls.Add(designCtl);
                form.Controls.Add(selector);
                form.ShowDialog();
            }
            Console.WriteLine("Selected: " + Describe(draw));
            return 0;
        }

        private static string Describe(DesignXmlDraw draw)
        {
            // No selected item gives "*Report*"; selected items named A and B give "A, B", in the
            // order SelectedList yields them.
            return draw.SelectedCount == 0 ? "*Report*" : string.Join(", ", draw.SelectedList.Select(n => n.Attributes["Name"].Value));
        }
    }
}
