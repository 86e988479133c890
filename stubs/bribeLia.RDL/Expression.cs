// Stand-in for the report engine (not part of this code base): an RDL expression. FinalPassParsing
// checks it against the report before it is run: brackets and quotes balanced, and every
// Fields!X and Parameters!X it names defined in the report. Error_string holds the first fault
// found, or null. A text that does not start with '=' is a constant and is not checked.
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace bribeLia.RDL
{
    public class Expression
    {
        private readonly string source;

        public Expression(string expr)
        {
            source = expr ?? "";
        }

        public string Error_string { get; private set; }

        public void FinalPassParsing(XmlDocument report)
        {
            Error_string = null;
            string text = source.Trim();
            if (!text.StartsWith("="))
                return;

            // String literals are blanked out of the code ("" inside one is a quote), so brackets
            // and names are looked for in the code alone.
            StringBuilder code = new StringBuilder();
            bool inString = false;
            int depth = 0;
            for (int i = 1; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '"' && inString && i + 1 < text.Length && text[i + 1] == '"')
                {
                    i++;
                    continue;
                }
                if (c == '"')
                    inString = !inString;
                code.Append(inString ? ' ' : c);
                if (inString)
                    continue;
                if (c == '(')
                    depth++;
                else if (c == ')' && --depth < 0)
                {
                    Error_string = string.Format("Лишняя закрывающая скобка (позиция {0})", i + 1);
                    return;
                }
            }
            if (inString)
                Error_string = "Не закрыта кавычка";
            else if (depth > 0)
                Error_string = "Не хватает закрывающей скобки";
            if (Error_string != null)
                return;

            foreach (Match m in Regex.Matches(code.ToString(), @"\b(Fields|Parameters)!(\w+)"))
            {
                bool field = m.Groups[1].Value == "Fields";
                if (!Defined(report, field ? "Field" : "ReportParameter", m.Groups[2].Value))
                {
                    Error_string = string.Format(field ? "Поле '{0}' не найдено в отчете" : "Параметр '{0}' не найден в отчете", m.Groups[2].Value);
                    return;
                }
            }
        }

        private static bool Defined(XmlDocument report, string element, string name)
        {
            return report != null && report.GetElementsByTagName(element).Cast<XmlElement>().Any(e => e.GetAttribute("Name") == name);
        }
    }
}
