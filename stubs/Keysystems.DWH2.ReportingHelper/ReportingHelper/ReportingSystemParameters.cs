// Stand-in for the DWH helper library (outside code, not to be had here): system values shared by
// the report designer and the report server.
namespace Keysystems.DWH2.ReportingHelper
{
    public static class ReportingSystemParameters
    {
        /// <summary>The value of the "all values" item of a report parameter.</summary>
        public const string AllReportParameterItem = "<AllReportParameterItem>";

        /// <summary>Joins a query's short name and a parameter's name into one parameter name.</summary>
        public const string ReportParametersSeparator = "|";
    }
}
