namespace WK.Radar.Folha.Objetos
{
    /// <summary>An autonomous transporter's kind (eSocial categories 711 and 712).</summary>
    public enum TipoTransportadorAutonomo
    {
        Nenhum,
        Passageiros,
        Carga,
    }
}
