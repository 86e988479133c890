/*
 * Report action object whose type is fixed to CreateDsDocEdition; name, id and parameters come
 * from BaseActionObject.
 */
namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public class CreateDsDocumentEditionActionObject : BaseActionObject
    {
        public override Keysystems.DWH2.ReportingHelper.DwhActionType ActionType
        {
            get { return Keysystems.DWH2.ReportingHelper.DwhActionType.CreateDsDocEdition; }
        }
    }
}
