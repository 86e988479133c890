using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using bribeLia.RDL;
using bribeLia.RdlViewer;

namespace bribeLia.RdlDesign
{
    public partial class wzdFiltros : UserControl
    {
        /// <summary>
        /// Replaced by the dictionary passed to the constructor; this instance only exists until
        /// construction finishes.
        /// </summary>
        BriteVexDiccionario _ciDic = new BriteVexDiccionario();
        Form _parent = null;
        public grpFiltros grpFiltro = new grpFiltros("fltWizard");
        //Lista que contiene todos los parámetros que se crean
        public List<ReportParm> LParamsGral = new List<ReportParm>();
        DataSet dsFiltro = new DataSet();

        /// <summary>
        /// The conexion argument is not read here. Fields listed in the combo come from
        /// ciDic.selField, and only the first saved filter group is shown again.
        /// </summary>
        public wzdFiltros(string conexion, System.Windows.Forms.Form parent, BriteVexDiccionario ciDic)
        {
            InitializeComponent();
            _parent = parent;
            _ciDic = ciDic;
            dsFiltro.Tables.Add();
            dsFiltro.Tables[0].Columns.Add("Conector");
            dsFiltro.Tables[0].Columns.Add("Campo");
            dsFiltro.Tables[0].Columns.Add("Filtro");

            //Columnas del grid de datos
            dgFiltros.Columns[0].DataPropertyName = "Conector";
            dgFiltros.Columns[1].DataPropertyName = "Campo";
            dgFiltros.Columns[2].DataPropertyName = "Filtro";
            dgFiltros.AutoGenerateColumns = false; 

            //Recorre las tablas y sus campos para ir cargando el combo
            List<itemsGrid> l_items = new List<itemsGrid>();
            foreach (camposSel fTable in _ciDic.selField)
            {
                foreach (structCampos fCampo in fTable.lstCampos)
                {
                    l_items.Add(new itemsGrid(fTable.Tabla, fCampo));
                }
            }

            //Se agregan al combo las tablas con sus campos 
            cmbCampos.Items.AddRange(l_items.ToArray()); 
            
            //Recorre los filtros que estan en el diccionario para agregarlos al grid
            if (_ciDic.lstGrpFiltros.Count > 0)
            {
                // The control then edits the saved group in place, so rows added or deleted here
                // change the dictionary's group directly.
                this.grpFiltro = _ciDic.lstGrpFiltros[0];
                foreach (strucFiltros stFiltro in _ciDic.lstGrpFiltros[0].Filtros)
                {
                    DataRow row = dsFiltro.Tables[0].NewRow();
                    row[0] = stFiltro.conector;
                    // The last matching item wins; when none matches, the Campo cell stays empty.
                    foreach (itemsGrid item in l_items)
                    {
                        if (item.tabla.name == stFiltro.tabla && item.campo.name == stFiltro.stCampo.name)
                        {
                            row[1] = item.tabla.desc + "." + item.campo.desc;
                        }
                    }
                    row[2] = desarmaValor(stFiltro);
                    dsFiltro.Tables[0].Rows.Add(row);
                }

                // The grid is bound only when saved filters exist; otherwise the first Agregar
                // click binds it.
                dgFiltros.DataSource = dsFiltro.Tables[0];
                dgFiltros.Refresh();

            }
            
        }

        /// <summary>
        /// Maps a stored ValorStr back to its comparison label by the first operator substring
        /// found, so the order of the checks decides the result: negated forms are tested first.
        /// Returns null when nothing matches.
        /// </summary>
        private string desarmaValor(strucFiltros stFiltro)
        {
            string valor = null;
            //Tipo de filtro
            if (stFiltro.ValorStr.Contains(" = "))
            {
                valor = "Es igual a";
            }
            else if (stFiltro.ValorStr.Contains(" != "))
            {
                valor = "No es igual a";
            }
            else if (stFiltro.ValorStr.Contains(" > "))
            {
                valor = "Es mayor que";
            }
            else if (stFiltro.ValorStr.Contains(" >= "))
            {
                valor = "Es mayor o igual que";
            }
            else if (stFiltro.ValorStr.Contains(" < "))
            {
                valor = "Es menor que";
            }
            else if (stFiltro.ValorStr.Contains(" <= "))
            {
                valor = "Es menor o igual que";
            }
            else if (stFiltro.ValorStr.Contains(" Not Like '%"))
            {
                if (stFiltro.ValorStr.EndsWith("%' "))
                {
                    valor = "No contiene";
                }
                else
                {
                    valor = "No termina con";
                }
            }
            else if (stFiltro.ValorStr.Contains(" Like '%"))
            {
                if (stFiltro.ValorStr.EndsWith("%' "))
                {
                    valor = "Contiene"; 
                }
                else
                {
                    valor = "Termina con";
                }
            }
            else if (stFiltro.ValorStr.Contains(" Not Like "))
            {
                valor = "No comienza por";
            }
            else if (stFiltro.ValorStr.Contains(" Like "))
            {
                valor = "Comienza por";
            }
            else if (stFiltro.ValorStr.Contains(" Not In "))
            {
                // These two labels are not among the column's items.
                valor = "No está en el rango";
            }
            else if (stFiltro.ValorStr.Contains(" In "))
            {
                valor = "Está en el rango";
            }
            else if (stFiltro.ValorStr.Contains(" Not Between "))
            {
                valor = "No se encuentra entre";
            }
            else if (stFiltro.ValorStr.Contains(" Between "))
            {
                valor = "Se encuentra entre";
            }
            return valor;
        }

        public grpFiltros Filtro
        {
            // Null means no filters, so callers get null rather than an empty group.
            get { if (grpFiltro.Filtros.Count == 0) return null; else return grpFiltro; }
        }

        /// <summary>
        /// Evalua si el nombre del parámetro ya existe 
        /// </summary>
        /// <param name="nombre"></param>
        /// <returns></returns>
        private bool existePrm(string nombre)
        {
            foreach (ReportParm prm in this.LParamsGral)
            {
                if (prm.Name == nombre)
                {
                    return true; 
                }
            }
            return false; 
        }


        /// <summary>
        /// btn que agrega un filtro nuevo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cmbCampos.SelectedItem == null)
            {
                return;
            }

            DataRow nRow = dsFiltro.Tables[0].NewRow();
            // The first row gets an empty connector because there is no earlier row for it to
            // join; later rows default to "Y".
            if (dgFiltros.Rows.Count == 0)
            {
                nRow[0] = "";
            }
            else
            {
                nRow[0] = "Y";
            }
            nRow[1] = cmbCampos.SelectedItem.ToString();
            nRow[2] = "Es igual a";
            dsFiltro.Tables[0].Rows.Add(nRow);
            dgFiltros.DataSource = dsFiltro.Tables[0];
            dgFiltros.Refresh();

            //Se agregan ahora a la sección de filtros..
            bribeLia.RDL.strucFiltros sFiltro = new bribeLia.RDL.strucFiltros();
            sFiltro.conector = nRow[0].ToString();
            sFiltro.stCampo = ((itemsGrid)this.cmbCampos.SelectedItem).campo;
            sFiltro.tabla = ((itemsGrid)this.cmbCampos.SelectedItem).tabla.name;

            //se necesita poder crear estos parámetros que se crean para el filtro como los que ya están definidos
            int i = 0;
            // Makes a name unique among parameters created through this control. For example,
            // table T and field F give T_F, then T_F_1_alt, then T_F_2_alt. Names already in the
            // report outside LParamsGral are not checked.
            string prmName = sFiltro.tabla + "_" + sFiltro.stCampo.name;
            bool isPrm = true;
            while (isPrm)
            {
                isPrm = existePrm(prmName);
                if (isPrm)
                {
                    prmName = sFiltro.tabla + "_" + sFiltro.stCampo.name + "_" + (++i).ToString() + "_alt"; 
                }
            }

            //Se agrega el parámetro .. que formará el xml y los agregará al diseño.. igual al final
            ReportParm nPrm = new ReportParm(prmName);
            // The prompt repeats the suffix number, so the second use reads "Table.Field1".
            if (i == 0)
            {
                nPrm.Prompt = this._ciDic.buscaTablaXNombre(sFiltro.tabla) + "." + sFiltro.stCampo.desc;
            }
            else
            {
                nPrm.Prompt = this._ciDic.buscaTablaXNombre(sFiltro.tabla) + "." + sFiltro.stCampo.desc + i.ToString();
            }
            nPrm.DataType = sFiltro.stCampo.datatype.ToString(); 
            //Un número no puede estar en blanco
            if (nPrm.DataType == "System.Double" || nPrm.DataType == "System.Int16" || nPrm.DataType == "System.Decimal" || nPrm.DataType == "System.Int32" || nPrm.DataType == "System.Int64" || nPrm.DataType == "System.UInt16" || nPrm.DataType == "System.UInt32" || nPrm.DataType == "System.UInt64")
            {
                nPrm.AllowBlank = false; 
            }
            else
            {
                nPrm.AllowBlank = true;
            }

            nPrm.AllowNull = true;

            sFiltro.Parametros.Add(nPrm);
            //Independientemente ponemos este parámetro dentro de la lista de parámetros usados para el filtro
            this.LParamsGral.Add(nPrm); 

            // Set before ArmaValor so the value string is built in parameter form.
            sFiltro.Tipo = 'P';

            //Se crea el CorresString
            sFiltro.ValorStr = DialogGroupFilter.ArmaValor(null, sFiltro); 
            // Filters are appended in the same order as the rows, so a grid row index is also the
            // filter index.
            this.grpFiltro.addFiltro(sFiltro); 
        }

        private void dgFiltros_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            //Elimina el filtro de la colección, y sus parámetros de la lista
            foreach (ReportParm prm in this.grpFiltro.Filtros[e.Row.Index].Parametros)
            {
                this.LParamsGral.Remove(prm);
            }
            this.grpFiltro.Filtros.RemoveAt(e.Row.Index);
        }


        /// <summary>
        /// Cambia el ValueStr en el grpFilter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgFiltros_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
                this.grpFiltro.Filtros[e.RowIndex].conector = dgFiltros.Rows[e.RowIndex].Cells[0].Value.ToString();
            //Cambia el ValueStr en el grpFilter
            if (e.ColumnIndex == 2){ 
                bribeLia.RDL.strucFiltros sFiltro = this.grpFiltro.Filtros[e.RowIndex];
                // Cell values are never null here because every row gets a Filtro value when it is
                // added.
                sFiltro.ValorStr = DialogGroupFilter.ArmaValor(dgFiltros.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), sFiltro, this.LParamsGral); 
            }

        }
    }
}
