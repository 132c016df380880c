namespace WK.Radar.Objetos
{
    /// <summary>Which third parties a selection lists; an empty filter lists them all.</summary>
    public class TerceiroFiltro
    {
        public TipoTerceiro TipoTerceiro { get; set; }

        public WK.Radar.Folha.Objetos.TipoSegurancaTrabalhador TipoSegurancaTrabalhador { get; set; }
    }
}
