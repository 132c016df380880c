namespace WK.Radar.Objetos
{
    /// <summary>Which of a third party's data a lookup keeps.</summary>
    public enum TipoDadosTerceiro
    {
        Apenas,
        Contabeis,
        Inscricao,
    }
}
