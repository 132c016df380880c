namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "REC"); the filter it leaves is a FiltroReciboPagamento.</summary>
    public class SelecaoLeiauteReciboPagamentoForm : SelecaoLeiauteForm<FiltroReciboPagamento>
    {
        public SelecaoLeiauteReciboPagamentoForm(bool opcao1, bool opcao2, bool opcao3) : base("REC")
        {
        }

        public TipoReciboPagamento TipoRecibo { get; set; }
    }
}
