/*
 * Action object of type OpenFile that keeps the file id as the value of the first entry in
 * Parameters.
 */
using System.Collections.Generic;
using bribeLia.RDL;

namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public class OpenFileActionObject : BaseActionObject
    {
        public override Keysystems.DWH2.ReportingHelper.DwhActionType ActionType
        {
            get { return Keysystems.DWH2.ReportingHelper.DwhActionType.OpenFile; }
        }

        /// <summary>
        /// Id файла
        /// </summary>
        public string FileId
        {
            get
            {
                // Both accessors create Parameters and a first, file-id-named entry with an empty
                // value when missing. A new object therefore reads as an empty id instead of
                // failing on index 0, and any other entries are left as they are.
                if (Parameters == null) Parameters = new List<DrillParameter>();
                if (Parameters.Count == 0) Parameters.Add(new DrillParameter("Ид файла", "", "false", "false"));

                return Parameters[0].ParameterValue;
            }
            set
            {
                if (Parameters == null) Parameters = new List<DrillParameter>();
                if (Parameters.Count == 0) Parameters.Add(new DrillParameter("Ид файла", "", "false", "false"));

                Parameters[0].ParameterValue = value;
            }
        }

    }
}
