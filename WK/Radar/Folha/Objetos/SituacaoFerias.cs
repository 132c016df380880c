namespace WK.Radar.Folha.Objetos
{
    /// <summary>Where a vacation stands, and the days still due.</summary>
    public class SituacaoFerias
    {
        public TipoSituacaoFerias TipoSituacaoFerias { get; set; }

        public decimal NumeroDiasSaldo { get; set; }
    }
}
