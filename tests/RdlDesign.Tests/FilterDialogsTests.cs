/*
 * Drives the group filter dialog, the per-row values dialog and the wizard filter page through
 * their own controls and event handlers, then reads back the filter rows, SQL fragments and
 * parameter lists they build. The helpers build a two-table dictionary, find controls by name,
 * raise protected On... methods by reflection and pump messages so the handlers have run before
 * the next step. A modal dialog is handled by arming WhenShown before the ShowDialog or cell click
 * that opens it: a timer waits for the visible form, acts on it and closes it. The "Dialogs"
 * collection keeps these tests from running in parallel with the other dialog tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bribeLia.RDL;
using bribeLia.RdlDesign;
using Xunit;

namespace RdlDesign.Tests
{
    /// <summary>The filter dialogs driven as the user drives them, read back as the designer reads them.</summary>
    [Collection("Dialogs")]
    public class FilterDialogsTests
    {
        /// <summary>
        /// The tests pick fields by position and treat 0, 1 and 2 as nombre, edad and importe.
        /// Changing the order of these adds changes which field every AddField and cmbCampos index
        /// picks.
        /// </summary>
        internal static BriteVexDiccionario Diccionario()
        {
            BriteVexDiccionario dic = new BriteVexDiccionario();
            camposSel clientes = new camposSel { Tabla = new structTabla { name = "clientes", desc = "Clientes" } };
            clientes.lstCampos.Add(new structCampos { name = "nombre", desc = "Nombre", datatype = typeof(string) });
            clientes.lstCampos.Add(new structCampos { name = "edad", desc = "Edad", datatype = typeof(int) });
            camposSel facturas = new camposSel { Tabla = new structTabla { name = "facturas", desc = "Facturas" } };
            facturas.lstCampos.Add(new structCampos { name = "importe", desc = "Importe", datatype = typeof(decimal) });
            dic.selField.Add(clientes);
            dic.selField.Add(facturas);
            return dic;
        }

        /// <summary>
        /// Find searches the whole child tree, and the first match is taken. A name that is not
        /// there leaves an empty array, so [0] throws IndexOutOfRangeException instead of returning
        /// null.
        /// </summary>
        internal static T Ctl<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        // Raises a control's event as the control itself does (OnDoubleClick, OnCellEndEdit...).
        internal static void Raise(Control c, string onEvent, EventArgs e)
        {
            // Instance|NonPublic finds the protected On... method that the control's type
            // inherits. A wrong name makes GetMethod return null, so Invoke throws
            // NullReferenceException. DoEvents then handles any messages the handler queued before
            // the caller asserts.
            c.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        // Picks a value in a grid cell and ends the edit.
        internal static void Edit(DataGridView grid, int row, int column, string value)
        {
            // Setting the cell value bypasses the editing control, so the dialog reacts only to
            // the CellEndEdit that is raised next, just as it would when a user leaves the cell.
            grid.Rows[row].Cells[column].Value = value;
            Raise(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>
        /// Selecting a field and double-clicking it adds a filter row for that field. Each call
        /// appends one row, so three calls give rows 0, 1 and 2 in call order.
        /// </summary>
        internal static void AddField(DialogGroupFilter dlg, int index)
        {
            Ctl<ListBox>(dlg, "lstCampos").SelectedIndex = index;
            Raise(Ctl<ListBox>(dlg, "lstCampos"), "OnDoubleClick", EventArgs.Empty);
        }

        // Runs act on the dialog of type T once the modal dialog opened next is shown.
        internal static void WhenShown<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, also inside ShowDialog's modal loop,
            // which lets act run while ShowDialog blocks. It polls every 50 ms. Disposing it
            // before act stops further ticks, so act runs once. The finally block closes the form
            // even if an assert fails, so ShowDialog returns instead of hanging.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a visible instance counts. If an earlier form of the same type were still
                // open and visible, it would be the one picked.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Dispose();
                try { act(form); }
                finally { form.Close(); }
            };
            timer.Start();
        }

        /// <summary>
        /// The dialog is shown without blocking and owned by host. Typing a name and pressing
        /// btnAceptar starts the group so that fields can be added. The caller closes the dialog.
        /// </summary>
        static DialogGroupFilter NewGroup(DialogDatabase host, BriteVexDiccionario dic, List<grpFiltros> groups, string name)
        {
            DialogGroupFilter dlg = new DialogGroupFilter(dic, groups);
            dlg.Show(host);
            Ctl<ComboBox>(dlg, "cmbGrupos").Text = name;
            Ctl<Button>(dlg, "btnAceptar").PerformClick();
            return dlg;
        }

        /// <summary>
        /// Checks that an empty group cannot be saved, then builds a group of three rows, deletes
        /// one, saves it and reopens it from the saved object.
        /// </summary>
        [Fact]
        public void Group_dialog_saves_new_rows_and_reopens_them()
        {
            BriteVexDiccionario dic = Diccionario();
            List<grpFiltros> groups = new List<grpFiltros>();
            using (DialogDatabase host = new DialogDatabase())
            {
                host.Show();
                // "Guardar" without rows warns, and the dialog stays open
                bool closing = false, closedByGuardar = true;
                WhenShown<DialogGroupFilter>(d =>
                {
                    d.FormClosing += delegate { closing = true; };
                    Ctl<ComboBox>(d, "cmbGrupos").Text = "Vacío";
                    Ctl<Button>(d, "btnAceptar").PerformClick();
                    ActionControlsTests.Answer(DialogResult.OK);
                    Ctl<Button>(d, "btnOK").PerformClick();
                    closedByGuardar = closing;
                });
                // ShowDialog blocks until the action armed above closes the dialog in its finally
                // block.
                new DialogGroupFilter(dic, groups).ShowDialog(host);
                Assert.False(closedByGuardar);

                DialogGroupFilter dlg = NewGroup(host, dic, groups, "Mayores");
                DataGridView grid = Ctl<DataGridView>(dlg, "dgFiltros");
                // The rows are importe, nombre and edad. Row 2 (edad) gets the connector "O" and
                // the >= comparison. Row 0 (importe) is then deleted: OnUserDeletingRow is raised
                // first, then the row is removed from the bound DataTable, as the grid does. This
                // leaves nombre at 0 and edad at 1.
                AddField(dlg, 2);
                AddField(dlg, 0);
                AddField(dlg, 1);
                Edit(grid, 2, 0, "O");
                Edit(grid, 2, 2, "Es mayor o igual que");
                Raise(grid, "OnUserDeletingRow", new DataGridViewRowCancelEventArgs(grid.Rows[0]));
                ((DataTable)grid.DataSource).Rows.RemoveAt(0);
                // Row 0 is now nombre, and "No contiene" turns it into the Not Like '%' + ... +
                // '%' fragment checked below.
                Edit(grid, 0, 2, "No contiene");
                Ctl<Button>(dlg, "btnOK").PerformClick();

                grpFiltros saved = dlg.grpFiltro;
                Assert.Equal("Mayores", saved.ToString());
                // Parameters are named table_field, such as clientes_edad. The first row's
                // connector is empty, and the second keeps the "O" set before the deletion.
                Assert.Equal(new[] { " Not Like '%' + @clientes_nombre + '%' ", " >= @clientes_edad" }, saved.Filtros.Select(f => f.ValorStr));
                Assert.Equal(new[] { "", "O" }, saved.Filtros.Select(f => f.conector));
                Assert.Equal(new[] { "clientes_nombre", "clientes_edad" }, dlg.LParamsGral.Select(p => p.Name));
                dlg.Close();

                // The group is reopened from the saved object, passed as the third argument. The
                // grid shows each comparison's text again and the parameter list is rebuilt from
                // the saved rows.
                groups.Add(saved);
                DialogGroupFilter reopened = new DialogGroupFilter(dic, groups, saved);
                reopened.Show(host);
                DataGridView rows = Ctl<DataGridView>(reopened, "dgFiltros");
                Assert.Equal(new object[] { "No contiene", "Es mayor o igual que" }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                Assert.Equal(new[] { "clientes_nombre", "clientes_edad" }, reopened.LParamsGral.Select(p => p.Name));
                reopened.Close();
            }
        }

        /// <summary>
        /// A between comparison on edad swaps its single parameter for the edad_Desde and
        /// edad_Hasta pair. The values dialog then moves the row between fixed values, new
        /// parameters and cancel, and always updates the same strucFiltros object.
        /// </summary>
        [Fact]
        public void Filter_values_dialog_sets_fixed_values_and_parameters_of_a_row()
        {
            using (DialogDatabase host = new DialogDatabase())
            {
                host.lbParameters.Items.Add(new ReportParm("Empresa"));
                host.Show();
                DialogGroupFilter dlg = NewGroup(host, Diccionario(), new List<grpFiltros>(), "Edades");
                DataGridView grid = Ctl<DataGridView>(dlg, "dgFiltros");
                AddField(dlg, 1);
                Edit(grid, 0, 2, "Se encuentra entre");
                Assert.Equal(new[] { "edad_Desde", "edad_Hasta" }, dlg.LParamsGral.Select(p => p.Name));
                // A click on column 3 of row 0 opens DialogFiltros for that row. Each click below
                // is preceded by its own WhenShown.
                DataGridViewCellEventArgs dots = new DataGridViewCellEventArgs(3, 0);

                object[] offered = null;
                // The host's report parameters are offered in cmbParam. Choosing fixed values 18
                // and 65 drops the row's parameters, so LParamsGral ends up empty.
                WhenShown<DialogFiltros>(f =>
                {
                    offered = Ctl<ComboBox>(f, "cmbParam").Items.Cast<object>().ToArray();
                    Ctl<RadioButton>(f, "rbValor").Checked = true;
                    Ctl<TextBox>(f, "txtVal1").Text = "18";
                    Ctl<TextBox>(f, "txtVal2").Text = "65";
                    Ctl<Button>(f, "btnAceptar").PerformClick();
                });
                Raise(grid, "OnCellClick", dots);
                Assert.Contains(host.lbParameters.Items[0], offered);
                Assert.Empty(dlg.LParamsGral);
                Ctl<Button>(dlg, "btnOK").PerformClick();
                // The later assertions read this same object after further clicks, so the values
                // dialog updates the row in place instead of replacing it.
                strucFiltros row = dlg.grpFiltro.Filtros[0];
                Assert.Equal(" Between 18 And 65", row.ValorStr);

                // When the dialog reopens, txtVal1 and txtVal2 show the stored 18 and 65. Changing
                // only the upper bound to 70 changes only the And part of the fragment.
                string[] shown = null;
                WhenShown<DialogFiltros>(f =>
                {
                    shown = new[] { Ctl<TextBox>(f, "txtVal1").Text, Ctl<TextBox>(f, "txtVal2").Text };
                    Ctl<TextBox>(f, "txtVal2").Text = "70";
                    Ctl<Button>(f, "btnAceptar").PerformClick();
                });
                Raise(grid, "OnCellClick", dots);
                Assert.Equal(new[] { "18", "65" }, shown);
                Assert.Equal(" Between 18 And 70", row.ValorStr);

                // Choosing rbtParam restores the @edad_Desde/@edad_Hasta pair, clears the fixed
                // values in Valor, and makes LParamsGral equal to the row's parameters again.
                WhenShown<DialogFiltros>(f =>
                {
                    Ctl<RadioButton>(f, "rbtParam").Checked = true;
                    Ctl<Button>(f, "btnAceptar").PerformClick();
                });
                Raise(grid, "OnCellClick", dots);
                Assert.Equal(" Between @edad_Desde And @edad_Hasta", row.ValorStr);
                Assert.Equal(new[] { "edad_Desde", "edad_Hasta" }, row.Parametros.Select(p => p.Name));
                Assert.Empty(row.Valor);
                Assert.Equal(row.Parametros, dlg.LParamsGral);

                // Cancel leaves stFltFinal null, and the row keeps the parameter form it had
                // before.
                DialogFiltros cancelled = null;
                WhenShown<DialogFiltros>(f => { cancelled = f; Ctl<Button>(f, "btnCancel").PerformClick(); });
                Raise(grid, "OnCellClick", dots);
                Assert.Null(cancelled.stFltFinal);
                Assert.Equal(" Between @edad_Desde And @edad_Hasta", row.ValorStr);
                dlg.Close();
            }
        }

        /// <summary>
        /// A fixed-value row that is switched to "Es igual a" takes an existing report parameter.
        /// Picking a second parameter replaces the first instead of adding to it.
        /// </summary>
        [Fact]
        public void Filter_values_dialog_puts_an_existing_parameter_in_place_of_fixed_values()
        {
            using (DialogDatabase host = new DialogDatabase())
            {
                ReportParm[] prms = { new ReportParm("Empresa"), new ReportParm("Sucursal") };
                host.lbParameters.Items.AddRange(prms);
                host.Show();
                DialogGroupFilter dlg = NewGroup(host, Diccionario(), new List<grpFiltros>(), "Nombres");
                DataGridView grid = Ctl<DataGridView>(dlg, "dgFiltros");
                AddField(dlg, 0);
                Edit(grid, 0, 2, "Se encuentra entre");
                DataGridViewCellEventArgs dots = new DataGridViewCellEventArgs(3, 0);
                WhenShown<DialogFiltros>(f =>
                {
                    Ctl<RadioButton>(f, "rbValor").Checked = true;
                    Ctl<TextBox>(f, "txtVal1").Text = "A";
                    Ctl<TextBox>(f, "txtVal2").Text = "Z";
                    Ctl<Button>(f, "btnAceptar").PerformClick();
                });
                Raise(grid, "OnCellClick", dots);
                Ctl<Button>(dlg, "btnOK").PerformClick();
                strucFiltros row = dlg.grpFiltro.Filtros[0];

                // a fixed value's row takes an existing parameter, and another in its place
                Edit(grid, 0, 2, "Es igual a");
                // The foreach variable is new in each pass, so each armed action selects its own
                // prm. After Empresa and then Sucursal, only Sucursal is left.
                foreach (ReportParm prm in prms)
                {
                    WhenShown<DialogFiltros>(f =>
                    {
                        Ctl<RadioButton>(f, "rbtParExist").Checked = true;
                        Ctl<ComboBox>(f, "cmbParam").SelectedItem = prm;
                        Ctl<Button>(f, "btnAceptar").PerformClick();
                    });
                    Raise(grid, "OnCellClick", dots);
                }
                Assert.Equal(" = @Sucursal", row.ValorStr);
                Assert.Equal(new[] { prms[1] }, row.Parametros);
                dlg.Close();
            }
        }

        /// <summary>
        /// Runs the wizard page inside a plain Form. Filtro stays null until a row exists.
        /// </summary>
        [Fact]
        public void Wizard_page_adds_edits_and_deletes_parameter_rows()
        {
            using (Form host = new Form())
            {
                wzdFiltros wzd = new wzdFiltros("", host, Diccionario());
                host.Controls.Add(wzd);
                host.Show();
                ComboBox campos = Ctl<ComboBox>(wzd, "cmbCampos");
                DataGridView grid = Ctl<DataGridView>(wzd, "dgFiltros");
                Assert.Null(wzd.Filtro);
                // Indexes 0 and 2 add nombre and importe. Row 1 (importe) then gets < and "O", and
                // row 0 (nombre) is deleted the way the grid deletes it.
                foreach (int i in new[] { 0, 2 })
                {
                    campos.SelectedIndex = i;
                    Ctl<Button>(wzd, "btnAdd").PerformClick();
                }
                Edit(grid, 1, 2, "Es menor que");
                Edit(grid, 1, 0, "O");
                Raise(grid, "OnUserDeletingRow", new DataGridViewRowCancelEventArgs(grid.Rows[0]));
                ((DataTable)grid.DataSource).Rows.RemoveAt(0);

                // The single remaining row keeps the "O" connector although it is now first. Its
                // prompt joins the table and field descriptions, as in "Facturas.Importe".
                strucFiltros row = wzd.Filtro.Filtros.Single();
                Assert.Equal(" < @facturas_importe", row.ValorStr);
                Assert.Equal("O", row.conector);
                Assert.Equal("Facturas.Importe", wzd.LParamsGral.Last().Prompt);

                // the between comparison brings its pair of parameters, in place of the row's one
                campos.SelectedIndex = 1;
                Ctl<Button>(wzd, "btnAdd").PerformClick();
                Edit(grid, 1, 2, "Se encuentra entre");
                Assert.Equal(" Between @edad_Desde And @edad_Hasta", wzd.Filtro.Filtros[1].ValorStr);
                Assert.Equal(new[] { "facturas_importe", "edad_Desde", "edad_Hasta" }, wzd.LParamsGral.Select(p => p.Name));
            }
        }

        /// <summary>
        /// A parameter name that is already in use gets _N_alt and the prompt "desc alt. N". In the
        /// dialog, the saved group's clientes_edad is listed first, so both new edad rows are
        /// numbered 1 and 2. The wizard has no saved groups, so only its second edad row is
        /// numbered.
        /// </summary>
        [Fact]
        public void Repeated_fields_get_numbered_parameters()
        {
            grpFiltros saved = new grpFiltros("Guardado");
            strucFiltros old = new strucFiltros { tabla = "clientes", ValorStr = " = @clientes_edad" };
            old.Parametros.Add(new ReportParm("clientes_edad"));
            saved.addFiltro(old);
            using (DialogDatabase host = new DialogDatabase())
            {
                host.Show();
                DialogGroupFilter dlg = NewGroup(host, Diccionario(), new List<grpFiltros> { saved }, "Nuevo");
                AddField(dlg, 1);
                AddField(dlg, 1);
                Assert.Equal(new[] { "clientes_edad", "clientes_edad_1_alt", "clientes_edad_2_alt" }, dlg.LParamsGral.Select(p => p.Name));
                Assert.Equal(new[] { "Edad alt. 1", "Edad alt. 2" }, dlg.LParamsGral.Skip(1).Select(p => p.Prompt));
                dlg.Close();
            }
            using (Form host = new Form())
            {
                wzdFiltros wzd = new wzdFiltros("", host, Diccionario());
                host.Controls.Add(wzd);
                host.Show();
                Ctl<ComboBox>(wzd, "cmbCampos").SelectedIndex = 1;
                Ctl<Button>(wzd, "btnAdd").PerformClick();
                Ctl<Button>(wzd, "btnAdd").PerformClick();
                Assert.Equal(new[] { "clientes_edad", "clientes_edad_1_alt" }, wzd.LParamsGral.Select(p => p.Name));
            }
        }
    }
}
