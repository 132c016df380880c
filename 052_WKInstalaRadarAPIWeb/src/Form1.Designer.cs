namespace WKInstalaRadarAPIWeb
{
    partial class Form1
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.InstallWSOnIIS = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.linkWS = new System.Windows.Forms.LinkLabel();
            this.checkBoxNETInstalado = new System.Windows.Forms.CheckBox();
            this.checkBoxWSInstalado = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.TextBoxUsuario = new System.Windows.Forms.TextBox();
            this.TextBoxSenha = new System.Windows.Forms.TextBox();
            this.UsuarioLabel = new System.Windows.Forms.Label();
            this.SenhaLabel = new System.Windows.Forms.Label();
            this.SelectProxyFolder = new System.Windows.Forms.Button();
            this.txtProxyFolder = new System.Windows.Forms.TextBox();
            this.btnInstalarProxy = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkCertificadoProprio = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSenhaCertificado = new System.Windows.Forms.TextBox();
            this.txtCertificado = new System.Windows.Forms.TextBox();
            this.btnAdicionarAtalho = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.linkProxy = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // InstallWSOnIIS
            // 
            this.InstallWSOnIIS.Location = new System.Drawing.Point(6, 19);
            this.InstallWSOnIIS.Name = "InstallWSOnIIS";
            this.InstallWSOnIIS.Size = new System.Drawing.Size(145, 23);
            this.InstallWSOnIIS.TabIndex = 1;
            this.InstallWSOnIIS.Text = "Instalar API";
            this.InstallWSOnIIS.UseVisualStyleBackColor = true;
            this.InstallWSOnIIS.Click += new System.EventHandler(this.InstallWSOnIIS_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.InfoText;
            this.richTextBox1.ForeColor = System.Drawing.SystemColors.Menu;
            this.richTextBox1.Location = new System.Drawing.Point(12, 125);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(424, 169);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            // 
            // linkWS
            // 
            this.linkWS.AutoSize = true;
            this.linkWS.Location = new System.Drawing.Point(447, 258);
            this.linkWS.Name = "linkWS";
            this.linkWS.Size = new System.Drawing.Size(47, 13);
            this.linkWS.TabIndex = 3;
            this.linkWS.TabStop = true;
            this.linkWS.Text = "Link API";
            this.linkWS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWS_LinkClicked);
            // 
            // checkBoxNETInstalado
            // 
            this.checkBoxNETInstalado.AutoCheck = false;
            this.checkBoxNETInstalado.AutoSize = true;
            this.checkBoxNETInstalado.Location = new System.Drawing.Point(446, 215);
            this.checkBoxNETInstalado.Name = "checkBoxNETInstalado";
            this.checkBoxNETInstalado.Size = new System.Drawing.Size(157, 17);
            this.checkBoxNETInstalado.TabIndex = 4;
            this.checkBoxNETInstalado.Text = ".Net Core 5.0.x já Instalado.";
            this.checkBoxNETInstalado.UseVisualStyleBackColor = true;
            // 
            // checkBoxWSInstalado
            // 
            this.checkBoxWSInstalado.AutoCheck = false;
            this.checkBoxWSInstalado.AutoSize = true;
            this.checkBoxWSInstalado.Location = new System.Drawing.Point(446, 238);
            this.checkBoxWSInstalado.Name = "checkBoxWSInstalado";
            this.checkBoxWSInstalado.Size = new System.Drawing.Size(148, 17);
            this.checkBoxWSInstalado.TabIndex = 5;
            this.checkBoxWSInstalado.Text = "Web Service já Instalado.";
            this.checkBoxWSInstalado.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 48);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(145, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Desinstalar API";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Desinstala_Click);
            // 
            // TextBoxUsuario
            // 
            this.TextBoxUsuario.Location = new System.Drawing.Point(56, 19);
            this.TextBoxUsuario.Name = "TextBoxUsuario";
            this.TextBoxUsuario.Size = new System.Drawing.Size(184, 20);
            this.TextBoxUsuario.TabIndex = 7;
            // 
            // TextBoxSenha
            // 
            this.TextBoxSenha.Location = new System.Drawing.Point(56, 50);
            this.TextBoxSenha.Name = "TextBoxSenha";
            this.TextBoxSenha.Size = new System.Drawing.Size(184, 20);
            this.TextBoxSenha.TabIndex = 8;
            this.TextBoxSenha.UseSystemPasswordChar = true;
            // 
            // UsuarioLabel
            // 
            this.UsuarioLabel.AutoSize = true;
            this.UsuarioLabel.Location = new System.Drawing.Point(6, 26);
            this.UsuarioLabel.Name = "UsuarioLabel";
            this.UsuarioLabel.Size = new System.Drawing.Size(46, 13);
            this.UsuarioLabel.TabIndex = 9;
            this.UsuarioLabel.Text = "Usuário:";
            // 
            // SenhaLabel
            // 
            this.SenhaLabel.AutoSize = true;
            this.SenhaLabel.Location = new System.Drawing.Point(6, 58);
            this.SenhaLabel.Name = "SenhaLabel";
            this.SenhaLabel.Size = new System.Drawing.Size(41, 13);
            this.SenhaLabel.TabIndex = 10;
            this.SenhaLabel.Text = "Senha:";
            // 
            // SelectProxyFolder
            // 
            this.SelectProxyFolder.Location = new System.Drawing.Point(158, 16);
            this.SelectProxyFolder.Name = "SelectProxyFolder";
            this.SelectProxyFolder.Size = new System.Drawing.Size(84, 23);
            this.SelectProxyFolder.TabIndex = 11;
            this.SelectProxyFolder.Text = "Proxy...";
            this.SelectProxyFolder.UseVisualStyleBackColor = true;
            this.SelectProxyFolder.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtProxyFolder
            // 
            this.txtProxyFolder.Location = new System.Drawing.Point(7, 19);
            this.txtProxyFolder.Name = "txtProxyFolder";
            this.txtProxyFolder.Size = new System.Drawing.Size(145, 20);
            this.txtProxyFolder.TabIndex = 12;
            // 
            // btnInstalarProxy
            // 
            this.btnInstalarProxy.Location = new System.Drawing.Point(7, 48);
            this.btnInstalarProxy.Name = "btnInstalarProxy";
            this.btnInstalarProxy.Size = new System.Drawing.Size(145, 23);
            this.btnInstalarProxy.TabIndex = 13;
            this.btnInstalarProxy.Text = "Instalar Proxy";
            this.btnInstalarProxy.UseVisualStyleBackColor = true;
            this.btnInstalarProxy.Click += new System.EventHandler(this.btnInstalarProxy_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtProxyFolder);
            this.groupBox1.Controls.Add(this.btnInstalarProxy);
            this.groupBox1.Controls.Add(this.SelectProxyFolder);
            this.groupBox1.Location = new System.Drawing.Point(443, 123);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(247, 83);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Proxy";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkCertificadoProprio);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtSenhaCertificado);
            this.groupBox2.Controls.Add(this.txtCertificado);
            this.groupBox2.Controls.Add(this.btnAdicionarAtalho);
            this.groupBox2.Controls.Add(this.InstallWSOnIIS);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Location = new System.Drawing.Point(277, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(413, 109);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "WK Radar";
            // 
            // chkCertificadoProprio
            // 
            this.chkCertificadoProprio.AutoSize = true;
            this.chkCertificadoProprio.Location = new System.Drawing.Point(163, 19);
            this.chkCertificadoProprio.Name = "chkCertificadoProprio";
            this.chkCertificadoProprio.Size = new System.Drawing.Size(144, 17);
            this.chkCertificadoProprio.TabIndex = 14;
            this.chkCertificadoProprio.Text = "Utilizar certificado próprio";
            this.chkCertificadoProprio.UseVisualStyleBackColor = true;
            this.chkCertificadoProprio.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Senha:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(160, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Certificado:";
            // 
            // txtSenhaCertificado
            // 
            this.txtSenhaCertificado.Location = new System.Drawing.Point(226, 80);
            this.txtSenhaCertificado.Name = "txtSenhaCertificado";
            this.txtSenhaCertificado.Size = new System.Drawing.Size(181, 20);
            this.txtSenhaCertificado.TabIndex = 11;
            this.txtSenhaCertificado.UseSystemPasswordChar = true;
            // 
            // txtCertificado
            // 
            this.txtCertificado.Location = new System.Drawing.Point(226, 48);
            this.txtCertificado.Name = "txtCertificado";
            this.txtCertificado.Size = new System.Drawing.Size(181, 20);
            this.txtCertificado.TabIndex = 10;
            // 
            // btnAdicionarAtalho
            // 
            this.btnAdicionarAtalho.Location = new System.Drawing.Point(6, 77);
            this.btnAdicionarAtalho.Name = "btnAdicionarAtalho";
            this.btnAdicionarAtalho.Size = new System.Drawing.Size(145, 23);
            this.btnAdicionarAtalho.TabIndex = 7;
            this.btnAdicionarAtalho.Text = "Instalar WK Radar";
            this.btnAdicionarAtalho.UseVisualStyleBackColor = true;
            this.btnAdicionarAtalho.Click += new System.EventHandler(this.btnAdicionarAtalho_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.UsuarioLabel);
            this.groupBox3.Controls.Add(this.TextBoxUsuario);
            this.groupBox3.Controls.Add(this.SenhaLabel);
            this.groupBox3.Controls.Add(this.TextBoxSenha);
            this.groupBox3.Location = new System.Drawing.Point(12, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(259, 109);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Credenciais";
            // 
            // linkProxy
            // 
            this.linkProxy.AutoSize = true;
            this.linkProxy.Location = new System.Drawing.Point(447, 276);
            this.linkProxy.Name = "linkProxy";
            this.linkProxy.Size = new System.Drawing.Size(56, 13);
            this.linkProxy.TabIndex = 17;
            this.linkProxy.TabStop = true;
            this.linkProxy.Text = "Link Proxy";
            this.linkProxy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkProxy_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(699, 301);
            this.Controls.Add(this.linkProxy);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxWSInstalado);
            this.Controls.Add(this.checkBoxNETInstalado);
            this.Controls.Add(this.linkWS);
            this.Controls.Add(this.richTextBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Instalação WS Nova Home";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button InstallWSOnIIS;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.LinkLabel linkWS;
        private System.Windows.Forms.CheckBox checkBoxNETInstalado;
        private System.Windows.Forms.CheckBox checkBoxWSInstalado;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox TextBoxUsuario;
        private System.Windows.Forms.TextBox TextBoxSenha;
        private System.Windows.Forms.Label UsuarioLabel;
        private System.Windows.Forms.Label SenhaLabel;
        private System.Windows.Forms.Button SelectProxyFolder;
        private System.Windows.Forms.TextBox txtProxyFolder;
        private System.Windows.Forms.Button btnInstalarProxy;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.LinkLabel linkProxy;
        private System.Windows.Forms.Button btnAdicionarAtalho;
        private System.Windows.Forms.TextBox txtCertificado;
        private System.Windows.Forms.TextBox txtSenhaCertificado;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkCertificadoProprio;
    }
}
