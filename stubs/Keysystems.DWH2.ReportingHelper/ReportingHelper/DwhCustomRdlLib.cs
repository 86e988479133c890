// Stand-in for the DWH helper library (outside code, not to be had here): the custom functions that
// reports call as Code.Dwh.Name(...). The expression editor lists every public static method here by
// reflection, so only the functions the designer code uses or writes into reports are present.
using System.Collections;
using System.Text.RegularExpressions;

namespace Keysystems.DWH2.ReportingHelper
{
    public static class DwhCustomRdlLib
    {
        /// <summary>
        /// A sort key giving natural order: every run of digits is padded with zeros to 20 places,
        /// so "Textbox2" sorts before "Textbox10".
        /// </summary>
        public static string NaturalSorting(string value)
        {
            if (value == null)
                return "";
            return Regex.Replace(value, @"\d+", m => m.Value.PadLeft(20, '0'));
        }

        /// <summary>
        /// True when the value of a (multi-value) parameter holds the item; a single value is
        /// compared as it is.
        /// </summary>
        public static bool ArrayListContains(object list, string item)
        {
            IEnumerable values = list as IEnumerable;
            if (list is string || values == null)
                return list != null && list.ToString() == item;
            foreach (object value in values)
            {
                if (value != null && value.ToString() == item)
                    return true;
            }
            return false;
        }
    }
}
