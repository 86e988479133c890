/*
 * Checks ActionFactory's two entry points for every action type, and the fixed parameter layouts
 * of several action objects. The first fact turns each DwhActionType into stored text with
 * DwhAction and resolves it both to an object and to a control on the Host designer. It expects
 * the control's ActionString to parse back to the same type, name and id, and uses the shared
 * SchemaRequests log to check which types load a document or dictionary schema. The other facts
 * set parameters on RunSqlScript, hyperlink, bookmark and file objects and read them back through
 * their typed properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bribeLia.RDL;
using bribeLia.RdlDesign;
using bribeLia.RdlDesign.ReportAction;
using bribeLia.RdlDesign.ReportAction.ActionControl;
using bribeLia.RdlDesign.ReportAction.ActionObject;
using bribeLia.RdlDesign.ReportAction.Common.SchemaFilter;
using Keysystems.DWH2.ReportingHelper;
using Xunit;
using static RdlDesign.Tests.ActionControlsTests;

namespace RdlDesign.Tests
{
    [Collection("Dialogs")]
    public class ActionFactoryTests
    {
        /// <summary>
        /// Types whose control loads a document schema when opened. The types in DictionaryTypes
        /// load a dictionary schema, and every other type loads none.
        /// </summary>
        static readonly DwhActionType[] DocumentTypes = { DwhActionType.OpenDocument, DwhActionType.AddDsDocument, DwhActionType.CreateDsDocumentEdition,
            DwhActionType.SetDsDocumentStatus, DwhActionType.CreateDsDocument, DwhActionType.EditDsDocument };
        static readonly DwhActionType[] DictionaryTypes = { DwhActionType.EditDictionaryItem, DwhActionType.CreateDictionaryItem2,
            DwhActionType.EditDictionaryItem2, DwhActionType.DeleteDictionaryItem };

        [Fact]
        public void EveryActionTypeReopensInItsControlAndGivesBackTheSameTypeNameAndId()
        {
            DesignXmlDraw draw = Host();
            // Distinct drops repeats that GetValues returns when enum members share a value.
            foreach (DwhActionType type in Enum.GetValues(typeof(DwhActionType)).Cast<DwhActionType>().Distinct())
            {
                // The name contains a semicolon, the separator of the stored text, so the round
                // trip shows the name is kept whole.
                string stored = new DwhAction { ActionType = type, ActionName = "Объект; №1", ActionId = 7 }.ActionString;
                List<DrillParameter> parameters = new List<DrillParameter> { new DrillParameter("p", "v", "false", "false") };
                BaseActionObject action = ActionFactory.ResolveActionObject(stored, parameters);
                // Cleared after ResolveActionObject, so only the control's schema requests are
                // counted.
                SchemaRequests.Clear();
                using (BaseActionControl control = ActionFactory.ResolveActionControl(stored, new List<DrillParameter>(), draw, "Sales"))
                {
                    // None and AddDictItem have no case in the factory.
                    if (type == DwhActionType.None || type == DwhActionType.AddDictItem)
                    {
                        Assert.Null(action);
                        Assert.Null(control);
                        continue;
                    }
                    Assert.Equal(Tuple.Create(type, "Объект; №1", 7), Tuple.Create(action.ActionType, action.ObjectName, action.ObjectId));
                    // The object keeps the very list it was given.
                    Assert.Same(parameters, action.Parameters);
                    DwhAction back = new DwhAction(control.ActionObject.ActionString);
                    Assert.Equal(Tuple.Create(type, "Объект; №1", 7), Tuple.Create(back.ActionType, back.ActionName, back.ActionId));
                    ActionObjectSchema[] schema = DocumentTypes.Contains(type) ? new[] { ActionObjectSchema.Document }
                        : DictionaryTypes.Contains(type) ? new[] { ActionObjectSchema.Dictionary } : new ActionObjectSchema[0];
                    // Requests are compared by schema kind and order; a type in neither array must
                    // make no request.
                    Assert.Equal(schema, SchemaRequests.Select(r => r.Item2).ToArray());
                }
            }
            // An unknown type name gives a null control rather than an exception.
            Assert.Null(ActionFactory.ResolveActionControl("Nope;7;x", new List<DrillParameter>(), draw, "Sales"));
        }

        [Fact]
        public void RunSqlScriptKeepsExactlySevenNamedParametersWithDefaults()
        {
            // Two given parameters are padded to seven named ones. The first value becomes the
            // script; the second's empty value gives the default question, and its TRUE omit flag
            // reads as the question's omit.
            RunSqlScriptActionObject sql = new RunSqlScriptActionObject { Parameters = { new DrillParameter("x", "SELECT 1", "false", "false"), new DrillParameter("y", "", "TRUE", "false") } };
            Assert.Equal("SELECT 1", sql.SqlScript);
            Assert.Equal(new[] { "Sql скрипт", "Вопрос выполн.", "Сообщ. заверш.", "Сообщ. выполн.", "Сообщ. об ошиб.", "Обновить отчет", "Вывести протокол" }, sql.Parameters.Select(p => p.ParameterName));
            Assert.Equal("Выполнить SQL скрипт?", sql.SqlScriptRunQuestion);
            Assert.True(sql.SqlScriptRunQuestionOmit);
            Assert.False(sql.RefreshReport);
            // Setting RefreshReport writes True into the sixth parameter's value.
            sql.RefreshReport = true;
            Assert.Equal("True", sql.Parameters[5].ParameterValue);

            // After extra entries are added, a read shows the flag unchanged and the list back at
            // seven entries.
            sql.Parameters.AddRange(new[] { new DrillParameter("8", "", "false", "false"), new DrillParameter("9", "", "false", "false") });
            Assert.True(sql.RefreshReport);
            Assert.Equal(7, sql.Parameters.Count);
        }

        [Fact]
        public void SingleValueActionsKeepTheirValueInTheFirstParameter()
        {
            OpenHyperlinkActionObject link = new OpenHyperlinkActionObject();
            // An object with no parameters set reads an empty hyperlink.
            Assert.Equal("", link.Hyperlink);
            link.Hyperlink = "http://example.org";
            // A null parameter list is rebuilt when Bookmark is set.
            GotoBookmarkActionObject bookmark = new GotoBookmarkActionObject { Parameters = null, Bookmark = "Итоги" };
            OpenFileActionObject file = new OpenFileActionObject { FileId = "42" };
            Assert.Equal(new[] { "Ссылка=http://example.org", "Закладка=Итоги", "Ид файла=42" },
                new BaseActionObject[] { link, bookmark, file }.Select(o => o.Parameters.Single()).Select(p => p.ParameterName + "=" + p.ParameterValue));

            // A stored text gives an object its name and id; its own type stays.
            link.ActionString = "OpenReport;5;Продажи";
            // Only the name and id are taken from the text; the string still parses as the
            // Hyperlink type.
            Assert.Equal(Tuple.Create(DwhActionType.Hyperlink, "Продажи", 5), Tuple.Create(new DwhAction(link.ActionString).ActionType, link.ObjectName, link.ObjectId));
        }
    }
}
