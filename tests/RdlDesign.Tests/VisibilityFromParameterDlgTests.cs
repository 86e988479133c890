/*
 * Checks the dialog that turns a report parameter and a picked value into a Hidden expression.
 * Each dictionary entry maps a parameter name to its values and a multi-value flag. Open shows the
 * dialog and waits until the parameter combo holds one item per entry before a test touches it.
 */
using System;
using System.Collections.Generic;
using bribeLia.RdlDesign;
using Infragistics.Win.UltraWinEditors;
using Xunit;
using static RdlDesign.Tests.DialogTestHelpers;

namespace RdlDesign.Tests
{
    [Collection("Dialogs")]
    public class VisibilityFromParameterDlgTests
    {
        private static VisibilityFromParameterDlg Open(Dictionary<string, Tuple<List<string>, bool>> parameters)
        {
            VisibilityFromParameterDlg dlg = new VisibilityFromParameterDlg { Parameters = parameters };
            dlg.Show();
            WaitFor(() => Field<UltraComboEditor>(dlg, "ultraComboEditor1").Items.Count == parameters.Count);
            return dlg;
        }

        /// <summary>
        /// Year is single-valued and Region is multi-valued, so the two tests cover both forms of
        /// the condition.
        /// </summary>
        private static Dictionary<string, Tuple<List<string>, bool>> SampleParameters()
        {
            return new Dictionary<string, Tuple<List<string>, bool>>
            {
                { "Year", Tuple.Create(new List<string> { "2023", "2024" }, false) },
                { "Region", Tuple.Create(new List<string> { "North", "South" }, true) }
            };
        }

        /// <summary>
        /// With Year left as the parameter, index 1 picks "2024". The item is shown (false) when
        /// the parameter equals that value or the all-items marker, and hidden otherwise.
        /// </summary>
        [Fact]
        public void PickedValueOfASingleValueParameterGivesTheHiddenExpression()
        {
            using (VisibilityFromParameterDlg dlg = Open(SampleParameters()))
            {
                Field<UltraComboEditor>(dlg, "ultraComboEditor2").SelectedIndex = 1;

                Assert.Equal("=iif(Parameters!Year.Value = \"2024\" or Parameters!Year.Value = \"<AllReportParameterItem>\", false, true)", dlg.Visibility);
            }
        }

        /// <summary>
        /// Choosing Region (index 1) without picking a value uses its first value, "North". For a
        /// multi-value parameter, Code.Dwh.ArrayListContains searches the array instead of
        /// comparing with =.
        /// </summary>
        [Fact]
        public void MultiValueParameterIsSearchedForThePickedValue()
        {
            using (VisibilityFromParameterDlg dlg = Open(SampleParameters()))
            {
                Field<UltraComboEditor>(dlg, "ultraComboEditor1").SelectedIndex = 1;

                Assert.Equal("=iif(Code.Dwh.ArrayListContains(Parameters!Region.Value, \"North\") or Code.Dwh.ArrayListContains(Parameters!Region.Value, \"<AllReportParameterItem>\"), false, true)", dlg.Visibility);
            }
        }

        /// <summary>
        /// With no parameters, the parameter combo has nothing selected and the value combo stays
        /// empty.
        /// </summary>
        [Fact]
        public void EmptyParameterListLeavesNothingToPick()
        {
            using (VisibilityFromParameterDlg dlg = Open(new Dictionary<string, Tuple<List<string>, bool>>()))
            {
                Assert.Null(Field<UltraComboEditor>(dlg, "ultraComboEditor1").SelectedItem);
                Assert.Equal(0, Field<UltraComboEditor>(dlg, "ultraComboEditor2").Items.Count);
            }
        }
    }
}
