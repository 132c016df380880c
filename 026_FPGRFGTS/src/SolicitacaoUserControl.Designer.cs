using System.Windows.Forms;
namespace FPGRFGTS
{
    partial class SolicitacaoUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wkTextBox1 = new WK.Windows.Forms.WKTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.filiaisDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.filiaisLabel = new System.Windows.Forms.Label();
            this.funcionariosDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.funcionarioLabel = new System.Windows.Forms.Label();
            this.responsavelDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.responsavelTextBox = new WK.Radar.Windows.ResponsavelTextBox();
            this.responsavelLabel = new System.Windows.Forms.Label();
            this.filiaisTextBox = new WK.Radar.Windows.FilialTextBoxSelecaoMultipla();
            this.funcionariosTextBox = new WK.Radar.Windows.FuncionarioSelecaoTextBox();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.SuspendLayout();
            // 
            // wkTextBox1
            // 
            this.formDataBinder.SetBindActions(this.wkTextBox1, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.wkTextBox1, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.wkTextBox1, "NumeroGuia");
            this.wkTextBox1.Location = new System.Drawing.Point(114, 80);
            this.wkTextBox1.Name = "wkTextBox1";
            this.wkTextBox1.ReadOnly = true;
            this.wkTextBox1.Size = new System.Drawing.Size(75, 20);
            this.wkTextBox1.TabIndex = 42;
            this.wkTextBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.label5.Location = new System.Drawing.Point(11, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 49;
            this.label5.Text = "Guia:";
            // 
            // filiaisDescricaoLabel
            // 
            this.filiaisDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.filiaisDescricaoLabel, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.filiaisDescricaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.filiaisDescricaoLabel, null);
            this.filiaisDescricaoLabel.Location = new System.Drawing.Point(201, 7);
            this.filiaisDescricaoLabel.Name = "filiaisDescricaoLabel";
            this.filiaisDescricaoLabel.Size = new System.Drawing.Size(233, 13);
            this.filiaisDescricaoLabel.TabIndex = 48;
            // 
            // filiaisLabel
            // 
            this.filiaisLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.filiaisLabel, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.filiaisLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.filiaisLabel, null);
            this.filiaisLabel.Location = new System.Drawing.Point(11, 7);
            this.filiaisLabel.Name = "filiaisLabel";
            this.filiaisLabel.Size = new System.Drawing.Size(35, 13);
            this.filiaisLabel.TabIndex = 47;
            this.filiaisLabel.Text = "Filiais:";
            // 
            // funcionariosDescricaoLabel
            // 
            this.funcionariosDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.funcionariosDescricaoLabel, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.funcionariosDescricaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.funcionariosDescricaoLabel, null);
            this.funcionariosDescricaoLabel.Location = new System.Drawing.Point(198, 34);
            this.funcionariosDescricaoLabel.Name = "funcionariosDescricaoLabel";
            this.funcionariosDescricaoLabel.Size = new System.Drawing.Size(236, 13);
            this.funcionariosDescricaoLabel.TabIndex = 46;
            // 
            // funcionarioLabel
            // 
            this.funcionarioLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.funcionarioLabel, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.funcionarioLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.funcionarioLabel, null);
            this.funcionarioLabel.Location = new System.Drawing.Point(11, 34);
            this.funcionarioLabel.Name = "funcionarioLabel";
            this.funcionarioLabel.Size = new System.Drawing.Size(64, 13);
            this.funcionarioLabel.TabIndex = 45;
            this.funcionarioLabel.Text = "Empregado:";
            // 
            // responsavelDescricaoLabel
            // 
            this.responsavelDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.responsavelDescricaoLabel, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.responsavelDescricaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.responsavelDescricaoLabel, null);
            this.responsavelDescricaoLabel.Location = new System.Drawing.Point(198, 61);
            this.responsavelDescricaoLabel.Name = "responsavelDescricaoLabel";
            this.responsavelDescricaoLabel.Size = new System.Drawing.Size(236, 13);
            this.responsavelDescricaoLabel.TabIndex = 41;
            // 
            // responsavelTextBox
            // 
            this.formDataBinder.SetBindActions(this.responsavelTextBox, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.responsavelTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.responsavelTextBox, "IdResponsavel");
            this.responsavelTextBox.CoordenadorEstagio = false;
            this.responsavelTextBox.DescricaoLabel = this.responsavelDescricaoLabel;
            this.responsavelTextBox.GeneroMasculino = true;
            this.responsavelTextBox.Location = new System.Drawing.Point(114, 54);
            this.responsavelTextBox.Name = "responsavelTextBox";
            this.responsavelTextBox.Preposto = false;
            this.responsavelTextBox.Size = new System.Drawing.Size(75, 20);
            this.responsavelTextBox.TabIndex = 38;
            this.responsavelTextBox.TipoDocumentoEnvio = WK.Radar.Objetos.TipoDocumento.eSocial;
            // 
            // responsavelLabel
            // 
            this.responsavelLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.responsavelLabel, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.responsavelLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.responsavelLabel, null);
            this.responsavelLabel.Location = new System.Drawing.Point(11, 61);
            this.responsavelLabel.Name = "responsavelLabel";
            this.responsavelLabel.Size = new System.Drawing.Size(72, 13);
            this.responsavelLabel.TabIndex = 39;
            this.responsavelLabel.Text = "Responsável:";
            // 
            // filiaisTextBox
            // 
            this.formDataBinder.SetBindActions(this.filiaisTextBox, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.filiaisTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.filiaisTextBox, "");
            this.filiaisTextBox.DescricaoLabel = this.filiaisDescricaoLabel;
            this.filiaisTextBox.GeneroMasculino = false;
            this.filiaisTextBox.Location = new System.Drawing.Point(114, 0);
            this.filiaisTextBox.Name = "filiaisTextBox";
            this.filiaisTextBox.Size = new System.Drawing.Size(75, 20);
            this.filiaisTextBox.SomenteMatriz = false;
            this.filiaisTextBox.TabIndex = 36;
            this.filiaisTextBox.TemBotaoF4 = true;
            this.filiaisTextBox.ZeroComoTodos = false;
            // 
            // funcionariosTextBox
            // 
            this.formDataBinder.SetBindActions(this.funcionariosTextBox, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this.funcionariosTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.funcionariosTextBox, "");
            this.funcionariosTextBox.DescricaoLabel = this.funcionariosDescricaoLabel;
            this.funcionariosTextBox.FilialTextBox = null;
            this.funcionariosTextBox.GeneroMasculino = true;
            this.funcionariosTextBox.Location = new System.Drawing.Point(114, 27);
            this.funcionariosTextBox.Name = "funcionariosTextBox";
            this.funcionariosTextBox.Size = new System.Drawing.Size(75, 20);
            this.funcionariosTextBox.TabIndex = 37;
            this.funcionariosTextBox.ValidarDemitidos = false;
            // 
            // SolicitacaoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Bind);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this, null);
            this.Controls.Add(this.wkTextBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.filiaisDescricaoLabel);
            this.Controls.Add(this.filiaisLabel);
            this.Controls.Add(this.funcionariosDescricaoLabel);
            this.Controls.Add(this.funcionarioLabel);
            this.Controls.Add(this.responsavelDescricaoLabel);
            this.Controls.Add(this.responsavelLabel);
            this.Controls.Add(this.responsavelTextBox);
            this.Controls.Add(this.filiaisTextBox);
            this.Controls.Add(this.funcionariosTextBox);
            this.Name = "SolicitacaoUserControl";
            this.Size = new System.Drawing.Size(450, 114);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private WK.Windows.Forms.WKTextBox wkTextBox1;
        private System.Windows.Forms.Label label5;
        private WK.Windows.Forms.WKToolTipLabel filiaisDescricaoLabel;
        private System.Windows.Forms.Label filiaisLabel;
        private WK.Windows.Forms.WKToolTipLabel funcionariosDescricaoLabel;
        private System.Windows.Forms.Label funcionarioLabel;
        private WK.Windows.Forms.WKToolTipLabel responsavelDescricaoLabel;
        private WK.Radar.Windows.ResponsavelTextBox responsavelTextBox;
        private System.Windows.Forms.Label responsavelLabel;
        private WK.Radar.Windows.FilialTextBoxSelecaoMultipla filiaisTextBox;
        private WK.Radar.Windows.FuncionarioSelecaoTextBox funcionariosTextBox;
        private WK.Windows.Forms.FormDataBinder formDataBinder;
    }
}
