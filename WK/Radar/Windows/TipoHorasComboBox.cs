namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;

    /// <summary>Chooses how a payroll item's hours are counted.</summary>
    public class TipoHorasComboBox : EnumComboBox<TipoHoras>
    {
        public TipoHoras TipoHorasSelecionado
        {
            get { return TipoSelecionado; }
            set { TipoSelecionado = value; }
        }
    }
}
