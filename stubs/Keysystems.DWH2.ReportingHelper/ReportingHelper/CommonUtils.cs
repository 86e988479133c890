// Stand-in for the DWH helper library (outside code, not to be had here): reads the text resources
// that this assembly ships (rdlfuncs.xml: the descriptions of the expression functions).
using System.IO;
using System.Linq;
using System.Reflection;

namespace Keysystems.DWH2.ReportingHelper
{
    public static class CommonUtils
    {
        /// <summary>The text of the embedded resource with that file name, or null when there is none.</summary>
        public static string GetStringFromResources(string name)
        {
            Assembly assembly = typeof(CommonUtils).Assembly;
            string resource = assembly.GetManifestResourceNames().FirstOrDefault(r => r.EndsWith("." + name));
            if (resource == null)
                return null;
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resource)))
                return reader.ReadToEnd();
        }
    }
}
