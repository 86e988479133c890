using Keysystems.DWH2.ReportingHelper;
using bribeLia.RdlDesign.ReportAction.Common.SchemaFilter;

namespace bribeLia.RdlDesign.ReportAction.ActionControl
{
    // The document actions edit what OpenDocumentActionControl edits: a document picked in the
    // navigator and the filter of its attributes.

    public class AddDsDocumentActionControl : OpenDocumentActionControl { }

    public class CreateDsDocumentActionControl : OpenDocumentActionControl { }

    /// <summary>
    /// Also edits a new edition of a document (ActionFactory: CreateDsDocumentEdition).
    /// </summary>
    public class EditDsDocumentActionControl : OpenDocumentActionControl { }

    public class SetDsDocumentStatusActionControl : OpenDocumentActionControl { }

    /// <summary>
    /// Визуальное отображение действия над элементом справочника: a dictionary picked in the
    /// navigator and the filter of its attributes.
    /// </summary>
    public abstract class DictionaryItemActionControl : OpenDocumentActionControl
    {
        protected DictionaryItemActionControl()
        {
            navigatorFormTitle = "Справочники";
            actionObjectType = DwhActionObject.Dictionary;
            schema = ActionObjectSchema.Dictionary;
            Controls.Find("ultraLabel1", true)[0].Text = "Наименование справочника:";
            Controls.Find("ultraLabel2", true)[0].Text = "Идентификатор справочника:";
        }
    }

    public class EditDictionaryItemActionControl : DictionaryItemActionControl { }

    public class EditDictionaryItem2ActionControl : DictionaryItemActionControl { }

    public class CreateDictionaryItem2ActionControl : DictionaryItemActionControl { }

    public class DeleteDictionaryItemActionControl : DictionaryItemActionControl { }
}
