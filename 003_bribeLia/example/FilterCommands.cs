// The filter dialogs' commands: a small dictionary built in code, the dialogs opened as the
// designer opens them, and what the caller reads back printed when they close.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using bribeLia.RDL;

namespace bribeLia.RdlDesign.Example
{
    static class FilterCommands
    {
        static structCampos Campo(string name, string desc, Type datatype)
        {
            return new structCampos { name = name, desc = desc, datatype = datatype };
        }

        static camposSel Tabla(string name, string desc, params structCampos[] campos)
        {
            camposSel sel = new camposSel { Tabla = new structTabla { name = name, desc = desc } };
            sel.lstCampos.AddRange(campos);
            return sel;
        }

        // Two tables with text and number fields, and one saved group of two rows.
        static BriteVexDiccionario Diccionario()
        {
            BriteVexDiccionario dic = new BriteVexDiccionario();
            dic.selField.Add(Tabla("clientes", "Clientes", Campo("nombre", "Nombre", typeof(string)),
                Campo("ciudad", "Ciudad", typeof(string)), Campo("edad", "Edad", typeof(int))));
            dic.selField.Add(Tabla("facturas", "Facturas", Campo("folio", "Folio", typeof(int)),
                Campo("importe", "Importe", typeof(decimal)), Campo("serie", "Serie", typeof(string))));

            // The edad filter uses lstCampos[2] and carries a report parameter in Parametros. The
            // ciudad filter below uses lstCampos[1] and carries a literal in Valor. The first
            // filter in the group has an empty conector, and the second uses "Y".
            strucFiltros edad = new strucFiltros { conector = "", tabla = "clientes", stCampo = dic.selField[0].lstCampos[2], Tipo = 'P' };
            edad.Parametros.Add(new ReportParm("clientes_edad") { Prompt = "Edad", DataType = "System.Int32", AllowNull = true });
            // ValorStr is set last, after Parametros or Valor has been filled, because ArmaValor
            // receives the whole filter.
            edad.ValorStr = DialogGroupFilter.ArmaValor("Es mayor o igual que", edad);
            strucFiltros ciudad = new strucFiltros { conector = "Y", tabla = "clientes", stCampo = dic.selField[0].lstCampos[1], Tipo = 'V' };
            ciudad.Valor.Add("Monterrey");
            ciudad.ValorStr = DialogGroupFilter.ArmaValor("No es igual a", ciudad);
            grpFiltros grupo = new grpFiltros("Clientes foráneos");
            grupo.addFiltro(edad);
            grupo.addFiltro(ciudad);
            dic.lstGrpFiltros.Add(grupo);
            return dic;
        }

        static void Imprime(grpFiltros grupo, List<ReportParm> parametros)
        {
            // grupo may be null, which prints "(ninguno)" and skips the filter lines.
            Console.WriteLine("Grupo: " + (grupo == null ? "(ninguno)" : grupo.ToString()));
            if (grupo != null)
            {
                foreach (strucFiltros f in grupo.Filtros)
                {
                    // ValorStr is appended right after the field name, with no separator between
                    // them.
                    Console.WriteLine("  conector '" + f.conector + "'  " + f.tabla + "." + f.stCampo.name + f.ValorStr
                        + "  (Tipo " + f.Tipo + ", Parametros [" + string.Join(", ", f.Parametros) + "], Valor [" + string.Join(", ", f.Valor) + "])");
                }
            }
            Console.WriteLine("LParamsGral:");
            foreach (ReportParm p in parametros)
            {
                // AllowBlank is printed only when it is true.
                Console.WriteLine("  " + p.Name + ": " + p.Prompt + ", " + p.DataType + (p.AllowBlank ? ", AllowBlank" : ""));
            }
        }

        // The group dialog as the data-set dialog opens it: the report's parameters are offered too.
        public static int GroupFilter()
        {
            BriteVexDiccionario dic = Diccionario();
            DialogDatabase host = new DialogDatabase();
            host.StartPosition = FormStartPosition.CenterScreen;
            host.lbParameters.Items.Add(new ReportParm("Empresa") { Prompt = "Empresa", DataType = "System.String" });
            // The host is shown without blocking before it is passed as the owner of the modal
            // dialog. Its lbParameters already holds the Empresa parameter at that point.
            host.Show();
            DialogGroupFilter dlg = new DialogGroupFilter(dic, dic.lstGrpFiltros);
            DialogResult res = dlg.ShowDialog(host);
            Console.WriteLine("DialogResult: " + res);
            if (res == DialogResult.OK)
            {
                // grpFiltro and LParamsGral are read only after the dialog closes with OK.
                Imprime(dlg.grpFiltro, dlg.LParamsGral);
            }
            return 0;
        }

        // The filter page of the new-form wizard, hosted in a form; a new form has no saved group.
        public static int Wizard()
        {
            BriteVexDiccionario dic = Diccionario();
            // Clearing the saved groups leaves the wizard with no group to start from.
            dic.lstGrpFiltros.Clear();
            Form host = new Form();
            host.Text = "Nueva forma pre-impresa: filtros";
            host.StartPosition = FormStartPosition.CenterScreen;
            wzdFiltros wzd = new wzdFiltros("", host, dic);
            // The host takes the wizard's own size before the wizard is docked to fill it.
            host.ClientSize = wzd.Size;
            wzd.Dock = DockStyle.Fill;
            host.Controls.Add(wzd);
            // Application.Run blocks until the host form closes. Only then are Filtro and
            // LParamsGral read, and Imprime also covers a null Filtro.
            Application.Run(host);
            Imprime(wzd.Filtro, wzd.LParamsGral);
            return 0;
        }
    }
}
