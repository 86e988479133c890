// Stand-in for the report designer program (not part of this code base): its drawing surface's
// view of the loaded report, as the dialogs read it. It works on the RDL XmlDocument: data sets,
// their fields, report parameters, report item names, and the designer's current selection; and
// the host's callbacks into the DWH repository, which the host program sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using bribeLia.RDL;

namespace bribeLia.RdlDesign
{
    public class DesignXmlDraw
    {
        public DesignXmlDraw(XmlDocument report)
        {
            ReportDocument = report;
            ReportNames = new ReportNames(report);
            SelectedList = new List<XmlNode>();
            EnableIntelliSense = true;
        }

        public XmlDocument ReportDocument { get; private set; }

        /// <summary>The user's option: completion in the expression editor.</summary>
        public bool EnableIntelliSense { get; set; }

        public ReportNames ReportNames { get; private set; }

        /// <summary>Host callback: the RDL text of the report with that id.</summary>
        public Func<string, string> getTemplate { get; set; }

        /// <summary>
        /// Host callback: (object id, ActionObjectSchema, bool) gives the object's attribute tree, a
        /// SchemaFilterTree. Those types belong to the dialogs' library, which references this one,
        /// so the callback is bound at run time.
        /// </summary>
        public dynamic getSchemaTree { get; set; }

        /// <summary>Host callback: the queries of the EOD template with that id and their parameters.</summary>
        public Func<int, IEnumerable<RdlQueryInfo>> LoadEodTemplateQueries { get; set; }

        /// <summary>The selected report items; empty when the report itself is selected.</summary>
        public List<XmlNode> SelectedList { get; private set; }

        public int SelectedCount
        {
            get { return SelectedList.Count; }
        }

        public IEnumerable<string> DataSetNames
        {
            get { return Elements(ReportDocument, "DataSet").Select(d => d.GetAttribute("Name")); }
        }

        /// <summary>
        /// The data set of a data region (its DataSetName, or the report's only data set), or the
        /// name of a DataSet node itself.
        /// </summary>
        public string GetDataSetNameValue(XmlNode node)
        {
            if (node.Name == "DataSet")
                return ((XmlElement)node).GetAttribute("Name");
            XmlNode name = node.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.Name == "DataSetName");
            if (name != null)
                return name.InnerText.Trim();
            string[] dataSets = DataSetNames.ToArray();
            return dataSets.Length == 1 ? dataSets[0] : null;
        }

        /// <summary>The data set's field names ("=Fields!F.Value" as expressions), or null for an unknown data set.</summary>
        public string[] GetFields(string dataSetName, bool asExpression)
        {
            XmlElement dataSet = Elements(ReportDocument, "DataSet").FirstOrDefault(d => d.GetAttribute("Name") == dataSetName);
            if (dataSet == null)
                return null;
            return Elements(dataSet, "Field").Select(f => Name(f, asExpression ? "=Fields!{0}.Value" : "{0}")).ToArray();
        }

        /// <summary>The report parameters' names ("=Parameters!P.Value" as expressions).</summary>
        public string[] GetReportParameters(bool asExpression)
        {
            return Elements(ReportDocument, "ReportParameter").Select(p => Name(p, asExpression ? "=Parameters!{0}.Value" : "{0}")).ToArray();
        }

        private static IEnumerable<XmlElement> Elements(XmlNode root, string name)
        {
            XmlNodeList list = root is XmlDocument ? ((XmlDocument)root).GetElementsByTagName(name) : ((XmlElement)root).GetElementsByTagName(name);
            return list.Cast<XmlElement>();
        }

        private static string Name(XmlElement element, string format)
        {
            return string.Format(format, element.GetAttribute("Name"));
        }
    }
}
