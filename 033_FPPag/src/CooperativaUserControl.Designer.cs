namespace FPPag
{
    partial class CooperativaUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label inssBaseLabel;
        private WK.Windows.Forms.WKValorTextBox inssBaseTextBox;
        private System.Windows.Forms.Label inssValorLabel;
        private WK.Windows.Forms.WKValorTextBox inssValorTextBox;
        private System.Windows.Forms.Label irrfValorLabel;
        private WK.Windows.Forms.WKValorTextBox irrfValorTextBox;
        private System.Windows.Forms.Label issValorLabel;
        private WK.Windows.Forms.WKValorTextBox issValorTextBox;
        private WK.Windows.Forms.Validators.CustomValidator inssBaseCustomValidator;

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
            this.irrfValorLabel = new System.Windows.Forms.Label();
            this.irrfValorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.issValorLabel = new System.Windows.Forms.Label();
            this.issValorTextBox = new WK.Windows.Forms.WKValorTextBox();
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
            this.irrfValorLabel.Location = new System.Drawing.Point(8, 63);
            this.irrfValorLabel.Size = new System.Drawing.Size(150, 16);
            this.irrfValorLabel.Text = "Valor IRRF:";
            this.irrfValorTextBox.Location = new System.Drawing.Point(160, 60);
            this.irrfValorTextBox.Size = new System.Drawing.Size(110, 20);
            this.irrfValorTextBox.Name = "irrfValorTextBox";
            this.Controls.Add(this.irrfValorLabel);
            this.Controls.Add(this.irrfValorTextBox);
            this.issValorLabel.Location = new System.Drawing.Point(8, 89);
            this.issValorLabel.Size = new System.Drawing.Size(150, 16);
            this.issValorLabel.Text = "Valor ISS:";
            this.issValorTextBox.Location = new System.Drawing.Point(160, 86);
            this.issValorTextBox.Size = new System.Drawing.Size(110, 20);
            this.issValorTextBox.Name = "issValorTextBox";
            this.Controls.Add(this.issValorLabel);
            this.Controls.Add(this.issValorTextBox);
            this.inssBaseCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.inssBaseCustomValidator.ControlToValidate = this.inssBaseTextBox;
            this.inssBaseCustomValidator.ErrorMessage = "A base de INSS não pode ser superior ao valor de serviços.";
            this.inssBaseCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.inssBaseCustomValidator_CustomValidation);
            this.Name = "CooperativaUserControl";
            this.Size = new System.Drawing.Size(300, 116);
            this.ResumeLayout(false);
        }
    }
}
