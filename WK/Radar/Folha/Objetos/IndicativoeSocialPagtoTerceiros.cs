namespace WK.Radar.Folha.Objetos
{
    /// <summary>An eSocial indicator as chosen in its box.</summary>
    public class IndicativoeSocialPagtoTerceiros
    {
        public IndicativoeSocialPagtoTerceiros(TipoIndicativoeSocialPagtoTerceiros tipo)
        {
            Tipo = tipo;
        }

        public TipoIndicativoeSocialPagtoTerceiros? Tipo { get; }
    }
}
