namespace PNExcedente.Example
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.incidenciasGroupBox = new System.Windows.Forms.GroupBox();
            this.incidenciasExcedenteUserControl = new PNExcedente.IncidenciasExcedenteUserControl();
            this.intervalosGroupBox = new System.Windows.Forms.GroupBox();
            this.intervalosUserControl = new PNExcedente.IntervalosUserControl();
            this.okButton = new WK.Windows.Forms.WKButton();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.incidenciasGroupBox.SuspendLayout();
            this.intervalosGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.arquivoMenuItem });
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            this.arquivoSairMenuItem.Index = 2;
            this.arquivoSairMenuItem.Text = "Sai&r";
            // 
            // incidenciasGroupBox
            // 
            this.incidenciasGroupBox.Controls.Add(this.incidenciasExcedenteUserControl);
            this.incidenciasGroupBox.Location = new System.Drawing.Point(8, 8);
            this.incidenciasGroupBox.Name = "incidenciasGroupBox";
            this.incidenciasGroupBox.Size = new System.Drawing.Size(700, 110);
            this.incidenciasGroupBox.Text = "Incidências";
            this.incidenciasExcedenteUserControl.Location = new System.Drawing.Point(6, 18);
            this.incidenciasExcedenteUserControl.Name = "incidenciasExcedenteUserControl";
            this.incidenciasExcedenteUserControl.Size = new System.Drawing.Size(688, 87);
            // 
            // intervalosGroupBox
            // 
            this.intervalosGroupBox.Controls.Add(this.intervalosUserControl);
            this.intervalosGroupBox.Location = new System.Drawing.Point(8, 124);
            this.intervalosGroupBox.Name = "intervalosGroupBox";
            this.intervalosGroupBox.Size = new System.Drawing.Size(700, 250);
            this.intervalosGroupBox.Text = "Intervalos";
            this.intervalosUserControl.Location = new System.Drawing.Point(6, 18);
            this.intervalosUserControl.Name = "intervalosUserControl";
            this.intervalosUserControl.Size = new System.Drawing.Size(688, 224);
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(633, 382);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "&OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(716, 414);
            this.Controls.Add(this.incidenciasGroupBox);
            this.Controls.Add(this.intervalosGroupBox);
            this.Controls.Add(this.okButton);
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.incidenciasGroupBox.ResumeLayout(false);
            this.intervalosGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private System.Windows.Forms.GroupBox incidenciasGroupBox;
        private PNExcedente.IncidenciasExcedenteUserControl incidenciasExcedenteUserControl;
        private System.Windows.Forms.GroupBox intervalosGroupBox;
        private PNExcedente.IntervalosUserControl intervalosUserControl;
        private WK.Windows.Forms.WKButton okButton;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
    }
}
