namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;

    /// <summary>Chooses the kind of a payroll item.</summary>
    public class TipoEventoComboBox : EnumComboBox<TipoEvento>
    {
        public TipoEvento TipoEventoSelecionado
        {
            get { return TipoSelecionado; }
            set { TipoSelecionado = value; }
        }
    }
}
