// Stand-in for the report engine (not part of this code base): the Visual Basic style functions
// that report expressions may call. The expression editor lists the public static methods here
// by reflection.
using System;

namespace bribeLia.RDL
{
    public static class VBFunctions
    {
        public static string Left(string str, int length) { return str.Substring(0, Math.Min(length, str.Length)); }
        public static string Right(string str, int length) { return str.Substring(str.Length - Math.Min(length, str.Length)); }
        public static string Mid(string str, int start, int length) { return str.Substring(start - 1, Math.Min(length, str.Length - start + 1)); }
        public static int Len(string str) { return str == null ? 0 : str.Length; }
        public static string Trim(string str) { return str.Trim(); }
        public static string UCase(string str) { return str.ToUpper(); }
        public static string LCase(string str) { return str.ToLower(); }
        public static int InStr(string str, string search) { return str.IndexOf(search, StringComparison.Ordinal) + 1; }
        public static int Year(DateTime date) { return date.Year; }
        public static int Month(DateTime date) { return date.Month; }
        public static int Day(DateTime date) { return date.Day; }
        public static DateTime Now() { return DateTime.Now; }
        public static DateTime Today() { return DateTime.Today; }
        public static bool IsNothing(object value) { return value == null || value is DBNull; }
        public static string CStr(object value) { return Convert.ToString(value); }
    }
}
