namespace WK.Radar.Folha.Objetos
{
    /// <summary>A report of a report grouping with its filter (T, the filter its layout dialog takes).</summary>
    public class RelatorioAgrupamento<T> : RelatorioAgrupamentoBase where T : class
    {
        public T Filtro { get; set; }

        public override bool ValidoParaGravar() => Filtro != null;
    }
}
