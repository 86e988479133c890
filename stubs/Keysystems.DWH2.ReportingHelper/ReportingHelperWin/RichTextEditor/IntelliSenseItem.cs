// Stand-in for the DWH helper library (outside code, not to be had here): the words the expression
// editor offers to complete, with their kind and description.
namespace Keysystems.DWH2.ReportingHelperWin.RichTextEditor
{
    public enum IntelliSenseItemType
    {
        Error,
        Excel,
        NetFunction,
        MathFunction,
        StringFunction,
        DateFunction,
        FinFunction,
        ConvertFunction,
        EdArray,
        EdStatement,
        EdGlobals,
        EdParameter,
        EdField,
        EdColor,
        EdFunction,
        EdAggregate,
        EdDataSet,
        EdDeclare,
        EdDataSetFields,
        EdReportFunction,
        EdOperators,
        EdSpecialSymbol,
        EdFileFunction
    }

    public enum EditorHighlightingStrategy
    {
        CSharp,
        ExpressionEditor
    }

    public class IntelliSenseItem
    {
        public IntelliSenseItem(IntelliSenseItemType type, string text, string description)
        {
            Type = type;
            Text = text;
            Description = description;
        }

        public IntelliSenseItemType Type { get; private set; }
        public string Text { get; private set; }
        public string Description { get; private set; }
    }
}
