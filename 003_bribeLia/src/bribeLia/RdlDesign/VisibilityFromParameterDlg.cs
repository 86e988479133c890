/*
 * Dialog that lets the user pick a report parameter and one of its values, and builds a report
 * expression from the two choices. Callers set Parameters before the dialog is shown, because both
 * handlers do nothing while it is null. On Shown the first combo is filled with the parameter
 * names, and choosing a name fills the second combo with that parameter's values. Visibility then
 * reads both choices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Keysystems.DWH2.ReportingHelper.WebFocusForReportManager;
using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin;

namespace bribeLia.RdlDesign
{
    public partial class VisibilityFromParameterDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Keyed by parameter name. Item1 holds the values offered for that parameter, and Item2
        /// decides whether Visibility uses the multi-value form.
        /// </summary>
        public Dictionary<string, Tuple<List<string>, bool>> Parameters { get; set; }

        public string Visibility
        {
            get
            {
                // The expression is false when the parameter matches the chosen value or the
                // all-items entry of ReportingSystemParameters, and true otherwise. A parameter
                // missing from the dictionary counts as multi-valued, which uses
                // Code.Dwh.ArrayListContains instead of equality. Example: single-valued Region
                // with value North gives =iif(Parameters!Region.Value = "North" or
                // Parameters!Region.Value = the all-items text, false, true).
                string param = ultraComboEditor1.SelectedItem.DisplayText;
                bool multi = true;
                if (Parameters.ContainsKey(param))
                {
                    multi = Parameters[param].Item2;
                }

                if (!multi)
                    return string.Format("=iif(Parameters!{0}.Value = \"{1}\" or Parameters!{0}.Value = \"" + 
                        ReportingSystemParameters.AllReportParameterItem + "\", false, true)", 
                        ultraComboEditor1.Text, ultraComboEditor2.Text);

                return string.Format("=iif(Code.Dwh.ArrayListContains(Parameters!{0}.Value, \"{1}\") or Code.Dwh.ArrayListContains(Parameters!{0}.Value, \""
                    + ReportingSystemParameters.AllReportParameterItem + "\"), false, true)",
                        ultraComboEditor1.Text, ultraComboEditor2.Text);
            }
        }

        public VisibilityFromParameterDlg()
        {
            InitializeComponent();
            
            CommonUtilsWin.SetApplicationFont(this, true);
        }

        void ultraComboEditor1_ValueChanged(object sender, EventArgs e)
        {
            if (Parameters == null)
                return;

            ultraComboEditor2.ValueList.ValueListItems.Clear();

            var param = ultraComboEditor1.SelectedItem.DisplayText;
            // A parameter with no values leaves the value combo empty.
            if (!Parameters.ContainsKey(param) ||
                Parameters[param].Item1 == null || 
                Parameters[param].Item1.Count == 0)
                return;

            foreach (string value in Parameters[param].Item1)
            {
                ultraComboEditor2.ValueList.ValueListItems.Add(value, value);
            }

            ultraComboEditor2.SelectedIndex = 0;
        }

        void VisibilityFromParameterDlg_Shown(object sender, EventArgs e)
        {
            if (Parameters == null)
                return;
            
            foreach (string param in Parameters.Keys)
            {
                ultraComboEditor1.ValueList.ValueListItems.Add(param, param);
            }
            // Selecting the first name raises the ValueChanged handler, which fills the value
            // combo for that parameter.
            ultraComboEditor1.SelectedIndex = 0;
        }
    }
}
