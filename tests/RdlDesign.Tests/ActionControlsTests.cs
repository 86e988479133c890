/*
 * Drives the designer's action controls as a user would, each hosted in a real shown form. Host
 * builds a DesignXmlDraw from the sample report, sets a static navigator catalogue and swaps in
 * delegates for report templates, schema trees and EOD template queries, so the controls need
 * nothing beyond the test. Pick, ExpressionNext and Answer register replies for the navigator,
 * expression editor or message box that the next step opens; Click and Handle then fire the
 * control's non-public handlers by reflection. Each fact reads ActionObject back and flattens its
 * parameters with Saved to compare what would be stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using bribeLia.RDL;
using bribeLia.RdlDesign;
using bribeLia.RdlDesign.ReportAction;
using bribeLia.RdlDesign.ReportAction.ActionControl;
using bribeLia.RdlDesign.ReportAction.Common.SchemaFilter;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin;
using Xunit;
using static RdlDesign.Tests.DialogTestHelpers;
using static RdlDesign.Tests.FilterDialogsTests;

namespace RdlDesign.Tests
{
    /// <summary>The existing action controls as the designer's action dialog hosts them, read back as it saves them.</summary>
    [Collection("Dialogs")]
    public class ActionControlsTests
    {
        /// <summary>
        /// Records every id and schema pair the getSchemaTree delegate receives. It is static and
        /// also read by ActionFactoryTests, so Host clears it and each fact reads it straight after
        /// acting; the shared Dialogs collection keeps these classes from running in parallel.
        /// </summary>
        internal static readonly List<Tuple<int, ActionObjectSchema>> SchemaRequests = new List<Tuple<int, ActionObjectSchema>>();

        public ActionControlsTests()
        {
            // The controls open the expression editor, which needs the helper library in place
            // before any test shows it.
            HelperLibraryBesideTheProgram();
        }

        /// <summary>The designer with its DWH repository: a report text, a document's attributes, an EOD template's queries, and the navigator's objects.</summary>
        internal static DesignXmlDraw Host()
        {
            // The picks below show the navigator offering only entries of the control's kind:
            // index 1 under OpenDocument gives 202, and index 0 under RunCalcMeasure gives 401.
            DwhNavigatorForm.Catalogue = new XmlDocument();
            DwhNavigatorForm.Catalogue.LoadXml("<Catalogue><Report Id='101' Name='Продажи' /><Document Id='201' Name='Счет' /><Document Id='202' Name='Платеж' />"
                + "<RunCalcMeasure Id='401' Name='Выручка' /><EodTemplate Id='501' Name='Сведения' /></Catalogue>");
            DesignXmlDraw draw = SampleReport();
            // Only report 101 has a template; its two ReportParameter names are what the refresh
            // button lists.
            draw.getTemplate = id => id == "101" ? "<Report><ReportParameters><ReportParameter Name='Year' /><ReportParameter Name='Region' /></ReportParameters></Report>" : null;
            // Every request is recorded; id 0 gets a null tree, and any other id gets the sample
            // tree from SchemaFilterControlTests.
            draw.getSchemaTree = new Func<int, ActionObjectSchema, bool, SchemaFilterTree>((id, schema, all) =>
            {
                SchemaRequests.Add(Tuple.Create(id, schema));
                return id == 0 ? null : SchemaFilterControlTests.Tree();
            });
            // Every template yields one query, revenue, with Year and Region; the EOD control
            // stores their values under names such as revenue|Year.
            draw.LoadEodTemplateQueries = id => new[] { new RdlQueryInfo { fullName = "Выручка", shortName = "revenue", parameters = {
                new RdlParameterInfo { paramName = "Year", paramCaption = "Год", paramType = "Integer" },
                new RdlParameterInfo { paramName = "Region", paramCaption = "Регион", paramType = "String" } } } };
            // Cleared last, so each test counts only the requests its own control makes.
            SchemaRequests.Clear();
            return draw;
        }

        internal static Form Show(Control control)
        {
            Form form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            // DoEvents lets the form process its pending load and layout messages before the test
            // touches the control.
            Application.DoEvents();
            return form;
        }

        // The user picks the object at that place in the navigator the next button opens.
        static void Pick(Control control, string editor, int index)
        {
            // The reply is registered before the click so it is in place when the click opens the
            // navigator. It selects the list index and presses the accept button.
            WhenShown<DwhNavigatorForm>(f => { f.Controls.OfType<ListBox>().Single().SelectedIndex = index; f.AcceptButton.PerformClick(); });
            Click(Ctl<UltraTextEditor>(control, editor));
        }

        internal static void Click(UltraTextEditor editor)
        {
            // Raises the protected OnEditorButtonClick for the first right-side button, as a click
            // on that button would.
            Raise(editor, "OnEditorButtonClick", new EditorButtonEventArgs(editor.ButtonsRight[0]));
        }

        internal static void ExpressionNext(string expression)
        {
            // When the editor next opens, it gets this expression and is closed with OK.
            WhenShown<ExprEditorDlg>(d => { d.Expression = expression; d.DialogResult = DialogResult.OK; });
        }

        internal static void Handle(object owner, string handler, object sender, EventArgs e)
        {
            // Calls a non-public instance handler by name; an unknown name makes GetMethod return
            // null and the call throw NullReferenceException.
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new[] { sender, e });
        }

        // Answers the message box the next question shows.
        internal static void Answer(DialogResult answer)
        {
            // A Windows Forms timer ticks on the UI thread even while a message box runs its own
            // loop. Every 50 ms it looks for a visible box by type name, stops once found and sets
            // its DialogResult, which closes it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Dispose();
                box.DialogResult = answer;
            };
            timer.Start();
        }

        static string[] Saved(IEnumerable<DrillParameter> parameters)
        {
            // Flattens each parameter to name=value omit unblock, so an expression value shows a
            // double equals sign, for example Year==Parameters!Year.Value.
            return parameters.Select(p => p.ParameterName + "=" + p.ParameterValue + " " + p.ParameterOmit + " " + p.ParameterUnblock).ToArray();
        }

        [Fact]
        public void OpenReportPicksAReportListsItsParametersAndAsksAboutEmptyValues()
        {
            DesignXmlDraw draw = Host();
            // A stored ModalFrame of True must show as a checked modal box.
            List<DrillParameter> saved = new List<DrillParameter> { new DrillParameter("ModalFrame", "True", "false", "false") };
            // An open-report action with id 0 and no name, that is, no report chosen yet.
            BaseActionControl control = ActionFactory.ResolveActionControl("OpenReport;0;", saved, draw, "Sales");
            using (Show(control))
            {
                Assert.True(Ctl<UltraCheckEditor>(control, "uceModal").Checked);
                Pick(control, "uteObject", 0);
                // Refresh loads report 101's template into dsParameters, one row per
                // ReportParameter: Year, then Region.
                Ctl<UltraButton>(control, "ubRefreshParameters").PerformClick();
                DataTable rows = Field<DataSet>(control, "dsParameters").Tables[0];
                Assert.Equal(new object[] { "Year", "Region" }, rows.Rows.Cast<DataRow>().Select(r => r["name"]));
                ExpressionNext("=Parameters!Year.Value");
                // Presses the value cell's button on the Year row, which opens the expression
                // editor answered above.
                Handle(control, "ugParameters_ClickCellButton", null, new CellEventArgs(new UltraGridCell(rows.DefaultView[0], "value")));
                // Region gets no value but is marked unblock.
                rows.Rows[1]["unblock"] = true;
                Ctl<UltraCheckEditor>(control, "uceModal").Checked = false;

                // Region has no value: Cancel keeps the dialog open, Yes marks it ignored.
                Answer(DialogResult.Cancel);
                // Validation asks about Region's empty value: Cancel leaves the action invalid,
                // and Yes accepts it and saves Region with omit true.
                Assert.False(control.ValidateAction());
                Answer(DialogResult.Yes);
                Assert.True(control.ValidateAction());

                // The pick sets type;id;name, and ModalFrame is saved first with its new value
                // False.
                Assert.Equal("OpenReport;101;Продажи", control.ActionObject.ActionString);
                Assert.Equal(new[] { "ModalFrame=False false false", "Year==Parameters!Year.Value false false", "Region= true true" }, Saved(control.ActionObject.Parameters));
            }
        }

        [Fact]
        public void RunEodTemplateRestoresItsValuesAndSavesTheFlagsAndTheFilledOnes()
        {
            DesignXmlDraw draw = Host();
            // A list stored before "Запрашивать путь" existed: its flag and values stay in their places.
            List<DrillParameter> older = new List<DrillParameter> { new DrillParameter("Не показывать протокол", "True", "false", "false"),
                new DrillParameter("revenue|Year", "True", "false", "false") };
            BaseActionControl olderControl = ActionFactory.ResolveActionControl("RunEODTemplate;501;Сведения", older, draw, "Sales");
            using (Show(olderControl))
            {
                // The stored True of revenue|Year shows on the Year row and Region stays empty.
                // The missing ask-path flag reads as unchecked and is saved as False in second
                // place.
                Assert.Equal(new object[] { "True", "" }, Field<DataSet>(olderControl, "dsParameters").Tables[0].Rows.Cast<DataRow>().Select(r => r["value"]));
                Assert.True(Ctl<UltraCheckEditor>(olderControl, "uceNotShowProtocol").Checked);
                Assert.False(Ctl<UltraCheckEditor>(olderControl, "uceAskPath").Checked);
                Assert.Equal(new[] { "Не показывать протокол=True false false", "Запрашивать путь=False false false", "revenue|Year=True false false" },
                    Saved(olderControl.ActionObject.Parameters));
            }

            List<DrillParameter> saved = new List<DrillParameter> { new DrillParameter("Не показывать протокол", "True", "false", "false"),
                new DrillParameter("Запрашивать путь", "False", "false", "false"), new DrillParameter("revenue|Year", "2024", "false", "false") };
            BaseActionControl control = ActionFactory.ResolveActionControl("RunEODTemplate;501;Сведения", saved, draw, "Sales");
            using (Show(control))
            {
                DataTable rows = Field<DataSet>(control, "dsParameters").Tables[0];
                // Stored values are matched by their query|parameter name: the stored value on
                // Year, nothing on Region.
                Assert.Equal(new object[] { "2024", "" }, rows.Rows.Cast<DataRow>().Select(r => r["value"]));
                Assert.True(Ctl<UltraCheckEditor>(control, "uceNotShowProtocol").Checked);

                // Picking the template again starts its values afresh.
                Pick(control, "uteCalcName", 0);
                ExpressionNext("=Parameters!Region.Value");
                Handle(control, "ugParameters_ClickCellButton", null, new CellEventArgs(new UltraGridCell(rows.DefaultView[1], "value")));
                Ctl<UltraCheckEditor>(control, "uceAskPath").Checked = true;

                Assert.Equal(new[] { "Не показывать протокол=True false false", "Запрашивать путь=True false false", "revenue|Region==Parameters!Region.Value false false" },
                    Saved(control.ActionObject.Parameters));
            }
        }

        [Fact]
        public void RunCalcMeasurePicksAMeasureAndKeepsItsParameters()
        {
            DesignXmlDraw draw = Host();
            // Picking a measure leaves the stored DateBegin parameter as it was.
            BaseActionControl control = ActionFactory.ResolveActionControl("RunCalcMeasure;0;", new List<DrillParameter> { new DrillParameter("DateBegin", "2024-01-01", "false", "false") }, draw, "Sales");
            using (Show(control))
            {
                Pick(control, "uteCalcName", 0);

                Assert.Equal("RunCalcMeasure;401;Выручка", control.ActionObject.ActionString);
                Assert.Equal(new[] { "DateBegin=2024-01-01 false false" }, Saved(control.ActionObject.Parameters));
            }
        }

        [Fact]
        public void OpenDocumentReloadsTheAttributeFilterOfThePickedDocument()
        {
            DesignXmlDraw draw = Host();
            // IsMask is set outside the constructor and must survive the reload that follows the
            // pick.
            List<DrillParameter> saved = new List<DrillParameter> { new DrillParameter("Number", "=Fields!Region.Value", "false", "false") { IsMask = "true" } };
            BaseActionControl control = ActionFactory.ResolveActionControl("OpenDocument;201;Счет", saved, draw, "Sales");
            using (Show(control))
            {
                Pick(control, "uteObject", 1);

                // The control requests document 201's schema on opening and 202's after the pick,
                // in that order.
                Assert.Equal(new[] { Tuple.Create(201, ActionObjectSchema.Document), Tuple.Create(202, ActionObjectSchema.Document) }, SchemaRequests);
                Assert.Equal("OpenDocument;202;Платеж", control.ActionObject.ActionString);
                Assert.Equal(new[] { "Number==Fields!Region.Value false false" }, Saved(control.ActionObject.Parameters));
                Assert.Equal("true", control.ActionObject.Parameters[0].IsMask);
            }
        }

        [Fact]
        public void ListControlsSaveTheirCodeExpressionUnderTheirOwnType()
        {
            DesignXmlDraw draw = Host();
            // Each list control is paired with the action type and parameter name it must save.
            foreach (var list in new[] { Tuple.Create((BaseActionControl)new OpenDictionaryItemsListActionControl(), DwhActionType.DictItem, "Код справочника"),
                Tuple.Create((BaseActionControl)new OpenDocumentItemsListActionControl(), DwhActionType.Document, "Код документа") })
            {
                using (Show(list.Item1))
                {
                    // A new action: the control is initialized with no object handed in.
                    list.Item1.Initialize(draw, "Sales");
                    ExpressionNext("=Fields!Region.Value");
                    // The editor's button opens the expression editor, and its result is saved as
                    // the single parameter named for the list's kind.
                    Click(Ctl<UltraTextEditor>(list.Item1, "ultraTextEditor1"));

                    // No action text was given, so the type comes from the control class alone.
                    Assert.Equal(list.Item2, list.Item1.ActionObject.ActionType);
                    Assert.Equal(new[] { list.Item3 + "==Fields!Region.Value false false" }, Saved(list.Item1.ActionObject.Parameters));
                }
            }
        }
    }
}
