namespace bribeLia.RdlDesign
{
    partial class DialogFiltros
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gpbFiltrar = new System.Windows.Forms.GroupBox();
            this.rbValor = new System.Windows.Forms.RadioButton();
            this.rbtParExist = new System.Windows.Forms.RadioButton();
            this.rbtParam = new System.Windows.Forms.RadioButton();
            this.pnlBtns = new System.Windows.Forms.Panel();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlValores = new System.Windows.Forms.Panel();
            this.txtValor = new System.Windows.Forms.TextBox();
            this.lblValor = new System.Windows.Forms.Label();
            this.pnlValEntre = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVal2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVal1 = new System.Windows.Forms.TextBox();
            this.pnlIn = new System.Windows.Forms.Panel();
            this.lbxValores = new System.Windows.Forms.ListBox();
            this.btnRem = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtValIn = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlParmExist = new System.Windows.Forms.Panel();
            this.cmbParam = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlPrmEBet = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbParHasta = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbParDesde = new System.Windows.Forms.ComboBox();
            this.gpbFiltrar.SuspendLayout();
            this.pnlBtns.SuspendLayout();
            this.pnlValores.SuspendLayout();
            this.pnlValEntre.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlIn.SuspendLayout();
            this.pnlParmExist.SuspendLayout();
            this.pnlPrmEBet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbFiltrar
            // 
            this.gpbFiltrar.BackColor = System.Drawing.SystemColors.Control;
            this.gpbFiltrar.Controls.Add(this.rbValor);
            this.gpbFiltrar.Controls.Add(this.rbtParExist);
            this.gpbFiltrar.Controls.Add(this.rbtParam);
            this.gpbFiltrar.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpbFiltrar.Location = new System.Drawing.Point(0, 0);
            this.gpbFiltrar.Name = "gpbFiltrar";
            this.gpbFiltrar.Size = new System.Drawing.Size(370, 54);
            this.gpbFiltrar.TabIndex = 0;
            this.gpbFiltrar.TabStop = false;
            this.gpbFiltrar.Text = "Filtrar por";
            // 
            // rbValor
            // 
            this.rbValor.AutoSize = true;
            this.rbValor.Location = new System.Drawing.Point(238, 19);
            this.rbValor.Name = "rbValor";
            this.rbValor.Size = new System.Drawing.Size(65, 17);
            this.rbValor.TabIndex = 0;
            this.rbValor.Text = "Valor fijo";
            this.rbValor.UseVisualStyleBackColor = true;
            this.rbValor.CheckedChanged += new System.EventHandler(this.rbValor_CheckedChanged);
            // 
            // rbtParExist
            // 
            this.rbtParExist.AutoSize = true;
            this.rbtParExist.Location = new System.Drawing.Point(114, 19);
            this.rbtParExist.Name = "rbtParExist";
            this.rbtParExist.Size = new System.Drawing.Size(118, 17);
            this.rbtParExist.TabIndex = 0;
            this.rbtParExist.Text = "Parámetro existente";
            this.rbtParExist.UseVisualStyleBackColor = true;
            this.rbtParExist.Visible = false;
            this.rbtParExist.CheckedChanged += new System.EventHandler(this.rbtParExist_CheckedChanged);
            // 
            // rbtParam
            // 
            this.rbtParam.AutoSize = true;
            this.rbtParam.Checked = true;
            this.rbtParam.Location = new System.Drawing.Point(35, 19);
            this.rbtParam.Name = "rbtParam";
            this.rbtParam.Size = new System.Drawing.Size(73, 17);
            this.rbtParam.TabIndex = 0;
            this.rbtParam.TabStop = true;
            this.rbtParam.Text = "Parámetro";
            this.rbtParam.UseVisualStyleBackColor = true;
            this.rbtParam.CheckedChanged += new System.EventHandler(this.rbtParam_CheckedChanged);
            // 
            // pnlBtns
            // 
            this.pnlBtns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBtns.Controls.Add(this.btnAceptar);
            this.pnlBtns.Controls.Add(this.btnCancel);
            this.pnlBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtns.Location = new System.Drawing.Point(0, 237);
            this.pnlBtns.Name = "pnlBtns";
            this.pnlBtns.Size = new System.Drawing.Size(370, 40);
            this.pnlBtns.TabIndex = 1;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(202, 5);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(283, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlValores
            // 
            this.pnlValores.Controls.Add(this.txtValor);
            this.pnlValores.Controls.Add(this.lblValor);
            this.pnlValores.Location = new System.Drawing.Point(0, 55);
            this.pnlValores.Name = "pnlValores";
            this.pnlValores.Size = new System.Drawing.Size(64, 67);
            this.pnlValores.TabIndex = 3;
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(61, 13);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(293, 20);
            this.txtValor.TabIndex = 1;
            this.txtValor.TextChanged += new System.EventHandler(this.txtValor_TextChanged);
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Location = new System.Drawing.Point(21, 17);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(34, 13);
            this.lblValor.TabIndex = 0;
            this.lblValor.Text = "Valor:";
            // 
            // pnlValEntre
            // 
            this.pnlValEntre.Controls.Add(this.groupBox2);
            this.pnlValEntre.Location = new System.Drawing.Point(135, 56);
            this.pnlValEntre.Name = "pnlValEntre";
            this.pnlValEntre.Size = new System.Drawing.Size(91, 66);
            this.pnlValEntre.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtVal2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtVal1);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(367, 84);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Valores";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Desde:";
            // 
            // txtVal2
            // 
            this.txtVal2.Location = new System.Drawing.Point(56, 51);
            this.txtVal2.Name = "txtVal2";
            this.txtVal2.Size = new System.Drawing.Size(296, 20);
            this.txtVal2.TabIndex = 1;
            this.txtVal2.TextChanged += new System.EventHandler(this.txtVal2_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Hasta:";
            // 
            // txtVal1
            // 
            this.txtVal1.Location = new System.Drawing.Point(56, 22);
            this.txtVal1.Name = "txtVal1";
            this.txtVal1.Size = new System.Drawing.Size(296, 20);
            this.txtVal1.TabIndex = 1;
            this.txtVal1.TextChanged += new System.EventHandler(this.txtVal1_TextChanged);
            // 
            // pnlIn
            // 
            this.pnlIn.Controls.Add(this.lbxValores);
            this.pnlIn.Controls.Add(this.btnRem);
            this.pnlIn.Controls.Add(this.btnAdd);
            this.pnlIn.Controls.Add(this.txtValIn);
            this.pnlIn.Controls.Add(this.label3);
            this.pnlIn.Location = new System.Drawing.Point(70, 68);
            this.pnlIn.Name = "pnlIn";
            this.pnlIn.Size = new System.Drawing.Size(59, 54);
            this.pnlIn.TabIndex = 6;
            // 
            // lbxValores
            // 
            this.lbxValores.FormattingEnabled = true;
            this.lbxValores.Location = new System.Drawing.Point(49, 40);
            this.lbxValores.Name = "lbxValores";
            this.lbxValores.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxValores.Size = new System.Drawing.Size(281, 173);
            this.lbxValores.TabIndex = 3;
            // 
            // btnRem
            // 
            this.btnRem.Location = new System.Drawing.Point(336, 40);
            this.btnRem.Name = "btnRem";
            this.btnRem.Size = new System.Drawing.Size(23, 23);
            this.btnRem.TabIndex = 2;
            this.btnRem.Text = "-";
            this.btnRem.UseVisualStyleBackColor = true;
            this.btnRem.Click += new System.EventHandler(this.btnRem_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(336, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(23, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtValIn
            // 
            this.txtValIn.Location = new System.Drawing.Point(49, 10);
            this.txtValIn.Name = "txtValIn";
            this.txtValIn.Size = new System.Drawing.Size(281, 20);
            this.txtValIn.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Valor:";
            // 
            // pnlParmExist
            // 
            this.pnlParmExist.Controls.Add(this.cmbParam);
            this.pnlParmExist.Controls.Add(this.label4);
            this.pnlParmExist.Location = new System.Drawing.Point(232, 56);
            this.pnlParmExist.Name = "pnlParmExist";
            this.pnlParmExist.Size = new System.Drawing.Size(64, 58);
            this.pnlParmExist.TabIndex = 3;
            // 
            // cmbParam
            // 
            this.cmbParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParam.FormattingEnabled = true;
            this.cmbParam.Location = new System.Drawing.Point(76, 18);
            this.cmbParam.Name = "cmbParam";
            this.cmbParam.Size = new System.Drawing.Size(268, 21);
            this.cmbParam.TabIndex = 1;
            this.cmbParam.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Parámetro:";
            // 
            // pnlPrmEBet
            // 
            this.pnlPrmEBet.Controls.Add(this.groupBox1);
            this.pnlPrmEBet.Location = new System.Drawing.Point(302, 55);
            this.pnlPrmEBet.Name = "pnlPrmEBet";
            this.pnlPrmEBet.Size = new System.Drawing.Size(83, 65);
            this.pnlPrmEBet.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbParHasta);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbParDesde);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 85);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parámetros";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Desde:";
            // 
            // cmbParHasta
            // 
            this.cmbParHasta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParHasta.FormattingEnabled = true;
            this.cmbParHasta.Location = new System.Drawing.Point(70, 52);
            this.cmbParHasta.Name = "cmbParHasta";
            this.cmbParHasta.Size = new System.Drawing.Size(268, 21);
            this.cmbParHasta.TabIndex = 1;
            this.cmbParHasta.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Hasta:";
            // 
            // cmbParDesde
            // 
            this.cmbParDesde.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParDesde.FormattingEnabled = true;
            this.cmbParDesde.Location = new System.Drawing.Point(70, 25);
            this.cmbParDesde.Name = "cmbParDesde";
            this.cmbParDesde.Size = new System.Drawing.Size(268, 21);
            this.cmbParDesde.TabIndex = 1;
            this.cmbParDesde.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // DialogFiltros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 277);
            this.Controls.Add(this.pnlPrmEBet);
            this.Controls.Add(this.pnlBtns);
            this.Controls.Add(this.pnlParmExist);
            this.Controls.Add(this.pnlValores);
            this.Controls.Add(this.gpbFiltrar);
            this.Controls.Add(this.pnlIn);
            this.Controls.Add(this.pnlValEntre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogFiltros";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Valores de filtrado: ";
            this.Load += new System.EventHandler(this.DialogFiltros_Load);
            this.gpbFiltrar.ResumeLayout(false);
            this.gpbFiltrar.PerformLayout();
            this.pnlBtns.ResumeLayout(false);
            this.pnlValores.ResumeLayout(false);
            this.pnlValores.PerformLayout();
            this.pnlValEntre.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlIn.ResumeLayout(false);
            this.pnlIn.PerformLayout();
            this.pnlParmExist.ResumeLayout(false);
            this.pnlParmExist.PerformLayout();
            this.pnlPrmEBet.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gpbFiltrar;
        private System.Windows.Forms.RadioButton rbtParam;
        private System.Windows.Forms.RadioButton rbValor;
        private System.Windows.Forms.Panel pnlBtns;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlValores;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.Label lblValor;
        private System.Windows.Forms.Panel pnlValEntre;
        private System.Windows.Forms.TextBox txtVal2;
        private System.Windows.Forms.TextBox txtVal1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlIn;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtValIn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lbxValores;
        private System.Windows.Forms.Button btnRem;
        private System.Windows.Forms.RadioButton rbtParExist;
        private System.Windows.Forms.Panel pnlParmExist;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbParam;
        private System.Windows.Forms.Panel pnlPrmEBet;
        private System.Windows.Forms.ComboBox cmbParDesde;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbParHasta;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
