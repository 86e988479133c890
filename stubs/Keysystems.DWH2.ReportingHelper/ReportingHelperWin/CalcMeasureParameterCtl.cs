// Stand-in for the DWH helper library (outside code, not to be had here): the editor of the
// parameters a calculated measure is run with, a grid of names and values the user fills in.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Keysystems.DWH2.ReportingHelper;

namespace Keysystems.DWH2.ReportingHelperWin
{
    public class CalcMeasureParameterCtl : UserControl
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public CalcMeasureParameterCtl()
        {
            grid.Columns.Add("name", "Параметр");
            grid.Columns.Add("value", "Значение");
            Controls.Add(grid);
        }

        /// <summary>The designer's drawing surface and data set; the values are edited as text here.</summary>
        public object DxDraw { get; set; }

        public string DsName { get; set; }

        /// <summary>The rows with a name, in their order.</summary>
        public CalcMeasureParameter CalcParameter
        {
            get
            {
                grid.EndEdit();
                CalcMeasureParameter parameter = new CalcMeasureParameter();
                parameter.Values.AddRange(grid.Rows.Cast<DataGridViewRow>()
                    .Where(r => !r.IsNewRow && !string.IsNullOrEmpty(System.Convert.ToString(r.Cells[0].Value)))
                    .Select(r => new KeyValuePair<string, string>(r.Cells[0].Value.ToString(), System.Convert.ToString(r.Cells[1].Value))));
                return parameter;
            }
            set
            {
                grid.Rows.Clear();
                foreach (KeyValuePair<string, string> item in value.Values)
                    grid.Rows.Add(item.Key, item.Value);
            }
        }
    }
}
