/*
 * Report action object whose type is fixed to CallControlProtocol; name, id and parameters come
 * from BaseActionObject.
 */
namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public class CallControlProtocolActionObject : BaseActionObject
    {
        public override Keysystems.DWH2.ReportingHelper.DwhActionType ActionType
        {
            get { return Keysystems.DWH2.ReportingHelper.DwhActionType.CallControlProtocol; }
        }

    }
}
