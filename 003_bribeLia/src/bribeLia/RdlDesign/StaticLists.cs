/*
 * Holds the fixed entries the expression editor offers: global values, plain and aggregate
 * function templates, operators, colour names and special symbols, each a readonly array of
 * display strings.
 */
namespace bribeLia.RdlDesign
{
    /// <summary>
    /// The fixed word lists of the expression editor. Global entries carry the "=Globals!" prefix,
    /// which the editor cuts for display; colours are names that ColorTranslator.FromHtml reads.
    /// </summary>
    internal static class StaticLists
    {
        /// <summary>
        /// Each entry is already a full expression, starting with '='; readonly fixes only the
        /// array reference, so an element can still be replaced.
        /// </summary>
        public static readonly string[] GlobalList =
        {
            "=Globals!PageNumber",
            "=Globals!TotalPages",
            "=Globals!ExecutionTime",
            "=Globals!ReportFolder",
            "=Globals!ReportName",
            "=Globals!ReportServerUrl"
        };

        /// <summary>
        /// Argument names inside the brackets are placeholder text in the template, not values.
        /// </summary>
        public static readonly string[] FunctionList =
        {
            "iif(condition, truePart, falsePart)",
            "Switch(condition1, value1, condition2, value2)",
            "Choose(index, value1, value2)"
        };

        public static readonly string[] AggrFunctionList =
        {
            "Sum(expression)",
            "Avg(expression)",
            "Count(expression)",
            "CountDistinct(expression)",
            "CountRows()",
            "Min(expression)",
            "Max(expression)",
            "First(expression)",
            "Last(expression)",
            "RunningValue(expression, function, scope)",
            "RowNumber(scope)"
        };

        /// <summary>
        /// The "\\" entry is a single backslash character, escaped for C#.
        /// </summary>
        public static readonly string[] OperatorList =
        {
            "+", "-", "*", "/", "\\", "^", "Mod", "&",
            "=", "<>", "<", ">", "<=", ">=", "Like", "Is",
            "And", "Or", "Not", "Xor", "AndAlso", "OrElse"
        };

        public static readonly string[] ColorList =
        {
            "Black", "White", "Gray", "LightGrey", "Red", "DarkRed", "Orange", "Yellow",
            "Green", "LightGreen", "Blue", "LightBlue", "Navy", "Purple", "Brown", "Transparent"
        };

        public static readonly string[] SpecialSymbolList =
        {
            "vbCrLf", "vbTab", "Chr(34)", "Nothing"
        };
    }
}
