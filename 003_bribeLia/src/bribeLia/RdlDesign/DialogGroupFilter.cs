/*
 * Windows Forms dialog that names a filter group and builds its list of filter conditions, each
 * rendered as a SQL fragment that uses report parameters or literal values. The caller passes the
 * field dictionary and the existing groups. init fills the field list, binds a one-table DataSet
 * to the grid, and gathers every existing report parameter into LParamsGral so that new parameter
 * names stay distinct. Once the group name is accepted, double-clicking a field adds a grid row
 * and a matching GridVals entry. Grid edits, the '...' button and row deletion keep that entry,
 * its ArmaValor expression and LParamsGral in step, and Guardar replaces the group's Filtros with
 * the GridVals filters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.IsolatedStorage;
using bribeLia.RDL;
using System.Xml.Schema;

namespace bribeLia.RdlDesign
{
	public class DialogGroupFilter : System.Windows.Forms.Form
	{
        /// <summary>
        /// Field dictionary; init turns each field of each selField table into an item of the field
        /// list.
        /// </summary>
        private BriteVexDiccionario _ciDic = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.Panel pnlNombre;
        private System.Windows.Forms.ComboBox cmbGrupos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlBotones;
        private System.Windows.Forms.Panel pnlFiltros;
        /// <summary>
        /// One table with Conector, Campo and Filtro columns, created in init and bound by position
        /// to grid columns 0 to 2; each filter added or loaded adds one row.
        /// </summary>
        private DataSet dsFiltro = new DataSet();
        /// <summary>
        /// Group being edited: set by the edit constructor, created in btnAceptar_Click for a new
        /// name or taken from the combo selection in cargaGridFiltro; btnOK_Click rewrites its
        /// Filtros.
        /// </summary>
        public grpFiltros grpFiltro = null;
        
        /// <summary>
        /// One entry per grid row, pairing the field's index in lstCampos, the row index
        /// (indexGrid) and the strucFiltros; handlers look for a row's entry at the same list
        /// position first, then scan by indexGrid.
        /// </summary>
        private List<valoresGrid> GridVals = new List<valoresGrid>();

        /// <summary>
        /// Parameters of all groups passed in plus those created here; existePrm checks new names
        /// against it, so it must gain and lose parameters whenever a filter's Parametros change.
        /// </summary>
        public List<ReportParm> LParamsGral = new List<ReportParm>();

        private System.Windows.Forms.ListBox lstCampos;

        private System.Windows.Forms.DataGridView dgFiltros;
        private System.Windows.Forms.Button btnAceptar;
        private DataGridViewComboBoxColumn clmAgrega;
        private DataGridViewTextBoxColumn clmCampo;
        private DataGridViewComboBoxColumn clmConector;
        private DataGridViewButtonColumn clmSelect;
	
        private System.ComponentModel.IContainer components = null;
			
		/// <summary>
		/// Create mode: the combo lists all existing groups so the user can pick one to edit or
		/// type a new name; nothing is loaded until Aceptar is clicked.
		/// </summary>
		public DialogGroupFilter(BriteVexDiccionario ciDic, List<grpFiltros> grpsFiltros)
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            init(ciDic, grpsFiltros);
            this.cmbGrupos.Items.AddRange(grpsFiltros.ToArray());
        }

        /// <summary>
        /// Edit mode for one group: the combo holds only that group and selects it, and the
        /// simulated Aceptar click loads its filters and unlocks the filter panel. init must run
        /// before that click because cargaGridFiltro needs the filled field list and the DataSet
        /// table.
        /// </summary>
        public DialogGroupFilter(BriteVexDiccionario ciDic, List<grpFiltros> grpsFiltros, grpFiltros Filtro)
        {
            this.grpFiltro = Filtro;
            InitializeComponent();
            init(ciDic, grpsFiltros);
            this.cmbGrupos.Items.Add(grpFiltro);
            this.cmbGrupos.SelectedIndex = 0;
            this.btnAceptar_Click(this, new EventArgs());
        }

        /// <summary>
        /// Runs after InitializeComponent, since it fills lstCampos, configures dgFiltros columns
        /// and creates Tables[0], which every later handler uses.
        /// </summary>
        public void init(BriteVexDiccionario ciDic, List<grpFiltros> grpsFiltros)
        {
            _ciDic = ciDic;
            List<itemsGrid> ItemsGrid = new List<itemsGrid>();
            foreach (camposSel selTable in _ciDic.selField)
            {
                foreach (structCampos stCampo in selTable.lstCampos)
                {
                    // List order follows the dictionary order; the item's index is what GridVals
                    // stores to find the field again.
                    ItemsGrid.Add(new itemsGrid(selTable.Tabla, stCampo));
                }
            }
            lstCampos.Items.AddRange(ItemsGrid.ToArray());

            dsFiltro.Tables.Add();
            dsFiltro.Tables[0].Columns.Add("Conector");
            dsFiltro.Tables[0].Columns.Add("Campo");
            dsFiltro.Tables[0].Columns.Add("Filtro");

            // Grid columns 0 to 2 are clmAgrega (Y/O), clmCampo and clmConector (the operator
            // label); column 3, the '...' button, stays unbound.
            this.dgFiltros.Columns[0].DataPropertyName = "Conector";
            this.dgFiltros.Columns[1].DataPropertyName = "Campo";
            this.dgFiltros.Columns[2].DataPropertyName = "Filtro";
            this.dgFiltros.AutoGenerateColumns = false;
            // Parameters of every group are collected, not only those of the edited group, so
            // names made here do not repeat any group's parameter names.
            foreach (grpFiltros grpFill in grpsFiltros)
            {
                foreach (strucFiltros strucFil in grpFill.Filtros)
                {
                    foreach (ReportParm strP in strucFil.Parametros)
                    {
                        LParamsGral.Add(strP);
                    }
                }
            }
        }

        // ArmaValor puede cambiar los parámetros del filtro (p. ej. "Se encuentra entre"): la lista general los sigue
        public static string ArmaValor(string ValSel, strucFiltros stFiltro, List<ReportParm> lParams)
        {
            // Snapshot taken before the call, because the overload below may clear and refill
            // stFiltro.Parametros. Example: a filter holding Clientes_Id switched to 'Se encuentra
            // entre' ends with Id_Desde and Id_Hasta, so Clientes_Id leaves lParams and the two
            // new ones join it.
            List<ReportParm> prmsAnt = new List<ReportParm>(stFiltro.Parametros);
            string valor = ArmaValor(ValSel, stFiltro);
            foreach (ReportParm prm in prmsAnt)
            {
                if (!stFiltro.Parametros.Contains(prm)) lParams.Remove(prm);
            }
            foreach (ReportParm prm in stFiltro.Parametros)
            {
                if (!prmsAnt.Contains(prm)) lParams.Add(prm);
            }
            return valor;
        }

        public static string ArmaValor(string ValSel, strucFiltros stFiltro)
        {
            string valor = null;
            if(stFiltro.Tipo == 'P' || stFiltro.Tipo == 'E'){
                switch(ValSel)
                {
                    case "Es igual a":
                        valor = " = @" + stFiltro.Parametros[0].Name;
                        break;
                    case "No es igual a":
                        valor = " != @" + stFiltro.Parametros[0].Name;
                        break;
                    case "Es mayor que":
                        valor = " > @" + stFiltro.Parametros[0].Name;
                        break;
                    case "Es mayor o igual que":
                        valor = " >= @" + stFiltro.Parametros[0].Name;
                        break;
                    case "Es menor que":
                        valor = " < @" + stFiltro.Parametros[0].Name;
                        break;
                    case "Es menor o igual que":
                        valor = " <= @" + stFiltro.Parametros[0].Name;
                        break;
                    case "Comienza por":
                        valor = " Like @" + stFiltro.Parametros[0].Name + " + '%' ";
                        break;
                    case "No comienza por":
                        valor = " Not Like @" + stFiltro.Parametros[0].Name + " + '%' ";
                        break;
                    case "Termina con":
                        valor = " Like '%' + @" + stFiltro.Parametros[0].Name;
                        break;
                    case "No termina con":
                        valor = " Not Like '%' + @" + stFiltro.Parametros[0].Name;
                        break;
                    case "Contiene":
                        // 'Contiene' ends with "'%' " while 'Termina con' does not; desarmaValor
                        // relies on that ending to tell them apart.
                        valor = " Like '%' + @" + stFiltro.Parametros[0].Name + " + '%' ";
                        break;
                    case "No contiene":
                        valor = " Not Like '%' + @" + stFiltro.Parametros[0].Name + " + '%' ";
                        break;
                    case "Está en el rango":
                        valor = " In @" + stFiltro.Parametros[0].Name;
                        break;
                    case "No está en el rango":
                        valor = " Not In @" + stFiltro.Parametros[0].Name;
                        break;
                    case "Se encuentra entre":
                        // With fewer than two parameters, the current ones are replaced by a
                        // From/To pair named after the field alone, both allowing blank and null;
                        // e.g. field Fecha gives " Between @Fecha_Desde And @Fecha_Hasta". With
                        // two or more, the first two are reused as they are.
                        if (stFiltro.Parametros.Count < 2)
                        {
                            ReportParm prmStrDe = new ReportParm(stFiltro.stCampo.name + "_Desde");
                            ReportParm prmStrHa = new ReportParm(stFiltro.stCampo.name + "_Hasta");
                            prmStrDe.Prompt = stFiltro.stCampo.desc + " Desde:";
                            prmStrHa.Prompt = stFiltro.stCampo.desc + " Hasta:";
                            prmStrDe.DataType = stFiltro.stCampo.datatype.ToString();
                            prmStrHa.DataType = stFiltro.stCampo.datatype.ToString();
                            prmStrDe.AllowBlank = true;
                            prmStrHa.AllowBlank = true;
                            prmStrDe.AllowNull = true;
                            prmStrHa.AllowNull = true;
                            stFiltro.Parametros.Clear();
                            stFiltro.Parametros.Add(prmStrDe);
                            stFiltro.Parametros.Add(prmStrHa);
                        }
                        valor = " Between @" + stFiltro.Parametros[0].Name + " And @" + stFiltro.Parametros[1].Name;
                        break;
                    case "No se encuentra entre":
                        // Same pair creation as the Between case, so both operators give the same
                        // parameter names for one field.
                        if (stFiltro.Parametros.Count < 2)
                        {
                            ReportParm prmStrDe = new ReportParm(stFiltro.stCampo.name + "_Desde");
                            ReportParm prmStrHa = new ReportParm(stFiltro.stCampo.name + "_Hasta");
                            prmStrDe.Prompt = stFiltro.stCampo.desc + " Desde:";
                            prmStrHa.Prompt = stFiltro.stCampo.desc + " Hasta:";
                            prmStrDe.DataType = stFiltro.stCampo.datatype.ToString();
                            prmStrHa.DataType = stFiltro.stCampo.datatype.ToString();
                            prmStrDe.AllowBlank = true;
                            prmStrHa.AllowBlank = true;
                            prmStrDe.AllowNull = true;
                            prmStrHa.AllowNull = true;
                            stFiltro.Parametros.Clear();
                            stFiltro.Parametros.Add(prmStrDe);
                            stFiltro.Parametros.Add(prmStrHa);
                        }
                        valor = " Not Between @" + stFiltro.Parametros[0].Name + " And @" + stFiltro.Parametros[1].Name;
                        break;
                    default:
                        valor = " = @" + stFiltro.Parametros[0].Name;
                        break;
                }
            }
            else if (stFiltro.Tipo == 'V')
            {
                // Numeric field types are written without quotes and all others between
                // apostrophes: Valor[0] "5" on an Int32 field gives " = 5", and O'Brien on a
                // string field gives " = 'O''Brien'".
                Type tpC = stFiltro.stCampo.datatype;
                string commaChar = "'";
                if ((tpC == System.Type.GetType("System.Double") || tpC == System.Type.GetType("System.Int16") ||
                    tpC == System.Type.GetType("System.Decimal") || tpC == System.Type.GetType("System.Int32") ||
                    tpC == System.Type.GetType("System.Int64") || tpC == System.Type.GetType("System.UInt16") ||
                    tpC == System.Type.GetType("System.UInt32") || tpC == System.Type.GetType("System.UInt64")) &&
                    stFiltro.Tipo == 'V')
                {
                    commaChar = "";
                }
                // Un apóstrofo del valor se duplica para no cerrar la literal SQL; Valor guarda el texto tal cual
                string valTxt = stFiltro.Valor[0].Replace("'", "''");
                // ValorStr first holds the quoted first value, which the In cases extend; each
                // caller here then overwrites ValorStr with the returned expression.
                stFiltro.ValorStr = commaChar + valTxt + commaChar;
                switch (ValSel)
                {
                    case "Es igual a":
                        valor = " = " + commaChar + valTxt + commaChar;
                        break;
                    case "No es igual a":
                        valor = " != " + commaChar + valTxt + commaChar;
                        break;
                    case "Es mayor que":
                        valor = " > " + commaChar + valTxt + commaChar;
                        break;
                    case "Es mayor o igual que":
                        valor = " >= " + commaChar + valTxt + commaChar;
                        break;
                    case "Es menor que":
                        valor = " < " + commaChar + valTxt + commaChar;
                        break;
                    case "Es menor o igual que":
                        valor = " <= " + commaChar + valTxt + commaChar;
                        break;
                    case "Comienza por":
                        // Like patterns always quote the value, even for numeric fields, since the
                        // '%' must sit inside the literal.
                        valor = " Like '" + valTxt + "%' ";
                        break;
                    case "No comienza por":
                        valor = " Not Like '" + valTxt + "%' ";
                        break;
                    case "Termina con":
                        valor = " Like '%" + valTxt + "' ";
                        break;
                    case "No termina con":
                        valor = " Not Like '%" + valTxt + "' ";
                        break;
                    case "Contiene":
                        valor = " Like '%" + valTxt + "%' ";
                        break;
                    case "No contiene":
                        valor = " Not Like '%" + valTxt + "%' ";
                        break;
                    case "Está en el rango":
                        // Values from index 1 on are appended, each escaped and quoted like the
                        // first: Valor ["1","2","3"] on an Int32 field gives " In (1,2,3)".
                        for (int i = 1; i < stFiltro.Valor.Count; i++)
                        {
                            stFiltro.ValorStr += "," + commaChar + stFiltro.Valor[i].Replace("'", "''") + commaChar;
                        }
                        valor = " In (" + stFiltro.ValorStr + ")";
                        break;
                    case "No está en el rango":
                        for (int i = 1; i < stFiltro.Valor.Count; i++)
                        {
                            stFiltro.ValorStr += "," + commaChar + stFiltro.Valor[i].Replace("'", "''") + commaChar;
                        }
                        valor = " Not In (" + stFiltro.ValorStr + ")";
                        break;
                    case "Se encuentra entre":
                        // Valor[0] is appended as it stands, with no quoting or escaping, so that
                        // text supplies both bounds and the And between them.
                        valor = " Between " + stFiltro.Valor[0];
                        break;
                    case "No se encuentra entre":
                        valor = " Not Between " + stFiltro.Valor[0];
                        break;
                    default:
                        valor = " = " + commaChar + valTxt + commaChar;
                        break;
                }
            }     
            return valor;
        }

        /// <summary>
        /// Empty combo text does nothing. A typed name that matches no item (SelectedItem null)
        /// starts a new group, which is added to the combo but not selected; picking an existing
        /// group loads its filters. Either way the name panel is then locked, so the group cannot
        /// change for the rest of the dialog.
        /// </summary>
        private void btnAceptar_Click(object sender, System.EventArgs e)
        {
            bool existe = false;
            if (this.cmbGrupos.Text != "")
            {
                //chk If Grupo Existe
                if (this.cmbGrupos.SelectedItem != null)
                {
                    existe = true;
                }

                if (!existe)
                {
                    this.grpFiltro = new grpFiltros(this.cmbGrupos.Text);
                    this.cmbGrupos.Items.Add(grpFiltro);
                }
                else
                {
                    this.cargaGridFiltro();
                }
                this.pnlNombre.Enabled = false;
                this.pnlFiltros.Enabled = true;
            }
        }

        private void cargaGridFiltro()
        {
            // Each stored filter becomes one row and one GridVals entry; the row index recorded is
            // the row count before the add, which is the new row's index.
            this.grpFiltro = (this.cmbGrupos.SelectedItem as grpFiltros);
            foreach (strucFiltros stfiltro in grpFiltro.Filtros)
            {
                DataRow dr = dsFiltro.Tables[0].NewRow();
                //chk Conector
                dr[0] = stfiltro.conector;
                //foreach para codigo de campo
                foreach (itemsGrid item in this.lstCampos.Items)
                {
                    // itemsGrid.Equals decides which field the stored filter refers to; the first
                    // matching item wins.
                    if (item.Equals(stfiltro))
                    {
                        GridVals.Add(new valoresGrid(this.lstCampos.Items.IndexOf(item), dsFiltro.Tables[0].Rows.Count, stfiltro));
                        dr[1] = item.ToString();
                        break;
                    }
                }
                //chk Filtro
                dr[2] = desarmaValor(stfiltro);
                this.dsFiltro.Tables[0].Rows.Add(dr);
            }
            this.dgFiltros.DataSource = dsFiltro.Tables[0];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so Rows.Count counts only real filter rows.
            if (this.dgFiltros.Rows.Count == 0)
            {
                MessageBox.Show("Debes seleccionar por lo menos un campo a filtrar en un grupo", "Editor de Formas Pre-Impresas", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The group's list is cleared and refilled from GridVals, so filters end up in the
                // order in which rows were added.
                this.grpFiltro.Filtros.Clear();
                foreach (valoresGrid valGrid in this.GridVals)
                {
                    this.grpFiltro.addFiltro(valGrid.stFiltros);
                }
                this.DialogResult = DialogResult.OK;
            }
        }

        // Recibe el valor para buscar la primer coincidencia y regresarlo en espanol
        private string desarmaValor(strucFiltros stFiltro)
        {
            string valor = null;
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
                // Example: " Not Like '%abc%' " ends with "%' " and gives 'No contiene', while "
                // Not Like '%abc' " gives 'No termina con'.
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

		
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        #region Windows Form Designer generated code

		/// <summary>
		/// Grid column order clmAgrega, clmCampo, clmConector, clmSelect gives the indexes 0 to 3
		/// that init and the cell handlers use; pnlFiltros starts disabled until a group name is
		/// accepted.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlNombre = new System.Windows.Forms.Panel();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.cmbGrupos = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlBotones = new System.Windows.Forms.Panel();
            this.pnlFiltros = new System.Windows.Forms.Panel();
            this.lstCampos = new System.Windows.Forms.ListBox();
            this.dgFiltros = new System.Windows.Forms.DataGridView();
            this.clmAgrega = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmCampo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmConector = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmSelect = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pnlNombre.SuspendLayout();
            this.pnlBotones.SuspendLayout();
            this.pnlFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFiltros)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(620, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "Guardar";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(701, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlNombre
            // 
            this.pnlNombre.Controls.Add(this.btnAceptar);
            this.pnlNombre.Controls.Add(this.cmbGrupos);
            this.pnlNombre.Controls.Add(this.label1);
            this.pnlNombre.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNombre.Location = new System.Drawing.Point(0, 0);
            this.pnlNombre.Name = "pnlNombre";
            this.pnlNombre.Size = new System.Drawing.Size(779, 42);
            this.pnlNombre.TabIndex = 26;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(477, 8);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // cmbGrupos
            // 
            this.cmbGrupos.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGrupos.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGrupos.FormattingEnabled = true;
            this.cmbGrupos.Location = new System.Drawing.Point(111, 10);
            this.cmbGrupos.Name = "cmbGrupos";
            this.cmbGrupos.Size = new System.Drawing.Size(350, 21);
            this.cmbGrupos.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nombre de grupo:";
            // 
            // pnlBotones
            // 
            this.pnlBotones.Controls.Add(this.btnOK);
            this.pnlBotones.Controls.Add(this.btnCancel);
            this.pnlBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotones.Location = new System.Drawing.Point(0, 384);
            this.pnlBotones.Name = "pnlBotones";
            this.pnlBotones.Size = new System.Drawing.Size(779, 51);
            this.pnlBotones.TabIndex = 27;
            // 
            // pnlFiltros
            // 
            this.pnlFiltros.Controls.Add(this.lstCampos);
            this.pnlFiltros.Controls.Add(this.dgFiltros);
            this.pnlFiltros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFiltros.Enabled = false;
            this.pnlFiltros.Location = new System.Drawing.Point(0, 42);
            this.pnlFiltros.Name = "pnlFiltros";
            this.pnlFiltros.Size = new System.Drawing.Size(779, 342);
            this.pnlFiltros.TabIndex = 28;
            // 
            // lstCampos
            // 
            this.lstCampos.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstCampos.FormattingEnabled = true;
            this.lstCampos.Location = new System.Drawing.Point(0, 0);
            this.lstCampos.Name = "lstCampos";
            this.lstCampos.Size = new System.Drawing.Size(255, 342);
            this.lstCampos.TabIndex = 23;
            this.lstCampos.DoubleClick += new System.EventHandler(this.lstCampos_DoubleClick);
            // 
            // dgFiltros
            // 
            this.dgFiltros.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFiltros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgFiltros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFiltros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmAgrega,
            this.clmCampo,
            this.clmConector,
            this.clmSelect});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFiltros.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgFiltros.Dock = System.Windows.Forms.DockStyle.Right;
            this.dgFiltros.Location = new System.Drawing.Point(261, 0);
            this.dgFiltros.Name = "dgFiltros";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFiltros.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgFiltros.RowHeadersWidth = 20;
            this.dgFiltros.Size = new System.Drawing.Size(518, 342);
            this.dgFiltros.TabIndex = 22;
            this.dgFiltros.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgFiltros_UserDeletingRow);
            this.dgFiltros.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFiltros_CellEndEdit);
            this.dgFiltros.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFiltros_CellClick);
            // 
            // clmAgrega
            // 
            this.clmAgrega.FillWeight = 40.48367F;
            this.clmAgrega.HeaderText = "";
            this.clmAgrega.Items.AddRange(new object[] {
            "Y",
            "O"});
            this.clmAgrega.Name = "clmAgrega";
            this.clmAgrega.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmAgrega.Width = 35;
            // 
            // clmCampo
            // 
            this.clmCampo.FillWeight = 69.52396F;
            this.clmCampo.HeaderText = "Campo";
            this.clmCampo.Name = "clmCampo";
            this.clmCampo.ReadOnly = true;
            this.clmCampo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmCampo.Width = 270;
            // 
            // clmConector
            // 
            this.clmConector.FillWeight = 49.89118F;
            this.clmConector.HeaderText = "";
            this.clmConector.Items.AddRange(new object[] {
            "Es igual a",
            "No es igual a",
            "Es mayor que",
            "Es mayor o igual que",
            "Es menor que",
            "Es menor o igual que",
            "Comienza por",
            "No comienza por",
            "Termina con",
            "No termina con",
            "Contiene",
            "No contiene",
            "Se encuentra entre",
            "No se encuentra entre"});
            this.clmConector.Name = "clmConector";
            this.clmConector.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmConector.Width = 140;
            // 
            // clmSelect
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmSelect.DefaultCellStyle = dataGridViewCellStyle4;
            this.clmSelect.FillWeight = 10.50556F;
            this.clmSelect.HeaderText = "";
            this.clmSelect.Name = "clmSelect";
            this.clmSelect.Text = "...";
            this.clmSelect.UseColumnTextForButtonValue = true;
            this.clmSelect.Width = 30;
            // 
            // DialogGroupFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 435);
            this.Controls.Add(this.pnlFiltros);
            this.Controls.Add(this.pnlBotones);
            this.Controls.Add(this.pnlNombre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogGroupFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Grupos de filtrado";
            this.pnlNombre.ResumeLayout(false);
            this.pnlNombre.PerformLayout();
            this.pnlBotones.ResumeLayout(false);
            this.pnlFiltros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgFiltros)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Adds a filter for the selected field: a grid row with an empty connector if it is the
        /// first row and 'Y' otherwise, the operator 'Es igual a', and a parameter filter (Tipo
        /// 'P') whose single parameter gets a name not yet in LParamsGral.
        /// </summary>
        private void lstCampos_DoubleClick(object sender, System.EventArgs e)
        {
            if (lstCampos.SelectedItem == null)
            {
                return;
            }
            DataRow dr = dsFiltro.Tables[0].NewRow();
            if (this.dgFiltros.Rows.Count == 0)
            {
                dr[0] = "";
            }
            else
            {
                dr[0] = "Y";
            }            
            dr[1] = lstCampos.SelectedItem.ToString();
            dr[2] = "Es igual a";
            dsFiltro.Tables[0].Rows.Add(dr);
            this.dgFiltros.DataSource = dsFiltro.Tables[0];
            this.dgFiltros.Refresh();
            strucFiltros stFiltro = new strucFiltros();
            stFiltro.conector = dr[0].ToString();
            stFiltro.stCampo = ((itemsGrid)lstCampos.SelectedItem).campo;
            stFiltro.tabla = ((itemsGrid)lstCampos.SelectedItem).tabla.name;
            int i = 0;
            // Name search tries table_field first, then table_field_1_alt, _2_alt and so on; e.g.
            // if Clientes_Id and Clientes_Id_1_alt exist, i ends at 2 and the prompt is the field
            // description plus " alt. 2".
            string prmName = stFiltro.tabla + "_" + stFiltro.stCampo.name;
            bool haveParm = true;
            while(haveParm){
                haveParm = existePrm(prmName);
                if (haveParm)
                {
                    prmName = stFiltro.tabla + "_" + stFiltro.stCampo.name + "_" + (i += 1) + "_alt";
                }
            }
            ReportParm prmStr = new ReportParm(prmName);
            if (i == 0)
            {
                prmStr.Prompt = stFiltro.stCampo.desc;
            }
            else
            {
                prmStr.Prompt = stFiltro.stCampo.desc + " alt. " + i;
            }
            prmStr.DataType = stFiltro.stCampo.datatype.ToString();
            // Numeric parameters may not be blank, while other types may; all of them allow null.
            if (prmStr.DataType == "System.Double" || prmStr.DataType == "System.Int16" ||
                    prmStr.DataType == "System.Decimal" || prmStr.DataType == "System.Int32" ||
                    prmStr.DataType == "System.Int64" || prmStr.DataType == "System.UInt16" ||
                    prmStr.DataType == "System.UInt32" || prmStr.DataType == "System.UInt64" )
            {
                prmStr.AllowBlank = false;
            }
            else
            {
                prmStr.AllowBlank = true;
            }
            prmStr.AllowNull = true;
            stFiltro.Parametros.Add(prmStr);
            LParamsGral.Add(prmStr);
            stFiltro.Tipo = 'P';
            // A null label takes the default branch and gives " = @name", which matches the 'Es
            // igual a' shown in the row.
            stFiltro.ValorStr = ArmaValor(null, stFiltro);
            // Because AllowUserToAddRows is false, Rows.Count - 1 is the row just bound.
            GridVals.Add(new valoresGrid(this.lstCampos.SelectedIndex, this.dgFiltros.Rows.Count - 1, stFiltro));
        }

        /// <summary>
        /// Names are compared with ==, so matching is exact and case-sensitive.
        /// </summary>
        private bool existePrm(string nombre)
        {
            foreach (ReportParm prm in LParamsGral)
            {
                if (prm.Name == nombre)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Any connector on the first row is cleared, since no condition comes before it. Editing a
        /// connector or operator then finds the row's GridVals entry and rebuilds its expression
        /// with the three-argument ArmaValor, which also adds or removes parameters in LParamsGral
        /// when the operator changes them.
        /// </summary>
        private void dgFiltros_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == 0 && dgFiltros.Rows[0].Cells[0].Value.ToString() != "")
            {
                dgFiltros.Rows[0].Cells[0].Value = "";
            }
            if (e.ColumnIndex == 2 || e.ColumnIndex == 0)
            {
                int cmbValue = -1;
                if (this.GridVals[e.RowIndex].indexGrid == e.RowIndex)
                {
                    cmbValue = e.RowIndex;
                }
                else
                {
                    foreach (valoresGrid valGrid in this.GridVals)
                    {
                        if (valGrid.indexGrid == e.RowIndex)
                        {
                            cmbValue = this.GridVals.IndexOf(valGrid);
                            break;
                        }
                    }
                }
                valoresGrid vGrid = GridVals[cmbValue];
                vGrid.stFiltros.conector = dgFiltros.Rows[e.RowIndex].Cells[0].Value.ToString();
                vGrid.stFiltros.ValorStr = ArmaValor(dgFiltros.Rows[e.RowIndex].Cells[2].Value.ToString(), vGrid.stFiltros, LParamsGral);
                GridVals[cmbValue] = vGrid;
            }
        }

        /// <summary>
        /// Column 3 is the '...' button; header clicks (row -1) are ignored. DialogFiltros receives
        /// the operator's position in the combo items, the filter and its field item.
        /// </summary>
        private void dgFiltros_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                valoresGrid valGrid = null;
                if (this.GridVals[e.RowIndex].indexGrid == e.RowIndex)
                {
                    valGrid = this.GridVals[e.RowIndex];
                }
                else
                {
                    foreach (valoresGrid valGd in this.GridVals)
                    {
                        if (valGd.indexGrid == e.RowIndex)
                        {
                            valGrid = valGd;
                            break;
                        }
                    }
                }
                // DialogFiltros cambia los Parametros del mismo filtro: se guardan los anteriores
                List<ReportParm> prmsAnt = new List<ReportParm>(valGrid.stFiltros.Parametros);
                DialogFiltros dlgFill = new DialogFiltros(((DataGridViewComboBoxCell)dgFiltros.Rows[e.RowIndex].Cells[2]).Items.IndexOf(dgFiltros.Rows[e.RowIndex].Cells[2].Value),
                    valGrid.stFiltros, (itemsGrid)lstCampos.Items[valGrid.indexLista]);
                dlgFill.ShowDialog(this);
                // A null stFltFinal leaves the entry and LParamsGral as they are.
                if (dlgFill.stFltFinal != null)
                {
                    foreach (ReportParm prm in prmsAnt)
                    {
                        LParamsGral.Remove(prm);
                    }
                    // The two-argument ArmaValor is used because LParamsGral is updated by hand
                    // around it; any Between pair it creates is added by the loop below.
                    dlgFill.stFltFinal.ValorStr = ArmaValor(dgFiltros.Rows[e.RowIndex].Cells[2].Value.ToString(), dlgFill.stFltFinal);
                    GridVals[GridVals.IndexOf(valGrid)].stFiltros = dlgFill.stFltFinal;
                    foreach (ReportParm prm in GridVals[GridVals.IndexOf(valGrid)].stFiltros.Parametros)
                    {
                        LParamsGral.Add(prm);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the deleted row's GridVals entry and drops its parameters from LParamsGral so
        /// their names can be used again.
        /// </summary>
        private void dgFiltros_UserDeletingRow(object sender, System.Windows.Forms.DataGridViewRowCancelEventArgs e)
        {
            if (this.GridVals[e.Row.Index].indexGrid == e.Row.Index)
            {
                foreach (ReportParm prm in GridVals[e.Row.Index].stFiltros.Parametros)
                {
                    LParamsGral.Remove(prm);
                }
                GridVals.RemoveAt(e.Row.Index);
            }
            else
            {
                foreach (valoresGrid valGrid in this.GridVals)
                {
                    if (valGrid.indexGrid == e.Row.Index)
                    {
                        foreach (ReportParm prm in valGrid.stFiltros.Parametros)
                        {
                            LParamsGral.Remove(prm);
                        }
                        GridVals.Remove(valGrid);
                        break;
                    }
                }
            }
            // The rows below move up one place.
            foreach (valoresGrid valGd in this.GridVals)
            {
                // Example: deleting row 1 of rows 0, 1 and 2 turns the entry for row 2 into row 1,
                // so indexGrid keeps matching the grid.
                if (valGd.indexGrid > e.Row.Index) valGd.indexGrid--;
            }
        }

        /// <summary>
        /// btnCancel also carries DialogResult Cancel; only Guardar clears and refills
        /// grpFiltro.Filtros.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
	}
}
