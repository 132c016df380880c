namespace WK.Radar.Folha.Objetos
{
    /// <summary>How the calculated items report groups them.</summary>
    public enum TipoRelatorioEventoCalculado
    {
        Rubricas, RubricasPorFuncionario, RubricasPorEvento,
    }
}
