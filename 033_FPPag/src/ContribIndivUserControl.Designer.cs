namespace FPPag
{
    partial class ContribIndivUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label rendimentosLabel;
        private WK.Windows.Forms.WKValorTextBox rendimentosTextBox;
        private System.Windows.Forms.Label inssBaseLabel;
        private WK.Windows.Forms.WKValorTextBox inssBaseTextBox;
        private System.Windows.Forms.Label inssValorLabel;
        private WK.Windows.Forms.WKValorTextBox inssValorTextBox;
        private System.Windows.Forms.Label dependentesLabel;
        private WK.Windows.Forms.WKValorTextBox dependentesTextBox;
        private System.Windows.Forms.Label pensaoAlimenticiaLabel;
        private PensaoAlimenticiaTextBox pensaoAlimenticiaTextBox;
        private System.Windows.Forms.Label irrfBaseLabel;
        private WK.Windows.Forms.WKValorTextBox irrfBaseTextBox;
        private System.Windows.Forms.Label irrfValorLabel;
        private WK.Windows.Forms.WKValorTextBox irrfValorTextBox;
        private System.Windows.Forms.Label issValorLabel;
        private WK.Windows.Forms.WKValorTextBox issValorTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rendimentosLabel = new System.Windows.Forms.Label();
            this.rendimentosTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.inssBaseLabel = new System.Windows.Forms.Label();
            this.inssBaseTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.inssValorLabel = new System.Windows.Forms.Label();
            this.inssValorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.dependentesLabel = new System.Windows.Forms.Label();
            this.dependentesTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.pensaoAlimenticiaLabel = new System.Windows.Forms.Label();
            this.pensaoAlimenticiaTextBox = new PensaoAlimenticiaTextBox();
            this.irrfBaseLabel = new System.Windows.Forms.Label();
            this.irrfBaseTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.irrfValorLabel = new System.Windows.Forms.Label();
            this.irrfValorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.issValorLabel = new System.Windows.Forms.Label();
            this.issValorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.SuspendLayout();
            this.rendimentosLabel.Location = new System.Drawing.Point(8, 11);
            this.rendimentosLabel.Size = new System.Drawing.Size(150, 16);
            this.rendimentosLabel.Text = "Rendimentos tributáveis:";
            this.rendimentosTextBox.Location = new System.Drawing.Point(160, 8);
            this.rendimentosTextBox.Size = new System.Drawing.Size(110, 20);
            this.rendimentosTextBox.Name = "rendimentosTextBox";
            this.Controls.Add(this.rendimentosLabel);
            this.Controls.Add(this.rendimentosTextBox);
            this.inssBaseLabel.Location = new System.Drawing.Point(8, 37);
            this.inssBaseLabel.Size = new System.Drawing.Size(150, 16);
            this.inssBaseLabel.Text = "Base INSS:";
            this.inssBaseTextBox.Location = new System.Drawing.Point(160, 34);
            this.inssBaseTextBox.Size = new System.Drawing.Size(110, 20);
            this.inssBaseTextBox.Name = "inssBaseTextBox";
            this.Controls.Add(this.inssBaseLabel);
            this.Controls.Add(this.inssBaseTextBox);
            this.inssValorLabel.Location = new System.Drawing.Point(8, 63);
            this.inssValorLabel.Size = new System.Drawing.Size(150, 16);
            this.inssValorLabel.Text = "Valor INSS:";
            this.inssValorTextBox.Location = new System.Drawing.Point(160, 60);
            this.inssValorTextBox.Size = new System.Drawing.Size(110, 20);
            this.inssValorTextBox.Name = "inssValorTextBox";
            this.Controls.Add(this.inssValorLabel);
            this.Controls.Add(this.inssValorTextBox);
            this.dependentesLabel.Location = new System.Drawing.Point(8, 89);
            this.dependentesLabel.Size = new System.Drawing.Size(150, 16);
            this.dependentesLabel.Text = "Dedução dependentes:";
            this.dependentesTextBox.Location = new System.Drawing.Point(160, 86);
            this.dependentesTextBox.Size = new System.Drawing.Size(110, 20);
            this.dependentesTextBox.Name = "dependentesTextBox";
            this.Controls.Add(this.dependentesLabel);
            this.Controls.Add(this.dependentesTextBox);
            this.pensaoAlimenticiaLabel.Location = new System.Drawing.Point(8, 115);
            this.pensaoAlimenticiaLabel.Size = new System.Drawing.Size(150, 16);
            this.pensaoAlimenticiaLabel.Text = "Pensão alimentícia:";
            this.pensaoAlimenticiaTextBox.Location = new System.Drawing.Point(160, 112);
            this.pensaoAlimenticiaTextBox.Size = new System.Drawing.Size(110, 20);
            this.pensaoAlimenticiaTextBox.Name = "pensaoAlimenticiaTextBox";
            this.Controls.Add(this.pensaoAlimenticiaLabel);
            this.Controls.Add(this.pensaoAlimenticiaTextBox);
            this.irrfBaseLabel.Location = new System.Drawing.Point(8, 141);
            this.irrfBaseLabel.Size = new System.Drawing.Size(150, 16);
            this.irrfBaseLabel.Text = "Base IRRF:";
            this.irrfBaseTextBox.Location = new System.Drawing.Point(160, 138);
            this.irrfBaseTextBox.Size = new System.Drawing.Size(110, 20);
            this.irrfBaseTextBox.Name = "irrfBaseTextBox";
            this.Controls.Add(this.irrfBaseLabel);
            this.Controls.Add(this.irrfBaseTextBox);
            this.irrfValorLabel.Location = new System.Drawing.Point(8, 167);
            this.irrfValorLabel.Size = new System.Drawing.Size(150, 16);
            this.irrfValorLabel.Text = "Valor IRRF:";
            this.irrfValorTextBox.Location = new System.Drawing.Point(160, 164);
            this.irrfValorTextBox.Size = new System.Drawing.Size(110, 20);
            this.irrfValorTextBox.Name = "irrfValorTextBox";
            this.Controls.Add(this.irrfValorLabel);
            this.Controls.Add(this.irrfValorTextBox);
            this.issValorLabel.Location = new System.Drawing.Point(8, 193);
            this.issValorLabel.Size = new System.Drawing.Size(150, 16);
            this.issValorLabel.Text = "Valor ISS:";
            this.issValorTextBox.Location = new System.Drawing.Point(160, 190);
            this.issValorTextBox.Size = new System.Drawing.Size(110, 20);
            this.issValorTextBox.Name = "issValorTextBox";
            this.Controls.Add(this.issValorLabel);
            this.Controls.Add(this.issValorTextBox);
            this.pensaoAlimenticiaTextBox.F4Pensao += new System.EventHandler(this.pensaoAlimenticiaTextBox_F4Pensao);
            this.Name = "ContribIndivUserControl";
            this.Size = new System.Drawing.Size(300, 220);
            this.ResumeLayout(false);
        }
    }
}
