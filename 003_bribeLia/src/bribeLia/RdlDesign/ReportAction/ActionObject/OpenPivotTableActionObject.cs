/*
 * Report action object whose type is fixed to OpenPivotTable; name, id and parameters come from
 * BaseActionObject.
 */
namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public class OpenPivotTableActionObject : BaseActionObject
    {
        public override Keysystems.DWH2.ReportingHelper.DwhActionType ActionType
        {
            get { return Keysystems.DWH2.ReportingHelper.DwhActionType.OpenPivotTable; }
        }
    }
}
