namespace WK.Radar.Objetos
{
    using WK.Radar.eSocial;

    /// <summary>An environment as it was from a month on, with the eSocial operation that reports it.</summary>
    public class HistoricoAmbiente : Ambiente, IHistoricoMesAno, IHistoricoeSocial
    {
        public HistoricoAmbiente()
        {
        }

        /// <summary>A copy of the environment's (or another entry's) data, with no history of its own.</summary>
        public HistoricoAmbiente(Ambiente ambiente)
        {
            Id = ambiente.Id;
            AplicaHistorico(ambiente);
            var historico = ambiente as HistoricoAmbiente;
            if (historico != null)
            {
                IdHistorico = historico.IdHistorico;
                Inicio = historico.Inicio;
                Observacao = historico.Observacao;
                OperacaoeSocial = historico.OperacaoeSocial;
                Excluido = historico.Excluido;
            }
        }

        public int IdHistorico { get; set; }

        public MesAno Inicio { get; set; }

        public string Observacao { get; set; }

        public TipoOperacaoEvento OperacaoeSocial { get; set; }

        public bool Excluido { get; set; }

        /// <summary>An entry is equal to another copy of the same entry of the same environment.</summary>
        public override bool Equals(object obj) => ReferenceEquals(this, obj) || (base.Equals(obj) && IdHistorico != 0 && ((HistoricoAmbiente) obj).IdHistorico == IdHistorico);

        public override int GetHashCode() => Id * 397 ^ IdHistorico;
    }
}
