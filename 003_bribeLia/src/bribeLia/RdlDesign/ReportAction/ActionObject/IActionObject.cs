namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    /// <summary>
    /// Действие элемента отчета. The designer reads an action through BaseActionObject, which
    /// implements this; nothing is read through the interface itself.
    /// </summary>
    public interface IActionObject
    {
    }
}
