// Stand-in for the report designer program (not part of this code base): the names of the loaded
// report's items (every named element inside a ReportItems element). The name list is one
// instance for as long as the report is unchanged.
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace bribeLia.RdlDesign
{
    public class ReportNames
    {
        private readonly Dictionary<string, XmlNode> items = new Dictionary<string, XmlNode>();
        private readonly List<string> names = new List<string>();

        public ReportNames(XmlDocument report)
        {
            foreach (XmlNode reportItems in report.GetElementsByTagName("ReportItems"))
            {
                foreach (XmlNode item in reportItems.ChildNodes)
                {
                    XmlAttribute name = item.Attributes == null ? null : item.Attributes["Name"];
                    if (name != null && !items.ContainsKey(name.Value))
                    {
                        items.Add(name.Value, item);
                        names.Add(name.Value);
                    }
                }
            }
        }

        /// <summary>The item names in the order of the report.</summary>
        public ICollection ReportItemNames
        {
            get { return names; }
        }

        /// <summary>The report item of that name, or null.</summary>
        public XmlNode GetRINodeFromName(string name)
        {
            XmlNode node;
            return items.TryGetValue(name, out node) ? node : null;
        }
    }
}
