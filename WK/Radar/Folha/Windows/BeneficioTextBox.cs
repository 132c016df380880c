namespace WK.Radar.Folha.Windows
{
    using System.Windows.Forms;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>A benefit of the company (Empresa, else the open one) by its id; the label shows its description; 0: all.</summary>
    public class BeneficioTextBox : WKTextBox
    {
        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public Empresa Empresa { get; set; }

        public ushort IdBeneficio => (ushort) Conversao.ParaInt(Text);

        protected override void OnValidated(System.EventArgs e)
        {
            if (DescricaoLabel != null)
                using (var biz = new BeneficioBiz(Empresa ?? RadarInstance.EmpresaAtual))
                    DescricaoLabel.Text = IdBeneficio == 0 ? string.Empty : biz.Le(IdBeneficio)?.Descricao ?? "Benefício não cadastrado";
            base.OnValidated(e);
        }
    }
}
