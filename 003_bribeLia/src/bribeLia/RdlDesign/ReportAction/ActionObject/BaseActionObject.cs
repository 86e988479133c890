/*
 * Common base for the report action objects. Each subclass fixes only ActionType, while this class
 * holds the name, id, an opaque Tag and a DrillParameter list; some subclasses use that list as
 * fixed, positional slots.
 */
using System.Collections.Generic;
using bribeLia.RDL;

namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public abstract class BaseActionObject : IActionObject
    {
        public abstract Keysystems.DWH2.ReportingHelper.DwhActionType ActionType { get; }

        public List<DrillParameter> Parameters { get; set; }

        public BaseActionObject()
        {
            Parameters = new List<DrillParameter>();
        }

        public string ObjectName { get; set; }


        public int ObjectId { get; set; }


        public object Tag { get; set; }


        /// <summary>
        /// ActionString carries only type, name and id, never Parameters or Tag. The setter copies
        /// name and id from the parsed string, but ActionType stays whatever the subclass fixes,
        /// even if the string encodes another type.
        /// </summary>
        public string ActionString
        {
            get
            {
                return new Keysystems.DWH2.ReportingHelper.DwhAction()
                {
                    ActionType = this.ActionType,
                    ActionName = this.ObjectName,
                    ActionId = this.ObjectId
                }.ActionString;
            }
            set 
            {
                Keysystems.DWH2.ReportingHelper.DwhAction act = new Keysystems.DWH2.ReportingHelper.DwhAction(value);
                this.ObjectName = act.ActionName;
                this.ObjectId = act.ActionId;
            }
        }
    }
}
