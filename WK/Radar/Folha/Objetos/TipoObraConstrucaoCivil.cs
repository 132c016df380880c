namespace WK.Radar.Folha.Objetos
{
    /// <summary>The company's part in a building work.</summary>
    public enum TipoObraConstrucaoCivil
    {
        eTipoConstrucaoCivilContratante,
        eTipoConstrucaoCivilProprietario,
    }
}
