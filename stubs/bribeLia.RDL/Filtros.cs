// Stand-in: the report engine's filter model (report parameters, filter rows and groups, and the
// data dictionary of a pre-printed form) is not part of this code base. Only the members that the
// filter dialogs call, with the behaviour they rely on.
using System;
using System.Collections.Generic;

namespace bribeLia.RDL
{
    public class ReportParm
    {
        public ReportParm(string name) { Name = name; }

        public string Name { get; private set; }
        public string Prompt { get; set; }
        public string DataType { get; set; }
        public bool AllowBlank { get; set; }
        public bool AllowNull { get; set; }

        public override string ToString() { return Name; }
    }

    public struct structTabla
    {
        public string name;
        public string desc;
    }

    public struct structCampos
    {
        public string name;
        public string desc;
        public Type datatype;
    }

    /// <summary>A table of the dictionary with the fields selected for the form.</summary>
    public class camposSel
    {
        public structTabla Tabla;
        public List<structCampos> lstCampos = new List<structCampos>();
    }

    /// <summary>One filter row: 'P' new parameter, 'E' existing parameter, 'V' fixed values.</summary>
    public class strucFiltros
    {
        public List<ReportParm> Parametros = new List<ReportParm>();
        public List<string> Valor = new List<string>();
        public char Tipo;
        public structCampos stCampo;
        public string ValorStr;
        public string conector;
        public string tabla;
    }

    public class grpFiltros
    {
        string nombre;
        public List<strucFiltros> Filtros = new List<strucFiltros>();

        public grpFiltros(string name) { nombre = name; }

        public void addFiltro(strucFiltros filtro) { Filtros.Add(filtro); }

        public override string ToString() { return nombre; }
    }

    public class BriteVexDiccionario
    {
        public List<camposSel> selField = new List<camposSel>();
        public List<grpFiltros> lstGrpFiltros = new List<grpFiltros>();

        /// <summary>The display name of a table, by its name.</summary>
        public string buscaTablaXNombre(string tableName)
        {
            foreach (camposSel sel in selField)
            {
                if (sel.Tabla.name == tableName) return sel.Tabla.desc;
            }
            return tableName;
        }
    }

    /// <summary>A field offered for filtering; it equals the saved filter rows on that field.</summary>
    public class itemsGrid
    {
        public structTabla tabla;
        public structCampos campo;

        public itemsGrid(structTabla tabla, structCampos campo)
        {
            this.tabla = tabla;
            this.campo = campo;
        }

        public override bool Equals(object obj)
        {
            strucFiltros filtro = obj as strucFiltros;
            if (filtro == null) return base.Equals(obj);
            return filtro.tabla == tabla.name && filtro.stCampo.name == campo.name;
        }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return tabla.desc + "." + campo.desc; }
    }

    /// <summary>Links a grid row to its field in the list and to its filter.</summary>
    public class valoresGrid
    {
        public int indexLista;
        public int indexGrid;
        public strucFiltros stFiltros;

        public valoresGrid(int indexLista, int indexGrid, strucFiltros stFiltros)
        {
            this.indexLista = indexLista;
            this.indexGrid = indexGrid;
            this.stFiltros = stFiltros;
        }
    }
}
