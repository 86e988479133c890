using System.Collections.Generic;

namespace bribeLia.RdlDesign
{
    /// <summary>
    /// The designer's shared state for the expression editor: the history of inserted items, kept
    /// for the whole process.
    /// </summary>
    internal static class DesignerUtility
    {
        /// <summary>Key: the item's group caption; Value: the inserted text. Latest last.</summary>
        public static readonly List<KeyValuePair<string, string>> FavoriteFuncs = new List<KeyValuePair<string, string>>();

        /// <summary>Appends the item; an item already in the history moves to the end.</summary>
        public static void AddFavoriteFunc(string group, string text)
        {
            KeyValuePair<string, string> item = new KeyValuePair<string, string>(group, text);
            FavoriteFuncs.Remove(item);
            FavoriteFuncs.Add(item);
        }
    }
}
