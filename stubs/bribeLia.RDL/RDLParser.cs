// Stand-in for the report engine (not part of this code base): the parser of a report's RDL text,
// as far as the designer's dialogs read it: the report parameters the user is asked for.
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace bribeLia.RDL
{
    public class RDLParser
    {
        private readonly string rdl;

        public RDLParser(string rdl)
        {
            this.rdl = rdl;
        }

        /// <summary>Throws XmlException on a text that is not XML.</summary>
        public Report Parse()
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(rdl);
            return new Report(document.GetElementsByTagName("ReportParameter").Cast<XmlElement>()
                .Select(p => new UserReportParameter(p.GetAttribute("Name"))).ToList());
        }
    }

    public class Report
    {
        internal Report(List<UserReportParameter> parameters)
        {
            UserReportParameters = parameters;
        }

        public IEnumerable<UserReportParameter> UserReportParameters { get; private set; }
    }

    public class UserReportParameter
    {
        internal UserReportParameter(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
