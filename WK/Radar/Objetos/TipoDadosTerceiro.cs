namespace WK.Radar.Objetos
{
    /// <summary>Which data of third parties a look-up reads.</summary>
    public enum TipoDadosTerceiro
    {
        Todos,
        Inscricao,
        Contabeis,
        /// <summary>Only the third party's own record.</summary>
        Apenas,
    }
}
