/*
 * Edits one report filter on a field, held in a strucFiltros, in one of three modes: new
 * parameters (Tipo 'P'), existing parameters ('E') or fixed values ('V'). The constructor picks
 * the starting mode from what the filter already holds. The mode's radio button handler docks that
 * mode's input panel and clears it, then re-runs DialogFiltros_Load. Load fills the parameter
 * combos once, sets the dialog height for the mode and copies stored values into the inputs.
 * Aceptar rewrites Tipo, Parametros and Valor in place and publishes the filter through
 * stFltFinal; Cancel leaves stFltFinal null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using bribeLia.RDL;

namespace bribeLia.RdlDesign
{
    public partial class DialogFiltros : Form
    {
        /// <summary>
        /// The filter passed in, not a copy, so Aceptar changes the caller's object directly.
        /// </summary>
        strucFiltros stFlt;
        /// <summary>
        /// Stays null unless Aceptar runs to its end, so the caller can tell an accepted edit from
        /// a cancel.
        /// </summary>
        public strucFiltros stFltFinal = null;

        /// <summary>
        /// False only when the constructor found stored fixed values; Load copies them into the
        /// text boxes only while this is false.
        /// </summary>
        bool esParam = true;
        /// <summary>
        /// 12 and 13 are range filters with from/to inputs; in value mode 14 and 15 take their
        /// values from the list box; any other type uses a single input.
        /// </summary>
        int tipoFiltro;
        /// <summary>
        /// Set by every edit handler; while false, Load may still overwrite the inputs with stored
        /// values.
        /// </summary>
        bool hayCambios = false;

        /// <summary>
        /// Candidate parameters offered in all three combos.
        /// </summary>
        List<ReportParm> lstPrms = new List<ReportParm>();

        /// <summary>
        /// Load is re-entered by every radio handler; this flag fills the combos only once, so
        /// their items are not duplicated.
        /// </summary>
        bool esPrimeraVez = true;

        /// <summary>
        /// Chooses the starting radio button: stored parameters with Tipo 'E' select
        /// existing-parameter mode, other stored parameters keep the designer's default
        /// new-parameter mode, and stored values alone select value mode.
        /// </summary>
        public DialogFiltros(int FilterType, strucFiltros stFilter,itemsGrid itmGrd)
        {
            InitializeComponent();

            this.Text += itmGrd.ToString();

            stFlt = stFilter;
            tipoFiltro = FilterType;

            if (stFlt.Parametros.Count != 0)
            {
                // With parameters already stored, Aceptar starts disabled until something is
                // edited.
                btnAceptar.Enabled = false;
                if (stFlt.Tipo == 'E')
                { rbtParExist.Checked = true; }
            }
            else
            {
                if (stFlt.Valor.Count != 0)
                {
                    esParam = false;
                    rbValor.Checked = true;
                }
            }
        }

        /// <summary>
        /// Closes without setting stFltFinal; the designer also gives this button
        /// DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DialogFiltros_Load(object sender, EventArgs e)
        {
            // Radio buttons checked in the constructor run this before there is an owner; the
            // Load of the shown dialog does the work.
            if (this.Owner == null) return;
            if (esPrimeraVez)
            {
                // The owner must be a DialogGroupFilter, or this cast throws.
                lstPrms.AddRange(((DialogGroupFilter)this.Owner).LParamsGral);

                foreach (ReportParm p in stFlt.Parametros)
                {
                    // The filter's own parameters are taken out of the candidates; List.Remove
                    // drops only the first equal entry and ignores absent ones.
                    lstPrms.Remove(p);
                }

                // When the owner's owner is a DialogDatabase, the parameters in its list box are
                // offered as well.
                if (this.Owner.Owner.GetType() == typeof(DialogDatabase))
                {
                    foreach (ReportParm p in ((DialogDatabase)(this.Owner.Owner)).lbParameters.Items)
                    {
                        lstPrms.Add(p);
                    }
                }

                // Each combo gets its own array, but the ReportParm objects are shared, so the
                // later SelectedItem assignments can match the stored parameters.
                cmbParam.Items.AddRange(lstPrms.ToArray());

                cmbParDesde.Items.AddRange(lstPrms.ToArray());
                cmbParHasta.Items.AddRange(lstPrms.ToArray());

                esPrimeraVez = false;
            }

            // Repeated after each panel switch so the button strip stays above the panel that was
            // just brought to front.
            pnlBtns.BringToFront();

            // New-parameter mode needs no inputs, so the dialog shrinks to the radio group and the
            // buttons.
            if (rbtParam.Checked)
            { this.Height = 118; }
            else
            { 
                if (rbValor.Checked)
                { 
                    switch (tipoFiltro)
                    {
                        case 12:
                        case 13:
                            this.Height = 211;
                            // Stored values are copied only while nothing has been edited, so
                            // re-entering Load does not overwrite user input; Valor[0] holds the
                            // pair as Aceptar writes it, e.g. "'a' And 'O''Brien'" gives a and O'Brien.
                            if (!esParam && !hayCambios)
                            {
                                string[] entre = this.stFlt.Valor[0].Split(new string[] { " And " }, StringSplitOptions.None)
                                    .Select(v => v.StartsWith("'") ? v.Substring(1, v.Length - 2).Replace("''", "'") : v).ToArray();
                                txtVal1.Text = entre[0];
                                txtVal2.Text = entre[1];
                                // Setting the text boxes above fires their TextChanged handlers
                                // when the text changes, which set hayCambios and enable Aceptar;
                                // disabling here means an unedited stored range cannot be
                                // re-accepted, and the set flag stops later Load calls from
                                // copying again.
                                this.btnAceptar.Enabled = false;
                            }
                            break;

                        default:
                            this.Height = 181;
                            if (!esParam && !hayCambios)
                            {
                                txtValor.Text = this.stFlt.Valor[0];
                                this.btnAceptar.Enabled = false;
                            }
                            break;
                    }

                }
                else
                {
                    // Existing-parameter branch; the stored parameters, if any, are selected,
                    // for types 12 and 13 the first two in from/to order.
                    switch (tipoFiltro)
                    {
                        case 12:
                        case 13:
                            this.Height = 217;
                            // Needs both parameters stored; selecting them fires
                            // SelectedIndexChanged, so Aceptar is disabled again below.
                            if (!hayCambios && this.stFlt.Parametros.Count > 1)
                            {
                                this.cmbParDesde.SelectedItem = this.stFlt.Parametros[0];
                                this.cmbParHasta.SelectedItem = this.stFlt.Parametros[1];
                            }
                            this.btnAceptar.Enabled = false;
                            break;

                        default:
                            this.Height = 181;
                            if (this.stFlt.Parametros.Count != 0)
                                this.cmbParam.SelectedItem = this.stFlt.Parametros[0];
                            this.btnAceptar.Enabled = false;
                            break;
                    }

                }
            }

        }

        /// <summary>
        /// Aceptar stays disabled only while unedited stored values are about to be shown;
        /// switching to this mode otherwise counts as a change.
        /// </summary>
        private void rbValor_CheckedChanged(object sender, EventArgs e)
        {
            if(rbValor.Checked)
            {
                if (!esParam && !hayCambios)
                    this.btnAceptar.Enabled = false;
                else
                    this.btnAceptar.Enabled = true;

                switch (tipoFiltro)
                {
                    case 12:
                    case 13:
                        this.pnlValEntre.Dock = DockStyle.Fill;
                        this.pnlValEntre.BringToFront();
                        // Clearing a box that held text fires its TextChanged handler and so
                        // counts as an edit.
                        txtVal1.Text = "";
                        txtVal2.Text = "";
                        txtVal1.Focus();
                        break;
                    default:
                        this.pnlValores.Dock = DockStyle.Fill;
                        this.pnlValores.BringToFront();
                        this.txtValor.Text = "";
                        txtValor.Focus();
                        break;
                }

                // Re-runs Load for the height and stored values; before the dialog is shown it
                // returns at the owner check.
                DialogFiltros_Load(null, null);
            }
        }

     
        

        /// <summary>
        /// For the listed integer and decimal types the entry must pass IsNumeric; otherwise any
        /// text, including empty or repeated text, is added.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            //Verificar el tipo, si no es numerico, marcar error.
            if (this.stFlt.stCampo.datatype == System.Type.GetType("System.Double") ||
                this.stFlt.stCampo.datatype == System.Type.GetType("System.Int16")  ||
                this.stFlt.stCampo.datatype == System.Type.GetType("System.Decimal")||
                this.stFlt.stCampo.datatype == System.Type.GetType("System.Int32")  ||
                this.stFlt.stCampo.datatype == System.Type.GetType("System.Int64") ||
                this.stFlt.stCampo.datatype == System.Type.GetType("System.UInt16") ||
                this.stFlt.stCampo.datatype == System.Type.GetType("System.UInt32") ||
                this.stFlt.stCampo.datatype == System.Type.GetType("System.UInt64"))
            {
                if (!this.IsNumeric(this.txtValIn.Text))
                {
                    MessageBox.Show(this, "El datos solicitado es de tipo númerico", "Diseñador de Reportes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtValIn.Text = "";
                    return;
                }
            } 
            
            this.lbxValores.Items.Add(this.txtValIn.Text);
            this.txtValIn.Text = "";

            if(!btnAceptar.Enabled) btnAceptar.Enabled = true;

            hayCambios = true;
        }

        /// <summary>
        /// Parses with NumberStyles.Any and invariant formatting, so a comma is a group separator:
        /// "1,234.5" passes, and so does "(3)", as a negative number.
        /// </summary>
        public bool IsNumeric(object Expression)
        {
            double retNum;

            return Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
        }

        private void btnRem_Click(object sender, EventArgs e)
        {
            // The selection is copied first, because removing items changes SelectedItems while it
            // would be enumerated.
            object[] arrItx = new object[this.lbxValores.SelectedItems.Count];

            this.lbxValores.SelectedItems.CopyTo(arrItx, 0);

            foreach (object obj in arrItx)
            {
                // ListBox.Items.Remove deletes the first item equal to the object.
                this.lbxValores.Items.Remove(obj);
            }

            if(!btnAceptar.Enabled) btnAceptar.Enabled = true;
            hayCambios = true;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!hayCambios)
            { this.Close();}
       
            // Exactly one of the three mode blocks below matches, since the radio buttons share a
            // group box.
            if (rbtParam.Checked)
            { 
                // New-parameter mode: any fixed values are dropped and fresh parameters replace
                // the ones in Parametros.
                stFlt.Tipo = 'P';
                if (stFlt.Valor.Count != 0) stFlt.Valor.Clear();
                if (stFlt.Parametros.Count != 0) stFlt.Parametros.Clear();
                switch (this.tipoFiltro)
                {
                case 12:
                case 13:
                {
                    // Range parameters are named from the field, e.g. a field named Fecha gives
                    // Fecha_Desde and Fecha_Hasta; DataType is the full type name, such as
                    // System.Int32.
                    ReportParm prmDesde = new ReportParm(this.stFlt.stCampo.name + "_Desde");
                    ReportParm prmHasta = new ReportParm(this.stFlt.stCampo.name + "_Hasta");
                    prmDesde.Prompt = this.stFlt.stCampo.desc + " Desde:";
                    prmHasta.Prompt = "Hasta:";
                    prmDesde.DataType = this.stFlt.stCampo.datatype.ToString();
                    prmHasta.DataType = this.stFlt.stCampo.datatype.ToString();
                    prmDesde.AllowBlank = true;
                    prmHasta.AllowBlank = true;
                    prmDesde.AllowNull = true;
                    prmHasta.AllowNull = true;
                    this.stFlt.Parametros.Add(prmDesde);
                    this.stFlt.Parametros.Add(prmHasta);
                    break;
                }
                default:
                {
                    ReportParm prm = new ReportParm(this.stFlt.stCampo.name);
                    prm.Prompt = this.stFlt.stCampo.desc;
                    prm.DataType = this.stFlt.stCampo.datatype.ToString();
                    prm.AllowBlank = true;
                    prm.AllowNull = true;
                    this.stFlt.Parametros.Add(prm);
                    break;
                }
                }
            }

            if (rbtParExist.Checked)
            {
                stFlt.Tipo = 'E';
                // Selected parameters replace the stored ones; types 12 and 13 store the from
                // parameter before the to parameter, the order Load reads them back in.
                if (stFlt.Valor.Count != 0) stFlt.Valor.Clear();
                if (stFlt.Parametros.Count != 0) stFlt.Parametros.Clear();

                switch (tipoFiltro)
                {
                    case 12:
                    case 13:
                        ReportParm prmDesde = (ReportParm)cmbParDesde.SelectedItem;
                        ReportParm prmHasta = (ReportParm)cmbParHasta.SelectedItem;
                        this.stFlt.Parametros.Add(prmDesde);
                        this.stFlt.Parametros.Add(prmHasta);
                        break;
                    default:
                        ReportParm item = (ReportParm)cmbParam.SelectedItem;
                        this.stFlt.Parametros.Add(item);
                        break;


                }
                
            }

            if (rbValor.Checked)
            {
                stFlt.Tipo = 'V';
                // Fixed-value mode removes all parameters and the old values.
                if (stFlt.Parametros.Count != 0) stFlt.Parametros.Clear();
                if (stFlt.Valor.Count != 0) stFlt.Valor.Clear();

                switch (this.tipoFiltro)
                {
                    case 14:
                    case 15:
                        // For types 14 and 15 the values come from the list box, one Valor entry
                        // per item.
                        foreach (string itxValor in lbxValores.Items)
                        {
                            stFlt.Valor.Add(itxValor);
                        }
                        break;


                    case 12:
                    case 13:
                        // Types 12 and 13 store a single range string; text fields are quoted, with
                        // their apostrophes doubled, and numeric ones are not, e.g. 5 and 9 give
                        // "5 And 9", while a and O'Brien give "'a' And 'O''Brien'".
                        string qpo = "'";
                        if (this.stFlt.stCampo.datatype == System.Type.GetType("System.Double")
                        || this.stFlt.stCampo.datatype == System.Type.GetType("System.Int16") 
                        || this.stFlt.stCampo.datatype == System.Type.GetType("System.Decimal") 
                        || this.stFlt.stCampo.datatype == System.Type.GetType("System.Int32") 
                        || this.stFlt.stCampo.datatype == System.Type.GetType("System.Int64")
                        || this.stFlt.stCampo.datatype == System.Type.GetType("System.UInt16")
                        || this.stFlt.stCampo.datatype == System.Type.GetType("System.UInt32")
                        || this.stFlt.stCampo.datatype == System.Type.GetType("System.UInt64")) qpo = "";
                        string desde = this.txtVal1.Text, hasta = this.txtVal2.Text;
                        if (qpo != "") { desde = desde.Replace("'", "''"); hasta = hasta.Replace("'", "''"); }
                        stFlt.Valor.Add(qpo + desde + qpo + " And " + qpo + hasta + qpo);
                        break;

                    default:
                        stFlt.Valor.Add(this.txtValor.Text);
                        break;
                }
            }

            // Same object as the one passed in, now carrying the new Tipo, Parametros and Valor.
            this.stFltFinal = this.stFlt;
            this.Close();
        }

        /// <summary>
        /// Calls Load to shrink the dialog; Aceptar is enabled at once only when no parameters are
        /// stored, since then choosing this mode is itself a change.
        /// </summary>
        private void rbtParam_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtParam.Checked)
            {
                this.DialogFiltros_Load(null, null);
                pnlBtns.BringToFront();

                if (stFlt.Parametros.Count != 0)
                {
                    btnAceptar.Enabled = false;
                }
                else
                { 
                    btnAceptar.Enabled = true; 
                }
            }
        }

        /// <summary>
        /// This and the two handlers below mark any text change as an edit and enable Aceptar.
        /// </summary>
        private void txtValor_TextChanged(object sender, EventArgs e)
        {
            if (!btnAceptar.Enabled) btnAceptar.Enabled = true;
            hayCambios = true;
        }

        private void txtVal1_TextChanged(object sender, EventArgs e)
        {
            if (!btnAceptar.Enabled) btnAceptar.Enabled = true;
            hayCambios = true;
        }

        private void txtVal2_TextChanged(object sender, EventArgs e)
        {
            if (!btnAceptar.Enabled) btnAceptar.Enabled = true;
            hayCambios = true;
        }

        /// <summary>
        /// Like rbValor_CheckedChanged, but for the combos; clearing a previous selection fires
        /// SelectedIndexChanged and counts as an edit.
        /// </summary>
        private void rbtParExist_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtParExist.Checked)
            {
                if (!hayCambios)
                    this.btnAceptar.Enabled = false;
                else
                    this.btnAceptar.Enabled = true;

                switch (tipoFiltro)
                { 
                    case 12:
                    case 13:
                        this.pnlPrmEBet.Dock = DockStyle.Fill;
                        this.pnlPrmEBet.BringToFront();
                        this.cmbParDesde.SelectedItem = null;
                        this.cmbParHasta.SelectedItem = null;
                        this.cmbParDesde.Focus();
                        break;
                    default:
                        this.pnlParmExist.Dock = DockStyle.Fill;
                        this.pnlParmExist.BringToFront();
                        this.cmbParam.SelectedItem = null;
                        cmbParam.Focus();
                        break;
                }

                DialogFiltros_Load(null, null);
            }
        }

        /// <summary>
        /// Shared by all three parameter combos, so any selection counts as an edit.
        /// </summary>
        private void cmbParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!btnAceptar.Enabled) btnAceptar.Enabled = true;
            hayCambios = true;
        }

 
    }
}
