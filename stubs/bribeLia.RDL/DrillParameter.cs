// Stand-in for the report engine (not part of this code base): a parameter of a report item's
// drill-through action. The flags are text, "true" or "false"; Omit and IsMask are never null.
using System.Collections.Generic;
using System.Linq;
using Keysystems.DWH2.ReportingHelper;

namespace bribeLia.RDL
{
    public class DrillParameter
    {
        private string omit = "false";
        private string isMask = "false";

        public DrillParameter(string name, string value, string omit, string unblock)
        {
            ParameterName = name;
            ParameterValue = value;
            ParameterOmit = omit;
            ParameterUnblock = unblock;
        }

        public string ParameterName { get; set; }

        public string ParameterValue { get; set; }

        public string ParameterOmit
        {
            get { return omit; }
            set { omit = value ?? "false"; }
        }

        public string ParameterUnblock { get; set; }

        public string IsMask
        {
            get { return isMask; }
            set { isMask = value ?? "false"; }
        }

        /// <summary>One parameter per value of the calculated measure, in their order.</summary>
        public static List<DrillParameter> ConvertCalcToDrill(CalcMeasureParameter calcParameter)
        {
            return calcParameter.Values.Select(v => new DrillParameter(v.Key, v.Value, "false", "false")).ToList();
        }

        /// <summary>The calculated measure's values from the parameters; an empty list gives none.</summary>
        public static CalcMeasureParameter ConvertDrillToCalc(List<DrillParameter> parameters)
        {
            CalcMeasureParameter calcParameter = new CalcMeasureParameter();
            calcParameter.Values.AddRange(parameters.Select(p => new KeyValuePair<string, string>(p.ParameterName, p.ParameterValue)));
            return calcParameter;
        }
    }
}
