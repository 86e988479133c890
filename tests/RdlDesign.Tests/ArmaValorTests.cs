/*
 * Checks DialogGroupFilter.ArmaValor, which turns a comparison name and a strucFiltros into the
 * SQL fragment that follows a column, and checks that the filter grids map saved fragments back to
 * comparison names. Filtro builds a filter on table clientes: type V carries literal values, and
 * any other type carries one ReportParm. The first fact checks each comparison with parameters and
 * with literal values. The second saves one filter per comparison for P and for V, then opens the
 * group filter dialog and the filter wizard and expects grid column 2 to list the comparisons in
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using bribeLia.RDL;
using bribeLia.RdlDesign;
using Xunit;
using static RdlDesign.Tests.FilterDialogsTests;

namespace RdlDesign.Tests
{
    /// <summary>The SQL fragment of each comparison, and the comparison read back from it.</summary>
    [Collection("Dialogs")]
    public class ArmaValorTests
    {
        // The comparisons in the order of the grids' list.
        static readonly string[] Comparisons =
        {
            "Es igual a", "No es igual a", "Es mayor que", "Es mayor o igual que", "Es menor que", "Es menor o igual que",
            "Comienza por", "No comienza por", "Termina con", "No termina con", "Contiene", "No contiene",
            "Se encuentra entre", "No se encuentra entre",
        };

        static strucFiltros Filtro(char tipo, structCampos campo, params string[] valores)
        {
            strucFiltros f = new strucFiltros { Tipo = tipo, tabla = "clientes", stCampo = campo };
            if (tipo == 'V') f.Valor.AddRange(valores);
            else f.Parametros.Add(new ReportParm("clientes_" + campo.name));
            return f;
        }

        /// <summary>
        /// Nombre is a text field and Edad a numeric one, as the fragments show: a quoted text
        /// value versus the bare 5.
        /// </summary>
        static readonly structCampos Nombre = Diccionario().selField[0].lstCampos[0];
        static readonly structCampos Edad = Diccionario().selField[0].lstCampos[1];

        [Fact]
        public void ArmaValor_builds_the_fragment_of_each_comparison()
        {
            // Range comparisons wrap literal values in parentheses as an IN list, and a null
            // comparison falls back to equality.
            string[][] cases =
            {
                // comparison, with a new or existing parameter, with the text value Ana
                new[] { "Es igual a", " = @clientes_nombre", " = 'Ana'" },
                new[] { "No es igual a", " != @clientes_nombre", " != 'Ana'" },
                new[] { "Es mayor que", " > @clientes_nombre", " > 'Ana'" },
                new[] { "Es mayor o igual que", " >= @clientes_nombre", " >= 'Ana'" },
                new[] { "Es menor que", " < @clientes_nombre", " < 'Ana'" },
                new[] { "Es menor o igual que", " <= @clientes_nombre", " <= 'Ana'" },
                new[] { "Comienza por", " Like @clientes_nombre + '%' ", " Like 'Ana%' " },
                new[] { "No comienza por", " Not Like @clientes_nombre + '%' ", " Not Like 'Ana%' " },
                new[] { "Termina con", " Like '%' + @clientes_nombre", " Like '%Ana' " },
                new[] { "No termina con", " Not Like '%' + @clientes_nombre", " Not Like '%Ana' " },
                new[] { "Contiene", " Like '%' + @clientes_nombre + '%' ", " Like '%Ana%' " },
                new[] { "No contiene", " Not Like '%' + @clientes_nombre + '%' ", " Not Like '%Ana%' " },
                new[] { "Está en el rango", " In @clientes_nombre", " In ('Ana')" },
                new[] { "No está en el rango", " Not In @clientes_nombre", " Not In ('Ana')" },
                new[] { null, " = @clientes_nombre", " = 'Ana'" },
            };
            foreach (string[] c in cases)
            {
                // P and E give the same parameter fragment. V quotes the value and puts the %
                // wildcards inside the literal instead of concatenating them.
                Assert.Equal(c[1], DialogGroupFilter.ArmaValor(c[0], Filtro('P', Nombre)));
                Assert.Equal(c[1], DialogGroupFilter.ArmaValor(c[0], Filtro('E', Nombre)));
                Assert.Equal(c[2], DialogGroupFilter.ArmaValor(c[0], Filtro('V', Nombre, "Ana")));
            }
            // A numeric field's value is written without quotes.
            Assert.Equal(" > 5", DialogGroupFilter.ArmaValor("Es mayor que", Filtro('V', Edad, "5")));
            // a typed apostrophe is doubled in the SQL literal, and kept as typed in Valor
            strucFiltros apostrofos = Filtro('V', Nombre, "O'Brien", "D'Arcy");
            // Several values are joined with commas inside the IN list, while a pattern comparison
            // uses only the first value.
            Assert.Equal(" Not In ('O''Brien','D''Arcy')", DialogGroupFilter.ArmaValor("No está en el rango", apostrofos));
            Assert.Equal(" Like '%O''Brien%' ", DialogGroupFilter.ArmaValor("Contiene", apostrofos));
            Assert.Equal(new[] { "O'Brien", "D'Arcy" }, apostrofos.Valor);
            // A between value on a numeric field is written as typed, in the form low And high.
            Assert.Equal(" Not Between 18 And 65", DialogGroupFilter.ArmaValor("No se encuentra entre", Filtro('V', Edad, "18 And 65")));
            strucFiltros between = Filtro('P', Edad);
            // A parameter between makes ArmaValor leave exactly two parameters, named field_Desde
            // and field_Hasta, with Desde and Hasta prompts.
            Assert.Equal(" Between @edad_Desde And @edad_Hasta", DialogGroupFilter.ArmaValor("Se encuentra entre", between));
            Assert.Equal(new[] { "Edad Desde:", "Edad Hasta:" }, between.Parametros.Select(p => p.Prompt));
        }

        [Fact]
        public void Saved_rows_read_back_their_comparison()
        {
            grpFiltros saved = new grpFiltros("Todas");
            foreach (char tipo in new[] { 'P', 'V' })
            {
                foreach (string comparison in Comparisons)
                {
                    // Between comparisons get a value already in quoted low And high form, since
                    // literal between values are written as typed.
                    strucFiltros f = Filtro(tipo, Nombre, comparison.Contains("entre") ? "'a' And 'z'" : "Ana");
                    // ValorStr holds the fragment that the grids read the comparison back from.
                    f.ValorStr = DialogGroupFilter.ArmaValor(comparison, f);
                    saved.addFiltro(f);
                }
            }
            // The P rows come first and then the V rows, each group in the Comparisons order.
            string[] expected = Comparisons.Concat(Comparisons).ToArray();

            using (DialogDatabase host = new DialogDatabase())
            {
                host.Show();
                DialogGroupFilter dlg = new DialogGroupFilter(Diccionario(), new List<grpFiltros> { saved }, saved);
                dlg.Show(host);
                // Column 2 holds the comparison recovered from each saved fragment.
                Assert.Equal(expected, Ctl<DataGridView>(dlg, "dgFiltros").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                dlg.Close();
            }
            BriteVexDiccionario dic = Diccionario();
            // The wizard reads its groups from the dictionary, so the saved group is added there.
            dic.lstGrpFiltros.Add(saved);
            using (Form host = new Form())
            {
                wzdFiltros wzd = new wzdFiltros("", host, dic);
                host.Controls.Add(wzd);
                host.Show();
                Assert.Equal(expected, Ctl<DataGridView>(wzd, "dgFiltros").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            }
        }
    }
}
