namespace WK.Radar.Objetos
{
    /// <summary>Which third parties a selection lists; an empty filter lists them all.</summary>
    public class TerceiroFiltro
    {
        /// <summary>The kinds (flags) of third party listed; none lists all.</summary>
        public TipoTerceiro TipoTerceiro { get; set; }

        public TipoDadosTerceiro TipoDadosTerceiro { get; set; }

        public TipoInscricao[] TiposInscricao { get; set; }

        public WK.Radar.Folha.Objetos.TipoSegurancaTrabalhador TipoSegurancaTrabalhador { get; set; }
    }
}
