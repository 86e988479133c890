using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using bribeLia.RdlDesign;

namespace RdlDesign.Tests
{
    /// <summary>The designer's part for the dialog tests: the sample report, the dialogs' controls, waiting for the window thread.</summary>
    internal static class DialogTestHelpers
    {
        public static DesignXmlDraw SampleReport()
        {
            XmlDocument report = new XmlDocument();
            report.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample.rdl"));
            return new DesignXmlDraw(report);
        }

        /// <summary>
        /// The expression editor loads the DWH helper library from the program's folder; the test
        /// host's folder is the SDK's, so the library the tests reference is handed over as loaded.
        /// </summary>
        public static void HelperLibraryBesideTheProgram()
        {
            typeof(ExprEditorDlg).GetField("dwhAssembly", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, typeof(Keysystems.DWH2.ReportingHelper.DwhCustomRdlLib).Assembly);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
