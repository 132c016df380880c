namespace FPPag
{
    partial class ProdutorRuralUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label inssBaseLabel;
        private WK.Windows.Forms.WKValorTextBox inssBaseTextBox;
        private System.Windows.Forms.Label inssValorLabel;
        private WK.Windows.Forms.WKValorTextBox inssValorTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.inssBaseLabel = new System.Windows.Forms.Label();
            this.inssBaseTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.inssValorLabel = new System.Windows.Forms.Label();
            this.inssValorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.SuspendLayout();
            this.inssBaseLabel.Location = new System.Drawing.Point(8, 11);
            this.inssBaseLabel.Size = new System.Drawing.Size(150, 16);
            this.inssBaseLabel.Text = "Base INSS:";
            this.inssBaseTextBox.Location = new System.Drawing.Point(160, 8);
            this.inssBaseTextBox.Size = new System.Drawing.Size(110, 20);
            this.inssBaseTextBox.Name = "inssBaseTextBox";
            this.Controls.Add(this.inssBaseLabel);
            this.Controls.Add(this.inssBaseTextBox);
            this.inssValorLabel.Location = new System.Drawing.Point(8, 37);
            this.inssValorLabel.Size = new System.Drawing.Size(150, 16);
            this.inssValorLabel.Text = "Valor INSS:";
            this.inssValorTextBox.Location = new System.Drawing.Point(160, 34);
            this.inssValorTextBox.Size = new System.Drawing.Size(110, 20);
            this.inssValorTextBox.Name = "inssValorTextBox";
            this.Controls.Add(this.inssValorLabel);
            this.Controls.Add(this.inssValorTextBox);
            this.Name = "ProdutorRuralUserControl";
            this.Size = new System.Drawing.Size(300, 64);
            this.ResumeLayout(false);
        }
    }
}
