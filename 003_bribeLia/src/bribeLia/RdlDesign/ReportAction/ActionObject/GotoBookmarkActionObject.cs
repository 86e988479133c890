/*
 * Action object of type GotoBookmark that stores its bookmark as the value of the first entry in
 * Parameters.
 */
using System.Collections.Generic;
using bribeLia.RDL;

namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public class GotoBookmarkActionObject : BaseActionObject
    {
        public GotoBookmarkActionObject()
            : base()
        { 
        }

        public override Keysystems.DWH2.ReportingHelper.DwhActionType ActionType
        {
            get { return Keysystems.DWH2.ReportingHelper.DwhActionType.GotoBookmark; }
        }


        public string Bookmark
        {
            get
            {
                // Both accessors first make sure Parameters exists and has an entry, adding a
                // bookmark-named parameter with an empty value. Reading a fresh object therefore
                // returns an empty string rather than throwing, and any later entries are left
                // untouched.
                if (Parameters == null) Parameters = new List<DrillParameter>();
                if (Parameters.Count == 0) Parameters.Add(new DrillParameter("Закладка", "", "false", "false"));

                return Parameters[0].ParameterValue;
            }
            set
            {
                if (Parameters == null) Parameters = new List<DrillParameter>();
                if (Parameters.Count == 0) Parameters.Add(new DrillParameter("Закладка", "", "false", "false"));

                Parameters[0].ParameterValue = value;
            }
        }
    }
}
