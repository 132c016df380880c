namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;

    /// <summary>Chooses how a scheduled item that repeats one in the payroll is treated.</summary>
    public class TipoTratamentoRedundanciaComboBox : EnumComboBox<TipoTratamentoRedundancia>
    {
        public TipoTratamentoRedundancia TipoTratamentoRedundanciaSelecionado
        {
            get { return TipoSelecionado; }
            set { TipoSelecionado = value; }
        }
    }
}
