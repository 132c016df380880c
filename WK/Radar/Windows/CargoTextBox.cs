/*
 * Keeps the text as the job title number and looks up the title's description on each change.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Windows.Forms;

    /// <summary>A job title of the open company, typed by its number; DescricaoLabel shows its description.</summary>
    public class CargoTextBox : WKTextBox
    {
        public int IdCargo
        {
            get { return (int) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            // The label is updated before the base raises TextChanged, so handlers already see the
            // new description; a zero id, no open company or an unknown title clears it.
            if (DescricaoLabel != null)
                DescricaoLabel.Text = IdCargo == 0 || !RadarInstance.TemEmpresaAberta ? string.Empty : new CargoBiz(RadarInstance.EmpresaAtual).Le(IdCargo)?.Descricao ?? string.Empty;
            base.OnTextChanged(e);
        }
    }
}
