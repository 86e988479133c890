using System;
using System.Windows.Forms;
using System.Xml;

namespace bribeLia.RdlDesign.Example
{
    /// <summary>`expr`: edits the Value of the table's Amount cell in the expression editor, as the designer does for a property.</summary>
    static class ExprCommand
    {
        public static int Run()
        {
            DesignXmlDraw draw = SampleReport.Load();
            XmlNode value = draw.ReportNames.GetRINodeFromName("txtAmount")["Value"];
            using (ExprEditorDlg dlg = new ExprEditorDlg(draw, value.InnerText, value))
            {
                DialogResult result = dlg.ShowDialog();
                Console.WriteLine("DialogResult: " + result);
                if (result == DialogResult.OK)
                    Console.WriteLine("Expression: " + dlg.Expression);
            }
            return 0;
        }
    }
}
