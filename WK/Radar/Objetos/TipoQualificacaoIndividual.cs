namespace WK.Radar.Objetos
{
    /// <summary>Whose registration data a cadastral qualification checks.</summary>
    public enum TipoQualificacaoIndividual
    {
        Funcionario,
        AdmissaoPreliminar,
    }
}
