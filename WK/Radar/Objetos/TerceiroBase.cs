namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Folha.Objetos;

    /// <summary>A third party or a group of them: code, name and where it is classified, with its activation history.</summary>
    public class TerceiroBase : IHistoricoAtivacao
    {
        public int Id { get; set; }

        public ulong Codigo { get; set; }

        public string Nome { get; set; }

        public string Classificacao { get; set; }

        public List<HistoricoAtivacao> Historicos { get; set; } = new List<HistoricoAtivacao>();

        public bool Ativo => Historicos.Count == 0 || !Historicos.Last().Inativo(DateTime.Today);

        public virtual TipoTerceiro GetTipoTerceiro() => TipoTerceiro.Nenhum;

        /// <summary>
        /// Sets the current activation period: a later activation after an inactivation opens a new
        /// one, otherwise the last one is changed. An inactivation before the activation is refused.
        /// </summary>
        public void SetEstado(DateTime ativacao, DateTime inativacao)
        {
            if (inativacao != DateTime.MinValue && inativacao < ativacao)
                throw new WKConsistenciaException("A data de inativação não pode ser anterior à data de ativação.");
            var ultimo = Historicos.LastOrDefault();
            if (ultimo == null || (ultimo.Inativacao != DateTime.MinValue && ativacao > ultimo.Inativacao))
                Historicos.Add(ultimo = new HistoricoAtivacao());
            ultimo.Ativacao = ativacao;
            ultimo.Inativacao = inativacao;
        }

        public override bool Equals(object obj) => obj is TerceiroBase outro && outro.Id == Id && Id != 0;

        public override int GetHashCode() => Id;
    }
}
