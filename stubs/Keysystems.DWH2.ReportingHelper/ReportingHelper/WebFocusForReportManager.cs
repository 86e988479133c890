// Stand-in for the DWH helper library (outside code, not to be had here): the designer files name
// this namespace in a using line and use nothing from it.
namespace Keysystems.DWH2.ReportingHelper.WebFocusForReportManager
{
    internal static class ReportManagerNamespace
    {
    }
}
