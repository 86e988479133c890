/*
 * Checks the report-item combo, which follows and drives the designer's selection. ResetSelection
 * fills the combo from the drawing's item names and selects the entry matching the current
 * selection, and picking an entry writes the selection back into the drawing's SelectedList.
 * Wiring SelectionChanged to ResetSelection keeps the combo in step with the designer.
 */
using System.Linq;
using System.Xml;
using bribeLia.RdlDesign;
using Infragistics.Win.UltraWinEditors;
using Xunit;
using static RdlDesign.Tests.DialogTestHelpers;

namespace RdlDesign.Tests
{
    [Collection("Dialogs")]
    public class ReportItemSelectorCtlTests
    {
        [Fact]
        public void FollowsTheDesignersSelectionAndSelectsTheChosenItem()
        {
            DesignXmlDraw draw = SampleReport();
            DesignCtl designCtl = new DesignCtl(draw);
            ReportItemSelectorCtl selector = new ReportItemSelectorCtl();
            designCtl.SelectionChanged += delegate { selector.ResetSelection(draw, designCtl); };
            UltraComboEditor combo = Field<UltraComboEditor>(selector, "cbReportItems");

            selector.ResetSelection(draw, designCtl);
            Assert.Equal("*Report*", combo.SelectedItem.DisplayText);
            // Selecting Table1 in the designer raises SelectionChanged, which resets the combo to
            // show Table1.
            designCtl.SetSelection(draw.ReportNames.GetRINodeFromName("Table1"));
            Assert.Equal("Table1", combo.SelectedItem.DisplayText);

            combo.SelectedItem = combo.Items.Single(i => i.DisplayText == "txtAmount");
            Assert.Same(draw.ReportNames.GetRINodeFromName("txtAmount"), draw.SelectedList.Single());

            // Two selected items show *Group Selection*. That entry exists only for a multiple
            // selection: picking the first entry (*Report*) clears the selection and removes it.
            draw.SelectedList.Add(draw.ReportNames.GetRINodeFromName("txtRegion"));
            selector.ResetSelection(draw, designCtl);
            Assert.Equal("*Group Selection*", combo.SelectedItem.DisplayText);
            combo.SelectedItem = combo.Items.First();
            Assert.Empty(draw.SelectedList);
            Assert.DoesNotContain(combo.Items, i => i.DisplayText == "*Group Selection*");
        }

        [Fact]
        public void ListsTheReportFirstThenTheItemNamesInNaturalOrder()
        {
            XmlDocument report = new XmlDocument();
            report.LoadXml("<Report><Body><ReportItems><Textbox Name='Item10'/><Textbox Name='Item9'/><Table Name='Header'/><Textbox Name='Item1'/></ReportItems></Body></Report>");
            ReportItemSelectorCtl selector = new ReportItemSelectorCtl();

            // A null DesignCtl is passed, and the combo is still filled. Items sort naturally, so
            // Item9 comes before Item10, with *Report* always first.
            selector.ResetSelection(new DesignXmlDraw(report), null);

            Assert.Equal(new[] { "*Report*", "Header", "Item1", "Item9", "Item10" }, Field<UltraComboEditor>(selector, "cbReportItems").Items.Select(i => i.DisplayText));
        }
    }
}
