namespace bribeLia.RdlDesign {
    partial class wzdFiltros {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCampos;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView dgFiltros;
        private System.Windows.Forms.DataGridViewComboBoxColumn clmAgrega;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCampo;
        private System.Windows.Forms.DataGridViewComboBoxColumn clmConector;
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCampos = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgFiltros = new System.Windows.Forms.DataGridView();
            this.clmAgrega = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmCampo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmConector = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgFiltros)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(346, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Selecciona los campos por el cual se filtrará la nueva forma pre impresa.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Campos:";
            // 
            // cmbCampos
            // 
            this.cmbCampos.FormattingEnabled = true;
            this.cmbCampos.Location = new System.Drawing.Point(81, 127);
            this.cmbCampos.Name = "cmbCampos";
            this.cmbCampos.Size = new System.Drawing.Size(283, 21);
            this.cmbCampos.TabIndex = 23;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(370, 127);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(62, 23);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "Agregar";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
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
            this.clmConector});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFiltros.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgFiltros.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgFiltros.Location = new System.Drawing.Point(0, 171);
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
            this.dgFiltros.Size = new System.Drawing.Size(450, 191);
            this.dgFiltros.TabIndex = 25;
            this.dgFiltros.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgFiltros_UserDeletingRow);
            this.dgFiltros.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFiltros_CellEndEdit);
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
            this.clmCampo.Width = 230;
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
            // wzdFiltros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgFiltros);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cmbCampos);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "wzdFiltros";
            this.Size = new System.Drawing.Size(450, 362);
            ((System.ComponentModel.ISupportInitialize)(this.dgFiltros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
