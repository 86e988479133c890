/*
 * Drives ExprEditorDlg on the value of the sample report's txtAmount. The dialog's operator tree
 * fills only after Show, so each test waits for nodes, selects one and presses a toolbar button
 * found through its field name. The tests cover inserting a field, the history tree that records
 * inserted references, the check that reports an unknown field in tbErrors, and the static
 * ReservedWords list built from the report's parameters, data set fields and library functions.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using bribeLia.RdlDesign;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Keysystems.DWH2.ReportingHelperWin.Tree;
using Xunit;
using static RdlDesign.Tests.DialogTestHelpers;

namespace RdlDesign.Tests
{
    [Collection("Dialogs")]
    public class ExprEditorDlgTests
    {
        public ExprEditorDlgTests()
        {
            HelperLibraryBesideTheProgram();
        }

        [Fact]
        public void InsertsAFieldKeepsItInHistoryAndReportsAFaultyExpression()
        {
            DesignXmlDraw draw = SampleReport();
            XmlNode value = draw.ReportNames.GetRINodeFromName("txtAmount")["Value"];
            using (ExprEditorDlg dlg = new ExprEditorDlg(draw, "", value))
            {
                dlg.Show();
                DwhUltraTree tvOp = Field<DwhUltraTree>(dlg, "tvOp");
                // Pumps messages until the tree has nodes, for at most ten seconds.
                WaitFor(() => tvOp.Tree.Nodes.Count > 0);

                UltraTreeNode fields = tvOp.Tree.Nodes.Single(n => n.Key == "DsFields");
                Assert.Equal(new[] { "Region", "Product", "Amount", "SaleDate" }, fields.Nodes.Select(n => n.Text));
                tvOp.Tree.SelectedNode = fields.Nodes.Single(n => n.Text == "Product");
                // toolStripButton3 inserts the selected node as =Fields!Product.Value and adds the
                // reference, without the equals sign, to the history tree.
                Field<ToolStripButton>(dlg, "toolStripButton3").PerformClick();
                Assert.Equal("=Fields!Product.Value", dlg.Expression);
                Assert.Contains(Field<DwhUltraTree>(dlg, "tvOpFavorite").Tree.Nodes, n => n.Text == "Fields!Product.Value");

                dlg.Expression = "=Fields!Product.Value & Fields!Nope.Value";
                UltraTextEditor tbErrors = Field<UltraTextEditor>(dlg, "tbErrors");
                // toolStripButton2 checks the expression; its message appears later, and the
                // expression text is left as it was.
                Field<ToolStripButton>(dlg, "toolStripButton2").PerformClick();
                WaitFor(() => tbErrors.Text != "");
                Assert.Equal("Поле 'Nope' не найдено в отчете", tbErrors.Text);
                Assert.Equal("=Fields!Product.Value & Fields!Nope.Value", dlg.Expression);
            }
        }

        [Fact]
        public void HistoryKeepsAParameterAsTheFullReferenceItInserts()
        {
            DesignXmlDraw draw = SampleReport();
            using (ExprEditorDlg dlg = new ExprEditorDlg(draw, "", draw.ReportNames.GetRINodeFromName("txtAmount")["Value"]))
            {
                dlg.Show();
                DwhUltraTree tvOp = Field<DwhUltraTree>(dlg, "tvOp");
                WaitFor(() => tvOp.Tree.Nodes.Count > 0);
                // Year sits under the first child of the report-parameters node.
                tvOp.Tree.SelectedNode = tvOp.Tree.Nodes.Single(n => n.Text == "Параметры отчета").Nodes[0].Nodes.Single(n => n.Text == "Year");
                // Inserting with toolStripButton5 records the parameter in history, and
                // reinserting it from there must give the full Parameters!Year.Value reference.
                Field<ToolStripButton>(dlg, "toolStripButton5").PerformClick();

                UltraExplorerBar bar = Field<UltraExplorerBar>(dlg, "ultraExplorerBar2");
                // Group 2 shows the history tree, whose first node is the parameter just inserted.
                bar.SelectedGroup = bar.Groups[2];
                UltraTree history = Field<DwhUltraTree>(dlg, "tvOpFavorite").Tree;
                history.SelectedNode = history.Nodes.First();
                Field<ToolStripButton>(dlg, "toolStripButton3").PerformClick();
                Assert.Equal("=Parameters!Year.Value", dlg.Expression);
            }
        }

        [Fact]
        public void ReservedWordsNameTheParametersTheDataSetsFieldsAndTheDwhFunctions()
        {
            // Static, so it needs no dialog; it takes only the report and Sales.
            string[] words = ExprEditorDlg.ReservedWords(SampleReport(), "Sales").Select(w => w.Text).ToArray();

            Assert.Contains("Parameters!Year", words);
            Assert.Contains("Year.Value", words);
            Assert.Contains("Year.Label", words);
            Assert.Contains("Fields!Amount", words);
            Assert.Contains("Amount.Value", words);
            // Fields!Code must be absent, while Code.Dwh library functions appear with their
            // argument names.
            Assert.DoesNotContain("Fields!Code", words);
            Assert.Contains("Code.Dwh.ArrayListContains(list, item)", words);
        }
    }
}
