/*
 * Collects each report parameter's name, listed values and multi-value flag from the sample
 * report, opens the visibility dialog on them, and prints the dialog result and, on OK only, the
 * visibility expression it built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace bribeLia.RdlDesign.Example
{
    /// <summary>`visibility`: hands the report's parameters and their valid values to the visibility dialog and prints the Hidden expression.</summary>
    static class VisibilityCommand
    {
        public static int Run()
        {
            DesignXmlDraw draw = SampleReport.Load();
            Dictionary<string, Tuple<List<string>, bool>> parameters = new Dictionary<string, Tuple<List<string>, bool>>();
            foreach (XmlElement parameter in draw.ReportDocument.GetElementsByTagName("ReportParameter"))
            {
                // Every ParameterValue element below the parameter adds the text of its Value
                // child, in document order; a parameter with none gets an empty list.
                List<string> values = parameter.GetElementsByTagName("ParameterValue").Cast<XmlElement>().Select(v => v["Value"].InnerText).ToList();
                // Only a MultiValue whose trimmed text is exactly "true" sets the flag; "True" or
                // a missing element gives false.
                bool multiValue = parameter["MultiValue"] != null && parameter["MultiValue"].InnerText.Trim() == "true";
                // Add throws when a second parameter has the same name.
                parameters.Add(parameter.GetAttribute("Name"), Tuple.Create(values, multiValue));
            }
            using (VisibilityFromParameterDlg dlg = new VisibilityFromParameterDlg { Parameters = parameters })
            {
                DialogResult result = dlg.ShowDialog();
                Console.WriteLine("DialogResult: " + result);
                if (result == DialogResult.OK)
                    Console.WriteLine("Visibility: " + dlg.Visibility);
            }
            return 0;
        }
    }
}
