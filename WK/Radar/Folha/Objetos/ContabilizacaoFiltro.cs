namespace WK.Radar.Folha.Objetos
{
    /// <summary>The months whose postings are listed.</summary>
    public class ContabilizacaoFiltro
    {
        public MesAno MesAnoInicial { get; set; }

        public MesAno MesAnoFinal { get; set; }
    }
}
