using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace bribeLia.RdlDesign.Example
{
    /// <summary>The designer's part: the sample report (Sample.rdl beside the program), loaded as the designer holds it.</summary>
    static class SampleReport
    {
        public static DesignXmlDraw Load()
        {
            XmlDocument report = new XmlDocument();
            report.Load(Path.Combine(Application.StartupPath, "Sample.rdl"));
            return new DesignXmlDraw(report);
        }
    }
}
