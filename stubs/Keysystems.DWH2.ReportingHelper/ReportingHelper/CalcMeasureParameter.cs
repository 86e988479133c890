// Stand-in for the DWH helper library (outside code, not to be had here): the parameters a
// calculated measure is run with, as name and value pairs in their order.
using System.Collections.Generic;

namespace Keysystems.DWH2.ReportingHelper
{
    public class CalcMeasureParameter
    {
        public CalcMeasureParameter()
        {
            Values = new List<KeyValuePair<string, string>>();
        }

        public List<KeyValuePair<string, string>> Values { get; private set; }
    }
}
