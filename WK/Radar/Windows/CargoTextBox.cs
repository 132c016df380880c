namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A job title of the open company, typed by its number.</summary>
    public class CargoTextBox : WKTextBox
    {
        public System.Windows.Forms.Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (DescricaoLabel != null)
                DescricaoLabel.Text = IdCargo == 0 || !RadarInstance.TemEmpresaAberta ? string.Empty : new WK.Radar.Biz.CargoBiz(RadarInstance.EmpresaAtual).Le(IdCargo)?.Descricao ?? string.Empty;
        }

        public int IdCargo
        {
            get { return (int) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }
    }
}
