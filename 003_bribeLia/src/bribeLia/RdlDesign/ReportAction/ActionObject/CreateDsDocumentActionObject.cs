/*
 * Report action object whose type is fixed to CreateDsDoc; name, id and parameters come from
 * BaseActionObject.
 */
namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public class CreateDsDocumentActionObject : BaseActionObject
    {
        public override Keysystems.DWH2.ReportingHelper.DwhActionType ActionType
        {
            get { return Keysystems.DWH2.ReportingHelper.DwhActionType.CreateDsDoc; }
        }
    }
}
