namespace PNExcedente
{
    partial class IncidenciasExcedenteUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cargoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.cargoTextBoxSelecaoMultipla = new WK.Radar.Windows.CargoTextBoxSelecaoMultipla();
            this.funcionarioTextBoxSelecaoMultipla = new WK.Radar.Windows.FuncionarioSelecaoTextBox();
            this.funcionarioLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.centrosCustoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.centroCustoTextBoxSelecaoMultipla = new WK.Radar.Windows.CentroCustoTextBoxSelecaoMultipla();
            this.departamentosLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.departamentoTextBoxSelecaoMultipla = new WK.Radar.Windows.DepartamentoTextBoxSelecaoMultipla();
            this.sindicatoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.sindicatoTextBoxSelecaoMultipla = new WK.Radar.Windows.SindicatoTextBoxSelecaoMultipla();
            this.filialLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.filialTextBoxSelecaoMultipla = new WK.Radar.Windows.FilialTextBoxSelecaoMultipla();
            this.funcionariosSelecionadosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(7, 9);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(30, 13);
            this.label.TabIndex = 0;
            this.label.Text = "Filial:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Sindicato:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(302, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Departamento:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Centro de Custo:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(302, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Empregado: ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(302, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Cargo: ";
            // 
            // cargoLabel
            // 
            this.cargoLabel.AutoSize = true;
            this.cargoLabel.Location = new System.Drawing.Point(467, 36);
            this.cargoLabel.MaximumSize = new System.Drawing.Size(220, 0);
            this.cargoLabel.MinimumSize = new System.Drawing.Size(220, 0);
            this.cargoLabel.Name = "cargoLabel";
            this.cargoLabel.Size = new System.Drawing.Size(220, 13);
            this.cargoLabel.TabIndex = 11;
            // 
            // cargoTextBoxSelecaoMultipla
            // 
            this.cargoTextBoxSelecaoMultipla.DescricaoLabel = this.cargoLabel;
            this.cargoTextBoxSelecaoMultipla.GeneroMasculino = true;
            this.cargoTextBoxSelecaoMultipla.Location = new System.Drawing.Point(387, 29);
            this.cargoTextBoxSelecaoMultipla.Name = "cargoTextBoxSelecaoMultipla";
            this.cargoTextBoxSelecaoMultipla.Size = new System.Drawing.Size(70, 20);
            this.cargoTextBoxSelecaoMultipla.TabIndex = 16;
            this.cargoTextBoxSelecaoMultipla.TemBotaoF4 = true;
            this.cargoTextBoxSelecaoMultipla.ZeroComoTodos = true;
            // 
            // funcionarioTextBoxSelecaoMultipla
            // 
            this.funcionarioTextBoxSelecaoMultipla.DescricaoLabel = this.funcionarioLabel;
            this.funcionarioTextBoxSelecaoMultipla.ExibirDemitidos = true;
            this.funcionarioTextBoxSelecaoMultipla.FilialTextBox = null;
            this.funcionarioTextBoxSelecaoMultipla.GeneroMasculino = true;
            this.funcionarioTextBoxSelecaoMultipla.Location = new System.Drawing.Point(387, 56);
            this.funcionarioTextBoxSelecaoMultipla.Name = "funcionarioTextBoxSelecaoMultipla";
            this.funcionarioTextBoxSelecaoMultipla.Size = new System.Drawing.Size(70, 20);
            this.funcionarioTextBoxSelecaoMultipla.TabIndex = 13;
            this.funcionarioTextBoxSelecaoMultipla.ValidarDemitidos = false;
            this.funcionarioTextBoxSelecaoMultipla.ZeroComoTodos = true;
            this.funcionarioTextBoxSelecaoMultipla.RegistroChanged += new System.EventHandler(this.funcionarioTextBoxSelecaoMultipla_RegistroChanged);
            // 
            // funcionarioLabel
            // 
            this.funcionarioLabel.AutoSize = true;
            this.funcionarioLabel.Location = new System.Drawing.Point(467, 63);
            this.funcionarioLabel.MaximumSize = new System.Drawing.Size(220, 0);
            this.funcionarioLabel.MinimumSize = new System.Drawing.Size(220, 0);
            this.funcionarioLabel.Name = "funcionarioLabel";
            this.funcionarioLabel.Size = new System.Drawing.Size(220, 13);
            this.funcionarioLabel.TabIndex = 14;
            // 
            // centrosCustoLabel
            // 
            this.centrosCustoLabel.AutoSize = true;
            this.centrosCustoLabel.Location = new System.Drawing.Point(181, 63);
            this.centrosCustoLabel.MaximumSize = new System.Drawing.Size(120, 0);
            this.centrosCustoLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.centrosCustoLabel.Name = "centrosCustoLabel";
            this.centrosCustoLabel.Size = new System.Drawing.Size(100, 13);
            this.centrosCustoLabel.TabIndex = 8;
            // 
            // centroCustoTextBoxSelecaoMultipla
            // 
            this.centroCustoTextBoxSelecaoMultipla.DescricaoLabel = this.centrosCustoLabel;
            this.centroCustoTextBoxSelecaoMultipla.GeneroMasculino = true;
            this.centroCustoTextBoxSelecaoMultipla.Location = new System.Drawing.Point(101, 56);
            this.centroCustoTextBoxSelecaoMultipla.Name = "centroCustoTextBoxSelecaoMultipla";
            this.centroCustoTextBoxSelecaoMultipla.Size = new System.Drawing.Size(70, 20);
            this.centroCustoTextBoxSelecaoMultipla.TabIndex = 7;
            this.centroCustoTextBoxSelecaoMultipla.TemBotaoF4 = true;
            this.centroCustoTextBoxSelecaoMultipla.ZeroComoTodos = true;
            // 
            // departamentosLabel
            // 
            this.departamentosLabel.AutoSize = true;
            this.departamentosLabel.Location = new System.Drawing.Point(467, 9);
            this.departamentosLabel.MaximumSize = new System.Drawing.Size(220, 0);
            this.departamentosLabel.MinimumSize = new System.Drawing.Size(220, 0);
            this.departamentosLabel.Name = "departamentosLabel";
            this.departamentosLabel.Size = new System.Drawing.Size(220, 13);
            this.departamentosLabel.TabIndex = 11;
            // 
            // departamentoTextBoxSelecaoMultipla
            // 
            this.departamentoTextBoxSelecaoMultipla.DescricaoLabel = this.departamentosLabel;
            this.departamentoTextBoxSelecaoMultipla.GeneroMasculino = true;
            this.departamentoTextBoxSelecaoMultipla.Location = new System.Drawing.Point(387, 2);
            this.departamentoTextBoxSelecaoMultipla.Name = "departamentoTextBoxSelecaoMultipla";
            this.departamentoTextBoxSelecaoMultipla.Size = new System.Drawing.Size(70, 20);
            this.departamentoTextBoxSelecaoMultipla.TabIndex = 10;
            this.departamentoTextBoxSelecaoMultipla.TemBotaoF4 = true;
            this.departamentoTextBoxSelecaoMultipla.ZeroComoTodos = true;
            // 
            // sindicatoLabel
            // 
            this.sindicatoLabel.AutoSize = true;
            this.sindicatoLabel.Location = new System.Drawing.Point(181, 36);
            this.sindicatoLabel.MaximumSize = new System.Drawing.Size(120, 0);
            this.sindicatoLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.sindicatoLabel.Name = "sindicatoLabel";
            this.sindicatoLabel.Size = new System.Drawing.Size(100, 13);
            this.sindicatoLabel.TabIndex = 5;
            // 
            // sindicatoTextBoxSelecaoMultipla
            // 
            this.sindicatoTextBoxSelecaoMultipla.DescricaoLabel = this.sindicatoLabel;
            this.sindicatoTextBoxSelecaoMultipla.GeneroMasculino = true;
            this.sindicatoTextBoxSelecaoMultipla.Location = new System.Drawing.Point(101, 29);
            this.sindicatoTextBoxSelecaoMultipla.Name = "sindicatoTextBoxSelecaoMultipla";
            this.sindicatoTextBoxSelecaoMultipla.Size = new System.Drawing.Size(70, 20);
            this.sindicatoTextBoxSelecaoMultipla.TabIndex = 4;
            this.sindicatoTextBoxSelecaoMultipla.TemBotaoF4 = true;
            this.sindicatoTextBoxSelecaoMultipla.ZeroComoTodos = true;
            // 
            // filialLabel
            // 
            this.filialLabel.AutoSize = true;
            this.filialLabel.Location = new System.Drawing.Point(181, 9);
            this.filialLabel.MaximumSize = new System.Drawing.Size(120, 0);
            this.filialLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.filialLabel.Name = "filialLabel";
            this.filialLabel.Size = new System.Drawing.Size(100, 13);
            this.filialLabel.TabIndex = 2;
            // 
            // filialTextBoxSelecaoMultipla
            // 
            this.filialTextBoxSelecaoMultipla.DescricaoLabel = this.filialLabel;
            this.filialTextBoxSelecaoMultipla.GeneroMasculino = false;
            this.filialTextBoxSelecaoMultipla.Location = new System.Drawing.Point(101, 2);
            this.filialTextBoxSelecaoMultipla.Name = "filialTextBoxSelecaoMultipla";
            this.filialTextBoxSelecaoMultipla.Size = new System.Drawing.Size(70, 20);
            this.filialTextBoxSelecaoMultipla.SomenteMatriz = false;
            this.filialTextBoxSelecaoMultipla.TabIndex = 1;
            this.filialTextBoxSelecaoMultipla.TemBotaoF4 = true;
            this.filialTextBoxSelecaoMultipla.ZeroComoTodos = true;
            // 
            // funcionariosSelecionadosCustomValidator
            // 
            this.funcionariosSelecionadosCustomValidator.ControlToValidate = this.funcionarioTextBoxSelecaoMultipla;
            this.funcionariosSelecionadosCustomValidator.CustomMessage = true;
            this.funcionariosSelecionadosCustomValidator.Enabled = true;
            this.funcionariosSelecionadosCustomValidator.ErrorMessage = "fake";
            // 
            // IncidenciasExcedenteUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cargoLabel);
            this.Controls.Add(this.cargoTextBoxSelecaoMultipla);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.funcionarioTextBoxSelecaoMultipla);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.funcionarioLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.centrosCustoLabel);
            this.Controls.Add(this.centroCustoTextBoxSelecaoMultipla);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.departamentosLabel);
            this.Controls.Add(this.departamentoTextBoxSelecaoMultipla);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sindicatoLabel);
            this.Controls.Add(this.sindicatoTextBoxSelecaoMultipla);
            this.Controls.Add(this.label);
            this.Controls.Add(this.filialLabel);
            this.Controls.Add(this.filialTextBoxSelecaoMultipla);
            this.Name = "IncidenciasExcedenteUserControl";
            this.Size = new System.Drawing.Size(585, 87);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WK.Radar.Windows.FilialTextBoxSelecaoMultipla filialTextBoxSelecaoMultipla;
        private WK.Windows.Forms.WKToolTipLabel filialLabel;
        private System.Windows.Forms.Label label;
        private WK.Radar.Windows.SindicatoTextBoxSelecaoMultipla sindicatoTextBoxSelecaoMultipla;
        private WK.Windows.Forms.WKToolTipLabel sindicatoLabel;
        private System.Windows.Forms.Label label1;
        private WK.Radar.Windows.DepartamentoTextBoxSelecaoMultipla departamentoTextBoxSelecaoMultipla;
        private WK.Windows.Forms.WKToolTipLabel departamentosLabel;
        private System.Windows.Forms.Label label2;
        private WK.Radar.Windows.CentroCustoTextBoxSelecaoMultipla centroCustoTextBoxSelecaoMultipla;
        private WK.Windows.Forms.WKToolTipLabel centrosCustoLabel;
        private System.Windows.Forms.Label label3;
        private WK.Windows.Forms.WKToolTipLabel funcionarioLabel;
        private System.Windows.Forms.Label label4;
        private WK.Radar.Windows.FuncionarioSelecaoTextBox funcionarioTextBoxSelecaoMultipla;
        private WK.Windows.Forms.Validators.CustomValidator funcionariosSelecionadosCustomValidator;
        private WK.Radar.Windows.CargoTextBoxSelecaoMultipla cargoTextBoxSelecaoMultipla;
        private WK.Windows.Forms.WKToolTipLabel cargoLabel;
        private System.Windows.Forms.Label label5;
    }
}
