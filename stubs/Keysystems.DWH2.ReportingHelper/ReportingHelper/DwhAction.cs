// Stand-in for the DWH helper library (outside code, not to be had here): the click action of a
// report item as the report stores it. Its text holds the type, the object's id and the object's
// name, "Type;Id;Name" (the name last, so it may hold any text); parameters travel apart from it.
using System;

namespace Keysystems.DWH2.ReportingHelper
{
    /// <summary>
    /// The action types. The designer's factory names some under a longer name: each long name is
    /// the same value as its short one, so a stored action reopens under either.
    /// </summary>
    public enum DwhActionType
    {
        /// <summary>No action, or a type this library does not know.</summary>
        None,
        RunSqlScript,
        OpenReport,
        Hyperlink,
        GotoBookmark,
        OpenCalcTable,
        OpenDocument,
        EditDictItem,
        DictItem,
        Document,
        AddDocToEod,
        CreateDsDocEdition,
        SetDsDocStatus,
        RunCalcMeasure,
        OpenFile,
        EditData,
        AddDictItem,
        AddDictItem2,
        CreateDsDoc,
        CallControlProtocol,
        RunEODTemplate,
        EditDsDocFlow,
        EditDictItem2,
        DelDictItem,
        ExportReport,
        OpenPivotTable,

        OpenHyperlink = Hyperlink,
        EditDictionaryItem = EditDictItem,
        OpenDictionaryItemsList = DictItem,
        OpenDocumentItemsList = Document,
        AddDsDocument = AddDocToEod,
        CreateDsDocumentEdition = CreateDsDocEdition,
        SetDsDocumentStatus = SetDsDocStatus,
        CreateDictionaryItem2 = AddDictItem2,
        CreateDsDocument = CreateDsDoc,
        EditDsDocument = EditDsDocFlow,
        EditDictionaryItem2 = EditDictItem2,
        DeleteDictionaryItem = DelDictItem
    }

    public class DwhAction
    {
        private const char Separator = ';';

        public DwhAction()
        {
        }

        /// <summary>Reads a stored action text; an empty text or an unknown type gives the type None.</summary>
        public DwhAction(string actionString)
        {
            string[] parts = (actionString ?? "").Split(new[] { Separator }, 3);
            DwhActionType type;
            if (Enum.TryParse(parts[0].Trim(), true, out type) && Enum.IsDefined(typeof(DwhActionType), type))
                ActionType = type;
            int id;
            if (parts.Length > 1 && int.TryParse(parts[1], out id))
                ActionId = id;
            if (parts.Length > 2)
                ActionName = parts[2];
        }

        public DwhActionType ActionType { get; set; }

        /// <summary>The name of the object the action works on.</summary>
        public string ActionName { get; set; }

        /// <summary>The id of the object the action works on.</summary>
        public int ActionId { get; set; }

        public string ActionString
        {
            get { return string.Join(Separator.ToString(), ActionType, ActionId, ActionName); }
        }
    }
}
