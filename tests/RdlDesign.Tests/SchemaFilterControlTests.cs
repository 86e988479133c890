/*
 * Checks the schema filter control's attribute tree against a small SchemaFilterTree and a saved
 * list of DrillParameter. The test shows saved parameters in the tree, edits cells by calling the
 * control's own handlers, builds a value through AttributeValueConstructor, then steps through
 * name search with Find and Next. The control writes into the same parameter list it was given,
 * which the final assertion reads back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using bribeLia.RDL;
using bribeLia.RdlDesign.Customs.Src.StaticFunctions;
using bribeLia.RdlDesign.ReportAction.Common.SchemaFilter;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Xunit;
using static RdlDesign.Tests.ActionControlsTests;
using static RdlDesign.Tests.DialogTestHelpers;
using static RdlDesign.Tests.FilterDialogsTests;

namespace RdlDesign.Tests
{
    [Collection("Dialogs")]
    public class SchemaFilterControlTests
    {
        public SchemaFilterControlTests()
        {
            // xUnit creates a new instance for each test, so this runs before every test in the
            // class.
            HelperLibraryBesideTheProgram();
        }

        /// <summary>Номер (text), Дата (date), Контрагент (id) with Наименование (text) under it.</summary>
        internal static SchemaFilterTree Tree()
        {
            // The tree has three roots, Номер, Дата and Контрагент, with Наименование as
            // Контрагент's only child. The test addresses utSchema nodes by these positions, so
            // adding or reordering nodes shifts them.
            SchemaFilterTree tree = new SchemaFilterTree();
            SchemaFilterTreeItem client = new SchemaFilterTreeItem { Key = "Client", Id = 3, Name = "Контрагент", DataType = TypeCode.Int32 };
            client.Childs.Add(new SchemaFilterTreeItem { Parent = client, Key = "Client.Name", Id = 4, Name = "Наименование", DataType = TypeCode.String });
            tree.Nodes.Add(new SchemaFilterTreeItem { Key = "Number", Id = 1, Name = "Номер", DataType = TypeCode.String });
            tree.Nodes.Add(new SchemaFilterTreeItem { Key = "Date", Id = 2, Name = "Дата", DataType = TypeCode.DateTime });
            tree.Nodes.Add(client);
            return tree;
        }

        [Fact]
        public void AttributeTreeShowsSavedParametersFindsNamesAndGivesOneParameterPerExpression()
        {
            List<DrillParameter> saved = new List<DrillParameter> { new DrillParameter("Date", "=Today()", "true", "false") };
            SchemaFilterControl control = new SchemaFilterControl();
            using (Show(control))
            {
                control.Initialize(Host(), "Sales", saved, Tree());
                UltraTree utSchema = Field<UltraTree>(control, "utSchema");
                UltraTreeNodeColumnsCollection columns = utSchema.ColumnSettings.RootColumnSet.Columns;
                UltraTreeNode number = utSchema.Nodes[0], date = utSchema.Nodes[1], name = utSchema.Nodes[2].Nodes[0];
                Assert.Equal("=Today()", date.GetCellText(columns["expression"]));
                // The saved Date row shows its expression, and its mask cell is locked (None).
                // Номер, which has no saved parameter, can be edited when selected.
                Assert.Equal(new[] { AllowCellEdit.WhenSelected, AllowCellEdit.None }, new[] { number, date }.Select(n => n.Cells["is_mask"].AllowEdit).ToArray());

                // The user ticks the mask and types an expression for Номер, and builds Наименование's value.
                Handle(control, "utSchema_CellValueChanged", utSchema, new CellValueChangedEventArgs(number, columns["is_mask"], true));
                Handle(control, "utSchema_CellValueChanged", utSchema, new CellValueChangedEventArgs(number, columns["expression"], "=Fields!Region.Value"));
                // The expression column has a single editor. Its second right-hand button opens
                // AttributeValueConstructor with the current value as "ParameterValue==...".
                // Setting row 2's value cell to "true" appends ";ReadOnly=true".
                EditorWithText editor = (EditorWithText)columns["expression"].Editor;
                editor.Value = "=Fields!Product.Value";
                WhenShown<AttributeValueConstructor>(f =>
                {
                    Assert.Equal("ParameterValue==Fields!Product.Value", f.MultiValue);
                    Field<DataGridView>(f, "dgValues").Rows[2].Cells[1].Value = "true";
                    f.DialogResult = DialogResult.OK;
                });
                Handle(control, "editor_EditorButtonClick", editor, new EditorButtonEventArgs(editor.ButtonsRight[1]));
                Assert.Equal("ParameterValue==Fields!Product.Value;ReadOnly=true", editor.Value);
                // The built value reaches the Наименование row only when its CellValueChanged is
                // handled with it.
                Handle(control, "utSchema_CellValueChanged", utSchema, new CellValueChangedEventArgs(name, columns["expression"], editor.Value));

                // Find and next go through the names that hold the text, then report no more.
                UltraTextEditor uteFind = Ctl<UltraTextEditor>(control, "uteFind");
                // "н" matches Номер, which has only an uppercase Н, so the search ignores case. It
                // also matches Контрагент and Наименование. After the third match, Next has
                // nothing left and the border turns Maroon.
                uteFind.Text = "н";
                Ctl<UltraButton>(control, "ubFind").PerformClick();
                Assert.Same(number, utSchema.ActiveNode);
                Ctl<UltraButton>(control, "ubNext").PerformClick();
                Assert.Same(utSchema.Nodes[2], utSchema.ActiveNode);
                Ctl<UltraButton>(control, "ubNext").PerformClick();
                Ctl<UltraButton>(control, "ubNext").PerformClick();
                Assert.Equal(Color.Maroon, uteFind.Appearance.BorderColor);

                // The list passed to Initialize is changed in place. Each entry is written as
                // key=value omit mask. Номер is added with the mask set, Дата is unchanged, and
                // Client.Name uses its dotted key. Контрагент, which has no expression, adds
                // nothing.
                Assert.Same(saved, control.DrillParameters);
                Assert.Equal(new[] { "Number==Fields!Region.Value false true", "Date==Today() true false", "Client.Name=ParameterValue==Fields!Product.Value;ReadOnly=true false false" },
                    saved.Select(p => p.ParameterName + "=" + p.ParameterValue + " " + p.ParameterOmit + " " + p.IsMask));
            }
        }
    }
}
