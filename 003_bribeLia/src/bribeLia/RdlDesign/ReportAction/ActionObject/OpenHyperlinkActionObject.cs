/*
 * Action object of type Hyperlink that keeps the link text as the value of the first entry in
 * Parameters.
 */
using System.Collections.Generic;
using bribeLia.RDL;

namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public class OpenHyperlinkActionObject : BaseActionObject
    {
        public OpenHyperlinkActionObject() : base() { }

        public override Keysystems.DWH2.ReportingHelper.DwhActionType ActionType
        {
            get { return Keysystems.DWH2.ReportingHelper.DwhActionType.Hyperlink; }
        }


        public string Hyperlink
        {
            get
            {
                // Both accessors create Parameters and a first, link-named entry with an empty
                // value when missing. A new object therefore reads as an empty link instead of
                // failing on index 0, and any other entries are left as they are.
                if (Parameters == null) Parameters = new List<DrillParameter>();
                if (Parameters.Count == 0) Parameters.Add(new DrillParameter("Ссылка", "", "false", "false"));

                return Parameters[0].ParameterValue; 
            }
            set
            {
                if (Parameters == null) Parameters = new List<DrillParameter>();
                if (Parameters.Count == 0) Parameters.Add(new DrillParameter("Ссылка", "", "false", "false"));

                Parameters[0].ParameterValue = value;
            }
        }
    }
}
