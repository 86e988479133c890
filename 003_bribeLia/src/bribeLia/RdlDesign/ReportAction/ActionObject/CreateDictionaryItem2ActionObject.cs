/*
 * Report action object whose type is fixed to AddDictItem2; name, id and parameters come from
 * BaseActionObject.
 */
namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public class CreateDictionaryItem2ActionObject : BaseActionObject
    {
        public override Keysystems.DWH2.ReportingHelper.DwhActionType ActionType
        {
            get { return Keysystems.DWH2.ReportingHelper.DwhActionType.AddDictItem2; }
        }
    }
}
