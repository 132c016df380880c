namespace WK.Radar.Objetos
{
    /// <summary>An entry of an average's history: the average's fields as in force from Inicio.</summary>
    public class HistoricoMedia : MediaEvento, IHistoricoMesAno
    {
        public HistoricoMedia()
        {
        }

        public HistoricoMedia(MediaEvento media) : base(media)
        {
            var historico = media as HistoricoMedia;
            if (historico == null)
                return;
            IdHistorico = historico.IdHistorico;
            Inicio = historico.Inicio;
            Observacao = historico.Observacao;
        }

        public int IdHistorico { get; set; }

        public MesAno Inicio { get; set; }

        public string Observacao { get; set; }

        public bool Excluido { get; set; }
    }
}
