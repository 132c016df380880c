/*
 * Resolves the typed number to a calculation of the open company on every text change, and raises
 * RegistroChanged only when the chosen calculation changes.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>A calculation of the open company (among those of Filtro), typed by its number.</summary>
    public class CalculoTextBox : WKTextBox
    {
        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public bool SelecaoPorCodigo { get; set; }

        public CalculoFiltro Filtro { get; set; } = new CalculoFiltro();

        public event EventHandler RegistroChanged;

        public Calculo CalculoSelecionado { get; private set; }

        public Competencia CompetenciaSelecionada => CalculoSelecionado?.Competencia ?? Competencia.MinValue;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int id;
            Calculo calculo = null;
            // Non-numeric text, or no open company, leaves the calculation null.
            if (int.TryParse(Text.Trim(), out id) && RadarInstance.TemEmpresaAberta)
                calculo = new CalculoFolhaBiz(RadarInstance.EmpresaAtual).Busca(Filtro).FirstOrDefault(c => c.Id == id);
            if (DescricaoLabel != null)
                DescricaoLabel.Text = calculo?.ToString() ?? string.Empty;
            // The same id, or null both times, counts as no change: going from "12" to "12 "
            // raises nothing, because both trim to 12.
            if (calculo?.Id == CalculoSelecionado?.Id)
                return;
            CalculoSelecionado = calculo;
            RegistroChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
